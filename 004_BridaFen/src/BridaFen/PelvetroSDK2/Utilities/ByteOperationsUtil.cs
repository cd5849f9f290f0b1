using System;
using System.Collections;
using System.Text;

namespace BridaFen.PelvetroSDK2.Utilities
{
    /// <summary>
    /// Byte, bit and address conversions. Bits are numbered as BitArray numbers them: bit n is
    /// bit n % 8 (0x01 first) of byte n / 8.
    /// </summary>
    public static class ByteOperationsUtil
    {
        public static bool CheckBitSet(byte[] data, int bitNumber)
        {
            return (data[bitNumber / 8] & (1 << (bitNumber % 8))) != 0;
        }

        /// <summary>
        /// The numbers of the set bits, comma separated.
        /// </summary>
        public static string GetSetBitsString(byte[] data)
        {
            StringBuilder bits = new StringBuilder();
            for (int bit = 0; bit < data.Length * 8; bit++)
            {
                if (CheckBitSet(data, bit))
                {
                    bits.Append(bits.Length > 0 ? "," : "").Append(bit);
                }
            }
            return bits.ToString();
        }

        public static string ConvertByteArrayToIP(byte[] address)
        {
            return address[0] + "." + address[1] + "." + address[2] + "." + address[3];
        }

        public static byte[] ConvertIPToByteArray(string address)
        {
            string[] parts = address.Split('.');
            byte[] bytes = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                bytes[i] = Convert.ToByte(parts[i]);
            }
            return bytes;
        }

        public static ArrayList ParseString(string source, params char[] delimiters)
        {
            return new ArrayList(source.Split(delimiters));
        }

        /// <summary>
        /// Four bytes, most significant first, as an unsigned number.
        /// </summary>
        public static long unsignedInt32ToLong(byte[] data)
        {
            return ((long)data[0] << 24) | ((long)data[1] << 16) | ((long)data[2] << 8) | data[3];
        }

        /// <summary>
        /// Seconds since 1970-01-01 as a date.
        /// </summary>
        public static DateTime ConvertLongToDateTime(long seconds)
        {
            return new DateTime(1970, 1, 1).AddSeconds(seconds);
        }
    }
}
