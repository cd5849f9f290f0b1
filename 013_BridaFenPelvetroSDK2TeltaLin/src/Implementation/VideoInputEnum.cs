/*
 * Wraps a list of VideoStream items as an IVideoInputEnum of IVideoInput, giving its count, index
 * access and a fixed type name, and forwards the IEnumerator calls to one enumerator created over
 * that list in the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.Implementation
{
    internal class VideoInputEnum : IVideoInputEnum<IVideoInput>, IEnumerator
    {
        internal IEnumerator<VideoStream> EnumVideoInput;
        internal List<VideoStream> VideoInputList = new List<VideoStream>();
        
        public VideoInputEnum()
        {
            // The enumerator is created once and shared by Current, MoveNext and Reset, so every
            // caller moves the same cursor.
            EnumVideoInput = VideoInputList.GetEnumerator();
        }

        #region IVideoInputEnum<IVideoInput> Members
        public int Count
        {
            get
            {
                return VideoInputList.Count;
            }
        }

        /// <summary>
        /// This method is used Return Stream Type 
        /// </summary>
        public string GetStreamType()
        {
            return "IVideoStream"; 
        }

        ///<summary>
        ///This method is used to get IVdoInput type object present at a particular index in the collection
        ///</summary>
        public IVideoInput Get(int index)
        {
            // Indexes that are out of range, including negative ones, return null instead of
            // throwing.
            if (index>=0 && index<VideoInputList.Count)
            {
                return VideoInputList[index];
            }
            return null;
        }
        #endregion

        #region IEnumerator Members
        public object Current
        {
            get
            {
                return EnumVideoInput.Current;
            }
        }
        
        public bool MoveNext()
        {
            return EnumVideoInput.MoveNext(); 
        }

        public void Reset()
        {
            EnumVideoInput.Reset();
        }
        #endregion
    }
}
