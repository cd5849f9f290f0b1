/*
 * Reads and writes one clip file through a single FileStream held in _fs, which is also the
 * open/closed state for the whole class: the open methods do nothing when it is set, and most
 * other methods return 0 or 1 without touching the file when it is null. Writing goes OpenFile,
 * AppendData, then CloseFile; reading goes OpenFileRead or OpenFileReadRaw, which fix the file
 * size and block count, then block, chunk or I-frame reads at fixed offsets. The plain methods use
 * 2114560-byte blocks and the Raw ones 2097152. Stream errors are rethrown as a plain Exception
 * with the original as inner exception.
 */
using System;
using System.IO;

namespace BridaFen.PelvetroSDK2.TeltaLin.Helpers
{
    internal class ClipFile
    {
        // Added for FilterAudio bool value.
        bool includeAudio;
        
        // Get & Set Methods.
        public bool IncludeAudio
        {
            // The property is write-only and the field starts false, so CloseFile appends the
            // disable-audio header unless this is set to true before closing.
            set { includeAudio = value; }
        }

        /// <summary>
        /// A null value means no file is open; CloseFile and DeleteFile reset it so that a later
        /// open call can create a new stream.
        /// </summary>
        private FileStream _fs;
        /// <summary>
        /// _fileSize and _numberOfBlocks are set only by the two read-open methods and keep their
        /// old values after a close; the getters at the end hide them by returning 0 when _fs is
        /// null.
        /// </summary>
        private long _fileSize;
        /// <summary>
        /// Counts whole blocks only, so a trailing partial block is not included; the block length
        /// used depends on which open method ran.
        /// </summary>
        private long _numberOfBlocks;

        #region function:Direct File Access
        //
        // Function: OpenFile(char *);
        //
        // Purpose: Open Clipping file for writing.
        //
        // Input Parameters: Clipping file name, and whether the clips replace it or are appended
        //
        // Return Value: 0 on Success / 1(less than 0) on failure
        internal long OpenFile(string fileName, bool replaceFile)
        {
            try
            {
                // When a stream is already open the call still returns 0 but fileName is not
                // opened, so the earlier file stays the target.
                if (_fs == null)
                {
                    // With replaceFile true the file is created or truncated; with false it is
                    // opened at its end, or created if absent, so new data follows existing data.
                    _fs = new FileStream(fileName, replaceFile ? FileMode.Create : FileMode.Append, FileAccess.Write);
                    return 0;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception theException)
            {
                throw new Exception("Error in Opening the File", theException);
            }

        }

        //
        // Function: CloseFile();
        //
        // Purpose: Close Clipping file after writing.
        //
        // Input Parameters: N/A
        //
        // Return Value: 0 on Success / 1(less than 0) on failure
        internal long CloseFile(bool isFirmwarupload)
        {
            if (_fs != null)
            {
                // Firmware uploads skip the header; otherwise the bytes from
                // Utility.GetDisableAudioSDKHeader become the last bytes of the clip whenever
                // includeAudio is false.
                if ((!isFirmwarupload) && (!includeAudio))
                {
                    byte[] hdr = Utility.GetDisableAudioSDKHeader();
                    _fs.Write(hdr, 0, hdr.Length);
                }
                _fs.Close();
                _fs = null;
                return 0;
            }
            else
            {
                // 1 signals that no file was open.
                return 1;
            }
        }
        internal long CloseFileUpload()
        {
            long hResult = 1;
            try
            {
                // Closes without writing the audio header and without clearing _fs; returns 0
                // after closing and 1 when nothing was open.
                if (_fs != null)
                {
                    _fs.Close();
                    hResult = 0;
                    return hResult;
                }
            }
            catch (Exception theException)
            {
                throw new Exception("Error in Closing the FileUpload", theException);
            }
            return hResult;
        }
        //
        // Function: DeleteFile();
        //
        // Purpose: Delete Clipping file if requested.
        //
        // Input Parameters: None
        //
        // Return Value: None
        internal void DeleteFile(bool toDelete)
        {
            try
            {
                // The file is located through the open stream's Name, so a file is deleted only
                // while _fs is still set; with toDelete false the call only drops the stream
                // reference.
                if (_fs != null)
                {
                    if (toDelete)
                        File.Delete(_fs.Name);
                }
                _fs = null;
            }
            catch (Exception theException)
            {
                // _fs is cleared before rethrowing, so a failed delete still leaves the object
                // ready for another open call.
                _fs=null;
                throw new Exception("Error In Deleting the File", theException);
            }
        }


        //
        // Function: OpenFileRead();
        //
        // Purpose: Open Clipping file for Reading.
        //
        // Input Parameters: Clipping file name
        //
        // Return Value: 0 on Success / 1(less than 0) on failure
        internal long OpenFileRead(string fileName)
        {
            try
            {
                if (_fs == null)
                {
                    _fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    _fileSize = _fs.Length;
                    //// If the File size is Zero then do not allow user to proceed
                    //// (Error is being generated when we play a size zero file)
                    if (_fileSize == 0)
                    {
                        _fs.Close();
                        _fs = null;
                        return 1;
                    }
                    // Integer division drops a trailing partial block; e.g. a 4,300,000-byte file
                    // gives 4300000 / 2114560 = 2 blocks, leaving 70,880 bytes uncounted.
                    _numberOfBlocks = _fileSize / 2114560;
                    return 0;
                }
            }
            catch (Exception theException)
            {
                throw new Exception("Error in Opening the file to read", theException);
            }
            // Reached only when a stream was already open, so that case reports 1 without reading
            // fileName.
            return 1;
        }

        internal long OpenFileReadRaw(string fileName)
        {
            try
            {
                if (_fs == null)
                {
                    _fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    _fileSize = _fs.Length;
                    //// If the File size is Zero then do not allow user to proceed
                    //// (Error is being generated when we play a size zero file)
                    if (_fileSize == 0)
                    {
                        _fs.Close();
                        _fs = null;
                        return 1;
                    }
                    // Counts 2097152-byte blocks instead; e.g. 4,300,000 bytes gives 2 blocks with
                    // 105,696 bytes left over.
                    _numberOfBlocks = _fileSize / 2097152;
                    return 0;
                }
            }
            catch (Exception theException)
            {
                throw new Exception("Error in Opening the FIle to Read", theException);
            }
            return 1;
        }

        //
        // Function: AppendData();
        //
        // Purpose: Append data to clipping file.
        //
        // Input Parameters: 1. Data buffer , 2. Size of buffer
        //
        // Return Value: 0 on Success / 1(less than 0) on failure
        internal long AppendData(byte[] data)
        {
            try
            {
                if (_fs != null)
                {
                    // Writes the whole buffer at the stream position, which is the end of the file
                    // after either open mode; a null buffer fails inside the try and is rethrown
                    // wrapped.
                    _fs.Write(data, 0, data.Length);
                    return 0;
                }
            }
            catch (Exception theException)
            {
                throw new Exception("Error while appending the Data to File", theException);
            }

            return 1;
        }

        //
        // Function: RetrieveNextBlock();
        //
        // Purpose: Retrieve next block of data.
        //
        // Input Parameters: 1. Data buffer , 2. Block index (out param)
        //
        // Return Value: Read           / 1(less than 0) on failure
        internal long RetrieveNextBlock(ref byte[] arr, ref long blockIndex)
        {
            try
            {
                if (_fs != null)
                {
                    // A fresh array of one full block is allocated on each call, so after a short
                    // final read the bytes past the returned count stay zero.
                    arr = new byte[2114560];
                    // The index comes from the position before reading; e.g. position 4229120
                    // gives index 2.
                    blockIndex = _fs.Position / 2114560;
                    long read = _fs.Read(arr, 0, 2114560);
                    // A read of 0 means the position was already at end of file, and the index is
                    // stepped back by one; e.g. a file of exactly 4229120 bytes ends with index 2,
                    // reported as 1.
                    if (read == 0)
                        blockIndex = blockIndex - 1;
                    return read;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception theException)
            {
                throw new Exception("Error While Retrieving the Next Block of Data", theException);
            }
        }

        internal long RetrieveWholeFile(ref byte[] arr, ref int offSet) 
        {
            long read;
            byte[] header = new byte[8];
            // The first 8 bytes of the incoming array are kept as a header, so arr must hold at
            // least 8 bytes; a shorter or null array throws here, outside the try, and is not
            // wrapped.
            Array.Copy(arr, header, 8);

            try
            {
                if(_fs != null)
                {
                    // The new array reserves offSet bytes before the file data; e.g. offSet 8 and
                    // a 1000-byte file give 1008 bytes, header in 0–7 and file in 8–1007. An
                    // offSet below 8 lets file data overwrite the end of the header, and offSet
                    // itself is never changed.
                    arr =  new byte[offSet+_fileSize];
                    Array.Copy(header, arr, 8);
                    // Reads from the current position using the size fixed by the last read-open,
                    // so the whole file is returned only when called right after opening.
                    read = _fs.Read(arr, offSet, (int)_fileSize);
                    return read;
                }
                else
                {
                    return 0;
                }
            }
            catch(Exception theException)
            {
                throw new Exception("Error While Retrieving the File", theException);
            }
        }


        internal long RetrieveFirstChunk(ref byte[] arr)
        {             
            try
            {
                if (_fs != null)
                {
                    // Reads up to 66048 bytes from the current position, not from offset 0, into a
                    // new array; near end of file the count can be smaller.
                    arr = new byte[66048];
                    long read = _fs.Read(arr, 0, 66048);
                    return read;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception theException)
            {
                throw new Exception("Error while Retrieving the First Chunk", theException);
            }
        }

        internal long RetrieveSpecificIFrame(ref byte[] arr, long blockIndex, long IFOffset, long IFSize, long IFOverlapOffset, long IFOverlapSize)
        {
            try
            {
                if (_fs != null)
                {
                    arr = new byte[IFSize];
                    // Offsets are measured from the start of block blockIndex; e.g. blockIndex 3
                    // and IFOffset 1000 seek to 3 * 2114560 + 1000 = 6344680.
                    _fs.Seek(blockIndex * 2114560 + IFOffset, SeekOrigin.Begin);
                    long read = _fs.Read(arr, 0, (int)IFSize);
                    
                    
                    // When part of the frame lies elsewhere, the array grows to IFSize +
                    // IFOverlapSize and that part is read from IFOverlapOffset, also measured from
                    // block blockIndex, into the tail; e.g. sizes 500 and 200 give a 700-byte
                    // array with the second read starting at index 500.
                    if (IFOverlapSize != 0)
                    {
                        int upper = arr.GetUpperBound(0) + 1;
                        byte[] firstPart = arr;
                        arr = new byte[upper + Convert.ToInt32(IFOverlapSize)];
                        Array.Copy(firstPart, arr, upper);

                        _fs.Seek(blockIndex * 2114560 + IFOverlapOffset, SeekOrigin.Begin);
                        read = _fs.Read(arr, upper, (int)IFOverlapSize);
                    }
                    // With an overlap, the returned count is that of the second read only, not the
                    // total.
                    return read;
                } 
                else
                {
                    return 0;
                }
            }
            catch (Exception theException)
            {
                throw new Exception("Error while Retrieve Specific IFrame", theException);
            }
        }

        internal long RetrieveOverlappedIframeSize(long blockIndex)
        {
            long overlapIFSize;
            byte[] arr = new byte[5];
            try
            {
                if (_fs != null)
                {
                    // Reads a 2-byte value at byte 66 of the block after blockIndex; e.g.
                    // blockIndex 0 seeks to 2114560 + 66 = 2114626. Only the first 2 of the 5
                    // array bytes are used.
                    _fs.Seek((blockIndex + 1) * 2114560 + 62 + 2 + 2, SeekOrigin.Begin);
                    overlapIFSize = _fs.Read(arr, 0, 2);
                    // Fewer than 2 bytes, as when reading past end of file, returns 0, the same as
                    // a stored size of zero.
                    if (overlapIFSize == 2)
                    {
                        overlapIFSize = Utility.ConvertBytesToLong(arr, 0, 2);
                        return overlapIFSize;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception theException)
            {
                throw new Exception("Error while Retrieve Overlapped IframeSize", theException);
            }
        }
        //
        // Function: RetrieveNextBlockRaw();
        //
        // Purpose: Retrieve next block of data.
        //
        // Input Parameters: 1. Data buffer , 2. Block index (out param)
        //
        // Return Value: Read           / 1(less than 0) on failure
        internal long RetrieveNextBlockRaw(ref byte[] arr, ref long blockIndex)
        {
            try
            {
                if (_fs != null)
                {
                    // Like RetrieveNextBlock but with 2097152-byte blocks, and the index is not
                    // stepped back when the read returns 0.
                    arr = new byte[2097152];
                    blockIndex = _fs.Position / 2097152;
                    return _fs.Read(arr, 0, 2097152);
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception theException)
            {
                throw new Exception("Error While Retrieving the Next Block Raw", theException);
            }
        }

        //
        // Function: SeekToBlockNumber();
        //
        // Purpose: Seek to specific block of data.
        //
        // Input Parameters: 1. Block number in double
        //
        // Return Value: 0 / 1
        internal long SeekToBlockNumber(long number)
        {
            try
            {
                if (_fs != null)
                {
                    // Here 1 means success and 0 means no file or an index outside 0 to
                    // _numberOfBlocks - 1; e.g. with 2 blocks only 0 and 1 move the position, so a
                    // trailing partial block cannot be reached this way.
                    if ((number >= 0 & number < _numberOfBlocks) == true)
                        _fs.Seek(number * 2114560, SeekOrigin.Begin);
                    else
                        return 0;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception theException)
            {
                throw new Exception("Error in Method SeekToBlockNumber()", theException);
            }
            return 1;
        }

        //
        // Function: SeekToBlockNumberRaw();
        //
        // Purpose: Seek to specific block of data.
        //
        // Input Parameters: 1. Block number in double
        //
        // Return Value: 0 / 1
        internal long SeekToBlockNumberRaw(long number)
        {
            try
            {
                if (_fs != null)
                {
                    // The range check uses _numberOfBlocks as counted by the last open method, so
                    // it matches these 2097152-byte offsets only after OpenFileReadRaw.
                    if ((number >= 0 & number < _numberOfBlocks) == true)
                        _fs.Seek(number * 2097152, SeekOrigin.Begin);
                    else
                        return 0;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception theException)
            {
                throw new Exception("Error in SeekToBlockNumberRaw()", theException);
            }
            return 1;
        }


        internal long GetNumberOfBlocksInFile
        {
            get
            {
                if (_fs != null)
                    return _numberOfBlocks;
                else
                    return 0;
            }
        }

        internal long GetFileSize
        {
            get
            {
                if (_fs != null)
                    return _fileSize;
                else
                    return 0;
            }
        }
        #endregion
    }
}
