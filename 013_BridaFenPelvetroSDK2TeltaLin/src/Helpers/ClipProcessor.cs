// Notes : Process all the video clip downloads

#region Using directives
using System;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.TeltaLin.Parameters;
using BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria;
using System.IO;

#endregion

namespace BridaFen.PelvetroSDK2.TeltaLin.Helpers
{
    /////////////////////////////////////////////////////////////////////////////////
    #region ClipProcessor
    internal class ClipProcessor
    {


        #region private variable declaration
        private RequestHandler requestHandler;
        private DiskAnalysisParameter filterParam;
        private MemoryStream ms;
        private ClipFile fileClip;
        private IClip videoClip;
        private long[] cliparray;
        private byte[] clipRawData;
        private long clipIndex;
        #endregion

        #region constructor
        public ClipProcessor(RequestHandler request, DiskAnalysisParameter filter)
        {
            this.requestHandler = request;
            this.filterParam = filter;

        }
        #endregion
        /////////////////////////////////////////////////////////////////////////////////
        #region public methods
        public DiskAnalysisResponse<IClip> ProcessClipRawData(byte[] data, string fileName, ProtocolMessageMap map, DeviceConnection connection)
        {
            // map.Instance must be a ClipFile, or this cast throws.
            this.fileClip = (ClipFile)map.Instance;
            //Extract the Vidoe Raw Data(this includes the extra 4 bytes which is the clip index we sent to it.) from the received data.
            this.ms = CreateClipStream(data);
            // CreateClipStream returns an exposable-buffer stream over data, so ToArray copies the
            // payload out.
            clipRawData = ms.ToArray();
            //Write the clip data to the file
            this.fileClip.AppendData(clipRawData);

            #region Reduce the index array size by removing the processed item
            // This pops the head index. Array.Clear only zeroes the element that is dropped next.
            // For example, [7,8,9] becomes [8,9], and 7 is the index reported with this block.
            if (this.filterParam.Indexes.Length > 0)
            {
                clipIndex = this.filterParam.Indexes[0];
                Array.Clear(this.filterParam.Indexes, 0, 1);
                cliparray = new long[this.filterParam.Indexes.Length - 1];
                Array.Copy(this.filterParam.Indexes, 1, cliparray, 0, cliparray.Length);
                this.filterParam.Indexes = cliparray;
            }
            #endregion

            //Set the device response event type and raise event
            videoClip = new Clip(clipRawData, clipIndex);
            DiskAnalysisResponse<IClip> response = Utility.ConstructDiskAnalysisResponseMapping<IClip>(new DiskAnalysisResponse<IClip>(), videoClip, map, connection);

            //If the array size is greater than 0 we shall send the further requests as we dont have all the clips.
            if (this.filterParam.Indexes.Length > 0)
            {
                response.EventType = DiskAnalysisEventType.EncounteredNewClip;
                this.ProcessNextClip(filterParam, map.Instance, map.RequestToken);
            }
            else
            {
                response.EventType = DiskAnalysisEventType.AllClipsDownloaded;
                // The file is closed only on this method's path. CheckForPendingBlocksToUpload
                // also closes it, after writing its data to the file.
                this.fileClip.CloseFile(false);
            }

            return response;
        }

        /// <summary>
        /// This does the same as ProcessClipRawData, so the extracted block is
        /// reported and saved.
        /// </summary>
        public DiskAnalysisResponse<IClip> CheckForPendingBlocksToUpload(byte[] data, ProtocolMessageMap map, DeviceConnection connection)
        {
            this.fileClip = (ClipFile)map.Instance;
            //Extract the Vidoe Raw Data(this includes the extra 4 bytes which is the clip index we sent to it.) from the received data.
            this.ms = CreateClipStream(data);
            clipRawData = ms.ToArray();
            //Write the clip data to the file
            this.fileClip.AppendData(clipRawData);

            #region Reduce the index array size by removing the processed item
            if (this.filterParam.Indexes.Length > 0)
            {
                clipIndex = this.filterParam.Indexes[0];
                Array.Clear(this.filterParam.Indexes, 0, 1);
                cliparray = new long[this.filterParam.Indexes.Length - 1];
                Array.Copy(this.filterParam.Indexes, 1, cliparray, 0, cliparray.Length);
                this.filterParam.Indexes = cliparray;
            }
            #endregion

            //Set the device response event type and raise event
            videoClip = new Clip(clipRawData, clipIndex);
            DiskAnalysisResponse<IClip> response = Utility.ConstructDiskAnalysisResponseMapping<IClip>(new DiskAnalysisResponse<IClip>(), videoClip, map, connection);

            //If the array size is greater than 0 we shall send the further requests as we dont have all the clips.
            if (this.filterParam.Indexes.Length > 0)
            {
                response.EventType = DiskAnalysisEventType.EncounteredNewClip;
                this.ProcessNextClip(filterParam, map.Instance, map.RequestToken);
            }
            else
            {
                response.EventType = DiskAnalysisEventType.AllClipsDownloaded;
                this.fileClip.CloseFile(false);
            }

            return response;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Skips the 4-byte clip index at the front and caps the payload at 2114560 bytes. Data
        /// shorter than 4 bytes gives an empty stream instead of throwing.
        /// </summary>
        private static MemoryStream CreateClipStream(byte[] data)
        {
            int offset = Math.Min(4, data.Length);
            int length = Math.Min(2114560, data.Length - offset);
            return new MemoryStream(data, offset, length, false);
        }

        private void ProcessNextClip(DiskAnalysisParameter parameters, object instance, object requestToken)
        {
            // Requests the block at the head of the queue, so Indexes must be non-empty here; the
            // callers check this first.
            MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(), ProtocolRawData.SendDataBlock(parameters.Indexes[0]), MessageMapping.SendDataBlock, CommandTypes.DiskAnalysis, RequestCommandType.DiskAnalysis_DownloadClips, 0, parameters.IncludeAudio, requestToken);
            request.Parameter = parameters;
            request.Instance = instance;
            this.requestHandler.AddToRequestMessage(request);
        }
        #endregion
    }
    #endregion
}
