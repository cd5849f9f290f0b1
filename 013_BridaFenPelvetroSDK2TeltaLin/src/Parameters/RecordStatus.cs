using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
  /// <summary>
  /// This class holds the recording status for a given camera
  /// </summary>
  internal class RecordStatus : IRecordStatus
  {
    /// <summary>
    /// The constructor sets only status and camera number, so the image or block count stays at
    /// zero until it is assigned.
    /// </summary>
    RecordingStatusType recordStatus;
    int imagesOrBlocksCount;
    int cameraNumber;

    public RecordStatus(RecordingStatusType status, int cameraNumber)
    {
      recordStatus = status;
      // Goes through the property setter, which has no range check, so any int, including a
      // negative one, is stored as given.
      CameraNumber = cameraNumber;
    }

    /// <summary>
    /// Indicates the status of the CIU camera <seealso cref="RecordingStatusType"/>
    /// </summary>
    public RecordingStatusType StatusType
    {
      get { return recordStatus; }
      set { recordStatus = value;}
    }

    /// <summary>
    /// Number of images or blocks written to the disk for the camera
    /// </summary>
    public int NumberOfImagesOrBlocks
    {
      get { return imagesOrBlocksCount; }
      set { imagesOrBlocksCount = value; }
    }

    /// <summary>
    /// CIU Camera number
    /// </summary>
    public int CameraNumber
    {
      get { return cameraNumber; }
      set { cameraNumber = value; }
    }
  }
}
