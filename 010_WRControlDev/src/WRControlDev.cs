/*
 * Declares fixed-layout structs for the interop marshaller to copy to and from unmanaged memory.
 * Field order and 4-byte packing fix every byte offset, so reordering or resizing a field changes
 * what the unmanaged side reads.
 */
using System;
using System.Runtime.InteropServices;

namespace WRControlDev
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("34A74516-7D8B-49DE-97D9-AD367530E26F")]
    public struct MINIHEADER_DATA
    {
        public Int32 SessionTime;
        public Int32 StartTime;
        public Int32 EndTime;
        public Int32 Index;
        public byte Camera;
        public byte Flags;
        public byte text;
        public byte dummy;
        /// <summary>
        /// Under Pack = 4 the four single-byte fields exactly fill one 4-byte slot, so VolumeNumber
        /// starts at offset 20 and the struct is 24 bytes.
        /// </summary>
        public Int32 VolumeNumber;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("A66DFECF-BD49-41D6-ADF2-C646D440C795")]
    public struct TagFileHeader
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6,
            ArraySubType = UnmanagedType.BStr)]
        public string[] ucID;
        public byte ucLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3,
            ArraySubType = UnmanagedType.BStr)]
        public string[] ucVer;
        /// <summary>
        /// SizeConst makes the marshaller treat this as 54 elements stored inline in the struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 54,
            ArraySubType = (UnmanagedType)80)]
        public byte[] ucPayLoad;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("BDAB3C56-336F-42E2-9EAB-70260EBE1071")]
    public struct Volume_Info
    {
        public Int16 Volume_Number;
        /// <summary>
        /// Pack = 4 puts two padding bytes after the Int16 Volume_Number, so OldestTime starts at
        /// offset 4.
        /// </summary>
        public Int32 OldestTime;
        public Int32 RecentTime;
        public Int32 NumberOfVideoBlocks;
    }
}
