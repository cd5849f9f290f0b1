/*
 * Bundles the descriptive values of one wavelet event together with its wavelet and audio byte
 * payloads behind IWaveletEventArgs. Every value is a plain settable property with no conversion
 * or validation. Unlike the parameter classes, this type is public, so code outside the assembly
 * can create and fill it.
 */
using System;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    public class WaveletEventArgs : IWaveletEventArgs
    {
        #region IWaveletEventArgs Member
        private string m_ATMTextString;
        private int m_BlockNumber;
        /// <summary>
        /// Backs the CameraID property; the field and property names differ, so a rename must cover
        /// both.
        /// </summary>
        private short m_CameraNumber;
        private string m_CameraTitle;
        private short m_FieldNumber;
        private short m_Flags;
        /// <summary>
        /// Kept as text rather than DateTime, so no time format is imposed here and any parsing is
        /// left to readers.
        /// </summary>
        private string m_TimeStamp;
        private short m_VideoStandard;
        /// <summary>
        /// Both byte arrays are returned by reference and may be null until set, so a handler that
        /// changes the bytes changes them for every other holder.
        /// </summary>
        private byte[] m_WaveletInfo;
        private byte[] m_AudioInfo;

        #region IWaveletEventArgs Members

        public string ATMTextString
        {
            get
            {
                return m_ATMTextString;
            }
            set
            {
                m_ATMTextString = value;
            }
        }

        public int BlockNumber
        {
            get
            {
                return m_BlockNumber;
            }
            set
            {
                m_BlockNumber = value;
            }
        }

        public short CameraID
        {
            get
            {
                return m_CameraNumber;
            }
            set
            {
                m_CameraNumber = value;
            }
        }

        public string CameraTitle
        {
            get
            {
                return m_CameraTitle;
            }
            set
            {
                m_CameraTitle = value;
            }
        }

        public short FieldNumber
        {
            get
            {
                return m_FieldNumber;
            }
            set
            {
                m_FieldNumber = value;
            }
        }

        /// <summary>
        /// A raw short; this class does not interpret its bits.
        /// </summary>
        public short Flags
        {
            get
            {
                return m_Flags;
            }
            set
            {
                m_Flags = value;
            }
        }

        public string TimeStamp
        {
            get
            {
                return m_TimeStamp;
            }
            set
            {
                m_TimeStamp = value;
            }
        }

        /// <summary>
        /// Stored as a short code and not mapped to any enum here.
        /// </summary>
        public short VideoStandard
        {
            get
            {
                return m_VideoStandard;
            }
            set
            {
                m_VideoStandard = value;
            }
        }

        public byte[] WaveletInfo
        {
            get
            {
                return m_WaveletInfo;
            }
            set
            {
                m_WaveletInfo = value;
            }
        }

        public byte[] AudioInfo
        {
            get
            {
                return m_AudioInfo;
            }
            set
            {
                m_AudioInfo = value;
            }
        }

        #endregion

        #endregion
    }
}
