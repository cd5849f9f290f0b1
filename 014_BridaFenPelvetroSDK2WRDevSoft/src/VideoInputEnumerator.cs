/*
 * Builds one Wavelet per input of a DVMRe at construction and hands them out either by index
 * through Get or by stepping with MoveNext and Current. The cursor starts at -1, so MoveNext must
 * be called before Current, and Reset returns the cursor there. The set of wavelets is fixed once
 * built.
 */
using System;

namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    /// <summary>
    /// VideoInputEnumerator class
    /// </summary>
    public class VideoInputEnumerator
    {
        /// <summary>
        /// _videoInputEnumerator
        /// </summary>
        private Wavelet[] _videoInputEnumerator;

        /// <summary>
        /// _dvmre reference
        /// </summary>
        private DVMRe _dvmre;


        /// <summary>
        /// _streamType
        /// </summary>
        private string _streamType = "Wavelet";

        /// <summary>
        /// _position
        /// </summary>
        private int _position = -1;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dvmre"></param>
        public VideoInputEnumerator(DVMRe dvmre)
        {
            // NumberOfInputs is read only once. If it is 0, the array is empty, Count is 0 and the
            // first MoveNext returns false.
            int count = dvmre.NumberOfInputs;
            _videoInputEnumerator = new Wavelet[count];
            _dvmre = dvmre;
            Wavelet wavelet = null;
            for (int i = 0; i < count; i++)
            {
                // Each wavelet receives the DVMRe and its zero-based input index.
                wavelet = new Wavelet(_dvmre, i);
                _videoInputEnumerator[i] = wavelet;
            }
        }

        /// <summary>
        /// Count method
        /// </summary>
        /// <returns></returns>
        public int Count
        {
            get
            {
                return _videoInputEnumerator.Length;
            }
        }
        /// <summary>
        /// Get method
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Wavelet Get(int index)
        {
            // Get ignores the cursor. An out-of-range index throws InvalidOperationException
            // rather than ArgumentOutOfRangeException.
            if (index >= 0 && index < _videoInputEnumerator.Length)
            {
                return _videoInputEnumerator[index];
            }
            else
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Get Stream Type
        /// </summary>
        /// <returns></returns>
        public String GetStreamType()
        {
            // Always returns "Wavelet", the field's initial value, since nothing in this class
            // changes it.
            return _streamType;
        }

        /// <summary>
        /// Reset method
        /// </summary>
        public void Reset()
        {
            _position = -1;
        }

        /// <summary>
        /// Current property
        /// </summary>
        public object Current
        {
            get
            {
                // Throws before the first MoveNext and after Reset, while the position is -1.
                if (_position >= 0 && _position < _videoInputEnumerator.Length)
                {
                    return _videoInputEnumerator[_position];
                }
                else { throw new InvalidOperationException(); }
            }
        }
        /// <summary>
        /// MoveNext method
        /// </summary>
        /// <returns></returns>
        public bool MoveNext()
        {
            // The cursor stops at the last index. With 3 wavelets, MoveNext moves -1 to 0, 1 and
            // 2, returning true each time. The next call returns false and leaves the position at
            // 2, so Current still yields the last wavelet.
            if (_position < _videoInputEnumerator.Length - 1)
            {
                _position++;
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
