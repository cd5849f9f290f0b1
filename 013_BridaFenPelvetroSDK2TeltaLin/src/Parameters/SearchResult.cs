using System;
using System.Collections.Generic;

using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
    /// <summary>
    /// SearchResult is a parameter passed to SearchResultsReceived event Handler, provides the details of search results like 
    /// DateTime of the occurance, Camera Number, Field Index and The Clip Index from which search was made.
    /// </summary>
    internal class SearchResult : ISearchResult
    {
        /// <summary>
        /// Values are stored exactly as given; the constructor and setters do no range or order
        /// checks, so EndTime may precede StartTime.
        /// </summary>
        private DateTime _startTime;
        private DateTime _endTime;
        /// <summary>
        /// The array reference is kept as passed, so a caller that later changes the array changes
        /// this result too.
        /// </summary>
        private int[] _cameraNumbers;
        private SearchFlag _flag;
        private string _text;
        /// <summary>
        /// Clip index is a long here, while FilterCriteria.ClipIndex is an int and ClipIndexes
        /// holds bytes.
        /// </summary>
        private long _clipIndex;
        /// <summary>
        /// A byte, so the field index is limited to 0 through 255.
        /// </summary>
        private byte _fieldIndex;

        /// <summary>
        /// Search result start time.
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
        
        /// <summary>
        /// Search result end time.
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
        /// <summary>
        /// List of cameras
        /// </summary>
        public int[] CameraNumbers
        {
            get
            {
                return _cameraNumbers;
            }
            set
            {
                _cameraNumbers = value;
            }
        }
        /// <summary>
        /// SearchFlag which indicate the type of search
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
        /// <summary>
        /// Text search string, null if the search is not Text Search.
        /// </summary>
        public string Text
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
        /// <summary>
        /// Index of the clip on which search happened
        /// </summary>
        public long ClipIndex
        {
            get
            {
                return _clipIndex;
            }
            set
            {
                _clipIndex = value;
            }
        }
        /// <summary>
        /// Index of the field from which playback is started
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
        /// <summary>
        /// Search Result class constructor
        /// </summary>
        /// <param name="startTime">start time</param>
        /// <param name="endTime">end time</param>
        /// <param name="cameraNumbers">list of camera numbers</param>
        /// <param name="searchFlag">flag indicating the type of search</param>
        /// <param name="text">text search string</param>
        /// <param name="clipIndex">clip index</param>
        /// <param name="fieldIndex">field index</param>
        public SearchResult(DateTime startTime, DateTime endTime, int[] cameraNumbers, 
            SearchFlag searchFlag, string text, long clipIndex, byte fieldIndex)
        {
            // Every field is set from its argument with no null check; text and cameraNumbers may
            // stay null.
            _startTime = startTime;
            _endTime = endTime;
            _cameraNumbers = cameraNumbers;
            _flag = searchFlag;
            _text = text;
            _clipIndex = clipIndex;
            _fieldIndex = fieldIndex;
        }
    }
}
