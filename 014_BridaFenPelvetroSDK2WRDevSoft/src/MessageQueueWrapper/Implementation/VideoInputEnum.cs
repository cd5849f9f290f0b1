using System;
using System.Collections.Generic;
using BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.WRDevSoft.Messages;
using BridaFen.PelvetroSDK2.WRDevSoft.Helpers;
using BridaFen.PelvetroSDK2.WRDevSoft.Parameters;

namespace BridaFen.PelvetroSDK2.WRDevSoft.MessageQueueWrapper.Implementation
{
    /// <summary>
    /// This Class is used to retrive different Video Input from the DVR, it returns type of IVideoInput.
    /// </summary>
    internal class VideoInputEnum : IVideoInputEnum<IVideoInput>, System.Collections.IEnumerator
    {
        /// <summary>
        /// Holds one VideoInput per device input, stored in device order.
        /// </summary>
        internal List<VideoInput> VideoInputList = new List<VideoInput>();

        /// <summary>
        /// This is the Constructor for VideoInputs
        /// </summary>
        public VideoInputEnum(VideoInputEnumerator videoInputs, DeviceConnection connection)
        {
            // Each input gets its zero-based position as its number, so Get(i) returns the input
            // built with i.
            for (int iCount = 0; iCount < videoInputs.Count; ++iCount)
            {
                VideoInputList.Add(new VideoInput(videoInputs.Get(iCount), connection, iCount));
            }
        }

        /// <summary>
        /// Number of input which are return.
        /// </summary>
        public int Count
        {
            //returns the number of inputs supported for the current channel i.e; IP or COM Port.
            get { return VideoInputList.Count; }
        }

        public string GetStreamType()
        {
            return "IWavelet";
        }

        ///<summary>
        ///Returns the Video Input of the specified index
        ///</summary>
        ///<param name="index"> Index of the video inputs. start at 0 .. Count </param>
        ///<returns>  IVideoInput </returns>
        public IVideoInput Get(int index)
        {
            // Valid indexes are 0 to Count-1; anything else returns null instead of throwing.
            if (index >= 0 && index < VideoInputList.Count)
            {
                return VideoInputList[index];
            }
            return null;
        }

        #region IEnumerator Members

        /// <summary>
        /// The IEnumerator members always throw, so iterate with Count and Get instead.
        /// </summary>
        public object Current
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public bool MoveNext()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Reset()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
