/*
 * Carries one search hit: a start and end time, the cameras involved, a clip index and a field
 * index, a flag and a text, returned through ISearchResult. The internal constructor sets every
 * field, and the public setters let any of them change afterwards without checks.
 */
using System;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.Parameters
{
    /// <summary>
    /// SearchResult class
    /// </summary>
    internal class SearchResult : ISearchResult
    {
        /// <summary>
        /// _startTime
        /// </summary>
        private DateTime _startTime;

        /// <summary>
        /// _endTime
        /// </summary>
        private DateTime _endTime;

        /// <summary>
        /// _cameraNumber
        /// </summary>
        private int[] _cameraNumbers;

        /// <summary>
        /// _flag
        /// </summary>
        private SearchFlag _flag;

        /// <summary>
        /// _text
        /// </summary>
        private String _text;

        /// <summary>
        /// _clipIndex
        /// </summary>
        private long _clipIndex;

        /// <summary>
        /// _fieldIndex
        /// </summary>
        private byte _fieldIndex;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="cameraNumbers"></param>
        /// <param name="clipIndex"></param>
        /// <param name="fieldIndex"></param>
        /// <param name="flag"></param>
        /// <param name="text"></param>
        internal SearchResult(DateTime startTime, DateTime endTime, int[] cameraNumbers, long clipIndex, byte fieldIndex, SearchFlag flag, string text)
        {
            // Nothing checks that startTime is not after endTime. Each argument goes to its
            // matching field even though the assignment order differs from the parameter order.
            _startTime = startTime;
            // The array reference is stored, not copied, so later changes to the caller's array
            // show through CameraNumbers.
            _cameraNumbers = cameraNumbers;
            _endTime = endTime;
            _fieldIndex = fieldIndex;
            _clipIndex = clipIndex;
            _flag = flag;
            _text = text;
        }

        #region ISearchResult Members

        /// <summary>StartTime
        /// 
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return _startTime;
            }
            set
            {
                _startTime = value;
            }
        }

        /// <summary>EndTime
        /// 
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                return _endTime;
            }
            set
            {
                _endTime = value;
            }
        }

        /// <summary>CameraNumber
        /// 
        /// </summary>
        public int[] CameraNumbers
        {
            get
            {
                // Returns the same array that was stored, or null if null was passed; no empty
                // array is substituted.
                return _cameraNumbers;
            }
            set
            {
                _cameraNumbers = value;
            }
        }

        /// <summary>Flag
        /// 
        /// </summary>
        public SearchFlag Flag
        {
            get
            {
                return _flag;
            }
            set
            {
                _flag = value;
            }
        }

        /// <summary>Text
        /// 
        /// </summary>
        public String Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

        /// <summary>ClipIndex
        /// 
        /// </summary>
        public long ClipIndex
        {
            get
            {
                // ClipIndex is a long while FieldIndex is a byte, so field indexes are limited to
                // 0 through 255.
                return _clipIndex;
            }
            set
            {
                _clipIndex = value;
            }
        }

        /// <summary>FieldIndex
        /// 
        /// </summary>
        public byte FieldIndex
        {
            get
            {
                return _fieldIndex;
            }
            set
            {
                _fieldIndex = value;
            }
        }
        #endregion


    }
}
