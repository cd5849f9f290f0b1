/*
 * Bundles the settings of one request: volume and camera number arrays, a search type, indexes, a
 * download type, a target file path and flags for replacing the file and including audio. Every
 * member is a plain get/set property with no checks, so null arrays and paths pass through
 * unchanged.
 */
using System;

using BridaFen.PelvetroSDK2.API;


namespace BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria
{
 internal  class DiskAnalysisParameter : GenericParameter
 {
  Int32[] volumeNumbers;
  Int32[] cameraNumbers;
  SearchType searchType;
  Int64[] indexes;
  ClipDownloadType downloadType;
  String filePath;
  Boolean replaceFile;
  Boolean includeAudio;
  Int32 volumeIndexPtr;

  public DiskAnalysisParameter()
  {
   volumeIndexPtr = 0;
  }

  public Int32[] VolumeNumbers
  {
   get
   {
    return volumeNumbers;
   }
   set
   {
    volumeNumbers = value;
   }
  }

  public Int32[] CameraNumbers
  {
   get
   {
    return cameraNumbers;
   }
   set
   {
    cameraNumbers = value;
   }
  }
  public SearchType SearchingType
  {
   get
   {
    return searchType;
   }
   set
   {
    searchType = value;
   }
  }
  public Int64[] Indexes
  {
   get
   {
    return indexes;
   }
   set
   {
    indexes = value;
   }
  }
  public ClipDownloadType DownLoadType
  {
   get
   {
    return downloadType;
   }
   set
   {
    downloadType = value;
   }
  }
  public String FilePath
  {
   get
   {
    return filePath;
   }
   set
   {
    filePath = value;
   }
  }
  public Boolean ReplaceFile
  {
   get
   {
    return replaceFile;
   }
   set
   {
    replaceFile = value;
   }
  }
  public Boolean IncludeAudio
  {
   get
   {
    return includeAudio;
   }
   set
   {
    includeAudio = value;
   }
  }

  /// <summary>
  /// Exposes volumeIndexPtr under another name; the constructor starts it at zero and it changes
  /// only when a caller sets it here.
  /// </summary>
  public Int32 NoOfRequestsCompleted
  {
   get
   {
    return volumeIndexPtr;
   }
   set
   {
    volumeIndexPtr = value;
   }
  }
 }
}
