/*
 * Holds pending MessageRequest objects in two lists, one for input requests and one for active
 * requests, and picks the list on each call from the RequestType argument. Lookups and removals
 * use List equality (Equals). DeList takes from the front, so a list filled only through Add is
 * served first-in first-out. A RequestType other than INPUT_REQUEST or ActiveRequest leaves both
 * lists untouched and yields a neutral result: nothing added, false, -1 or null.
 */
using System.Collections.Generic;
using BridaFen.PelvetroSDK2.WRDevSoft.Helpers;
using BridaFen.PelvetroSDK2.WRDevSoft.Messages;

namespace BridaFen.PelvetroSDK2.WRDevSoft.MessageQueues
{
    internal class RequestMessageQueue
    {
        /// <summary>
        /// Both lists are internal, so other code in the assembly can change them without going
        /// through these methods.
        /// </summary>
        internal List<MessageRequest> activeRequestList = new List<MessageRequest>();
        internal List<MessageRequest> deviceRequestList = new List<MessageRequest>();

        /// <summary>
        /// Add the device request to the list generically
        /// </summary>
        /// <param name="request">Request packet that needs to be transmitted</param>
        public void Add(MessageRequest request)
        {
            // The one-argument overload always uses the input list.
            deviceRequestList.Add(request);
        }

        public void Add(MessageRequest request, RequestType command)
        {
            if (command == RequestType.INPUT_REQUEST)
            {
                deviceRequestList.Add(request);
            }
            else
                if (command == RequestType.ActiveRequest)
                {
                    activeRequestList.Add(request);
                }
        }

        /// <summary>
        /// The index goes straight to List.Insert, so an index below 0 or above the selected list's
        /// count throws ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, MessageRequest request, RequestType command)
        {
            if (command == RequestType.INPUT_REQUEST)
            {
                deviceRequestList.Insert(index, request);
            }
            else
                if (command == RequestType.ActiveRequest)
                {
                    activeRequestList.Insert(index, request);
                }
        }

        /// <summary>
        /// Removes the device request
        /// </summary>
        /// <param name="request">Request that needs to be removed</param>
        public void Remove(MessageRequest request, RequestType command)
        {
            // Only the first matching entry is removed; a request that is not in the list is
            // ignored.
            if (command == RequestType.INPUT_REQUEST)
            {
                deviceRequestList.Remove(request);
            }
            else
                if (command == RequestType.ActiveRequest)
                {
                    activeRequestList.Remove(request);
                }
        }

        public bool Contains(MessageRequest request, RequestType command)
        {
            bool returnValue = false;
            if (command == RequestType.INPUT_REQUEST)
            {
                returnValue =  deviceRequestList.Contains(request);
            }
            else if(command == RequestType.ActiveRequest)
            {
                returnValue =  activeRequestList.Contains(request);
            }
            return returnValue;
        }

        public int IndexOf(MessageRequest request, RequestType command)
        {
            int returnValue = -1;
            if (command == RequestType.INPUT_REQUEST)
            {
                returnValue = deviceRequestList.IndexOf(request);
            }
            else if (command == RequestType.ActiveRequest)
            {
                returnValue = activeRequestList.IndexOf(request);
            }
            return returnValue;
        }

        /// <summary>
        /// The request argument is not used. The whole selected list is copied into array starting
        /// at index, so array must have room for every element.
        /// </summary>
        public void CopyTo(MessageRequest[] array, int index, MessageRequest request, RequestType command)
        {
            if (command == RequestType.INPUT_REQUEST)
            {
                deviceRequestList.CopyTo(array, index);
            }
            else if (command == RequestType.ActiveRequest)
            {
                activeRequestList.CopyTo(array, index);
            }
        }

        public int Count(RequestType command)
        {
            // -1 marks an unrecognised type and is distinct from a real count of 0.
            int returnValue = -1;
            if (command == RequestType.INPUT_REQUEST)
            {
                returnValue = deviceRequestList.Count;
            }
            else if (command == RequestType.ActiveRequest)
            {
                returnValue = activeRequestList.Count;
            }
            return returnValue;
        }

        /// <summary>
        /// Retrives the total count (device request and active request count)
        /// </summary>
        /// <returns>Total count</returns>
        public int GetTotalCount()
        {
            // Sums both lists regardless of type; for example, 3 input and 2 active requests give
            // 5.
            return deviceRequestList.Count + activeRequestList.Count;
        }

        /// <summary>
        /// DeList method
        /// </summary>
        /// <returns></returns>
        public MessageRequest DeList(RequestType command)
        {
            // Returns null for an unrecognised type. For a recognised type with an empty list,
            // reading element 0 throws ArgumentOutOfRangeException, so callers must check Count
            // first.
            MessageRequest request = null;
            if (command == RequestType.INPUT_REQUEST)
            {
                request = deviceRequestList[0];
                // RemoveAt(0) shifts the remaining elements down, so each DeList costs time
                // proportional to the list length.
                deviceRequestList.RemoveAt(0);
            }
            else if (command == RequestType.ActiveRequest)
            {
                request = activeRequestList[0];
                activeRequestList.RemoveAt(0);
            }
            return request;
        }

        /// <summary>
        /// Cleanup all the requests from the message queue
        /// </summary>
        public void ClearAll()
        {
            activeRequestList.Clear();
            deviceRequestList.Clear();
        }

    }
}
