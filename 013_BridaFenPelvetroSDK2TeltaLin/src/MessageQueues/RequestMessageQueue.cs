/*
 * Holds queued MessageRequest objects in three separate lists, and every method picks the list
 * from its RequestType argument: Video, DeviceRequest or ActiveRequest. Requests go in through
 * Add, or Insert to place one ahead of others, and come out through DeList, which takes from the
 * head, so each list acts as a first-in, first-out queue. Lookups find a queued request by
 * reference, by its first two ProtocolMapping entries, or by a named property read through
 * reflection. For any other RequestType, the methods that change a list do nothing and the queries
 * return false, -1, null or an empty list. Only Add and DeList take a lock, and only on the device
 * and active lists.
 */
using System;
using System.Collections.Generic;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
namespace BridaFen.PelvetroSDK2.TeltaLin.MessageQueues
{
    /// <summary>
    /// Each kind of request is queued and drained on its own, and every method picks the list
    /// through the same if/else-if chain on the enum value.
    /// </summary>
    class RequestMessageQueue
    {
        /// <summary>
        /// Queue for RequestType.ActiveRequest; Add and DeList lock on this list instance itself.
        /// </summary>
        List<MessageRequest> activeRequestList = new List<MessageRequest>();
        /// <summary>
        /// Queue for RequestType.Video; no method in this class locks it.
        /// </summary>
        List<MessageRequest> videoRequestList = new List<MessageRequest>();
        /// <summary>
        /// Queue for RequestType.DeviceRequest, also reachable from elsewhere in the assembly; code
        /// that uses it directly can lock this same instance to stay in step with Add and DeList.
        /// </summary>
        internal List<MessageRequest> deviceRequestList = new List<MessageRequest>();
        /// <summary>
        /// Appends to the tail, so DeList returns requests of one kind in the order they were
        /// added; only the device and active lists are locked here.
        /// </summary>
        internal void Add(MessageRequest request, RequestType command)
        {

            if (command == RequestType.Video)
            {
                videoRequestList.Add(request);
            }
            else if (command == RequestType.DeviceRequest)
            {
                lock (deviceRequestList)
                {
                    deviceRequestList.Add(request);
                }
            }
            else if (command == RequestType.ActiveRequest)
            {
                lock (activeRequestList)
                {
                    activeRequestList.Add(request);
                }
            }
        }
        /// <summary>
        /// Places the request at index in the chosen list, so index 0 makes it the next one DeList
        /// returns; List.Insert throws ArgumentOutOfRangeException for an index below 0 or above
        /// Count.
        /// </summary>
        internal void Insert(int index,MessageRequest request, RequestType command)
        {
            if (command == RequestType.Video)
            {
                videoRequestList.Insert(index, request);
            }
            else if (command == RequestType.DeviceRequest)
            {
                deviceRequestList.Insert(index,request);
            }
            else if (command == RequestType.ActiveRequest)
            {
                activeRequestList.Insert(index, request);
            }
        }
        /// <summary>
        /// Drops the first entry equal to request; a request that is not queued leaves the list
        /// unchanged.
        /// </summary>
        internal void Remove(MessageRequest request, RequestType command)
        {
            if (command == RequestType.Video)
            {
                videoRequestList.Remove(request);
            }
            else if (command == RequestType.DeviceRequest)
            {
                deviceRequestList.Remove(request);
            }
            else if (command == RequestType.ActiveRequest)
            {
                activeRequestList.Remove(request);
            }
        }

        /// <summary>
        /// Uses List.Contains and so MessageRequest.Equals; an unhandled RequestType reports false.
        /// </summary>
        internal bool Contains(MessageRequest request, RequestType command)
        {
            bool contains=false;
            if (command == RequestType.Video)
            {
                contains= videoRequestList.Contains(request);
            }
            else if (command == RequestType.DeviceRequest)
            {
                contains= deviceRequestList.Contains(request);
            }
            else if (command == RequestType.ActiveRequest)
            {
                contains= activeRequestList.Contains(request);
            }
            return contains;
           
        }
        /// <summary>
        /// Gives the zero-based position from the head, or -1 both when the request is absent and
        /// when the RequestType is unhandled.
        /// </summary>
        internal int IndexOf(MessageRequest request, RequestType command)
        {
            int index=-1;
            if (command == RequestType.Video)
            {
                index= videoRequestList.IndexOf(request);
            }
            else if (command == RequestType.DeviceRequest)
            {
                index= deviceRequestList.IndexOf(request);
            }
            else if (command == RequestType.ActiveRequest)
            {
                index= activeRequestList.IndexOf(request);
            }
            return index;
        }
        /// <summary>
        /// Copies the whole chosen list into array from index on; List.CopyTo throws
        /// ArgumentException if too few slots remain, e.g. 3 queued requests need index &lt;=
        /// array.Length - 3.
        /// </summary>
        internal void CopyTo(MessageRequest[] array, int index, RequestType command)
        {
            if (command == RequestType.Video)
            {
                videoRequestList.CopyTo(array, index);
            }
            else if (command == RequestType.DeviceRequest)
            {
                 deviceRequestList.CopyTo(array, index);
            }
            else if (command == RequestType.ActiveRequest)
            {
                activeRequestList.CopyTo(array, index);
            }
        }
        /// <summary>
        /// Matches only on the first two ProtocolMapping entries and returns the earliest queued
        /// request whose pair equals the probe's, or null; the probe itself need not be queued, and
        /// each mapping must have at least two entries.
        /// </summary>
        internal MessageRequest FindByMessageMapping(MessageRequest request, RequestType command)
        {
            if (command == RequestType.Video)
            {
                foreach (MessageRequest messReq in videoRequestList)
                {
                    if (messReq.ProtocolMapping[0] == request.ProtocolMapping[0] && messReq.ProtocolMapping[1] == request.ProtocolMapping[1])
                        return messReq;
                }
            }
            else if (command == RequestType.DeviceRequest)
            {
                foreach (MessageRequest messReq in deviceRequestList)
                {
                    if (messReq.ProtocolMapping[0] == request.ProtocolMapping[0] && messReq.ProtocolMapping[1] == request.ProtocolMapping[1])
                        return messReq;
                }
            }
            else if (command == RequestType.ActiveRequest)
            {
                foreach (MessageRequest messReq in activeRequestList)
                {
                    if (messReq.ProtocolMapping[0] == request.ProtocolMapping[0] && messReq.ProtocolMapping[1] == request.ProtocolMapping[1])
                        return messReq;
                }
            }
            return null;

        }
        /// <summary>
        /// Starts at -1 so an unhandled RequestType can be told apart from an empty queue, which
        /// gives 0.
        /// </summary>
        internal int Count(RequestType command)
        {
            int count=-1;
            if (command == RequestType.Video)
            {
                count= videoRequestList.Count;
            }
            else if (command == RequestType.DeviceRequest)
            {
                count= deviceRequestList.Count;
            }
            else if (command == RequestType.ActiveRequest)
            {
                count= activeRequestList.Count;
            }
            return count;
        }
        /// <summary>
        /// Sum over all three lists, e.g. 2 device, 1 active and 0 video requests give 3.
        /// </summary>
        internal int GetTotalCount()
        {
            return (deviceRequestList.Count + activeRequestList.Count + videoRequestList.Count);
        }
        /// <summary>
        /// Collects, in queue order, every request in the chosen list whose public property named
        /// PropertyName (an exact, case-sensitive match on its runtime type) equals Value; a name
        /// no request has yields an empty list.
        /// </summary>
        internal List<MessageRequest> FindByProperty(string PropertyName, object Value, RequestType command)
        {
            List<MessageRequest> resultList = new List<MessageRequest>();
            try
            {
                if (command == RequestType.Video)
                {
                    foreach (MessageRequest messReq in videoRequestList)
                    {
                        Type baseType = messReq.GetType();
                        System.Reflection.PropertyInfo[] propertyInfo = baseType.GetProperties();
                        foreach (System.Reflection.PropertyInfo pi in propertyInfo)
                        {
                            if (pi.Name == PropertyName)
                            {
                                object actualValue = pi.GetValue(messReq, null);
                                // The property value is converted to its own declared type, not to
                                // Value's type, and then compared with boxed Equals, so the types
                                // must match exactly: an int property holding 5 matches Value 5
                                // but not 5L.
                                if (Convert.ChangeType(actualValue, pi.PropertyType).Equals(Value))
                                {
                                    resultList.Add(messReq);
                                }

                            }
                        }
                    }
                }
                else if (command == RequestType.DeviceRequest)
                {
                    foreach (MessageRequest messReq in deviceRequestList)
                    {
                        Type baseType = messReq.GetType();
                        System.Reflection.PropertyInfo[] propertyInfo = baseType.GetProperties();
                        foreach (System.Reflection.PropertyInfo pi in propertyInfo)
                        {
                            if (pi.Name == PropertyName)
                            {
                                object actualValue = pi.GetValue(messReq, null);
                                if (Convert.ChangeType(actualValue, pi.PropertyType).Equals(Value))
                                {
                                    resultList.Add(messReq);
                                }

                            }
                        }
                    }
                }
                else if (command == RequestType.ActiveRequest)
                {
                    foreach (MessageRequest messReq in activeRequestList)
                    {
                        Type baseType = messReq.GetType();
                        System.Reflection.PropertyInfo[] propertyInfo = baseType.GetProperties();
                        foreach (System.Reflection.PropertyInfo pi in propertyInfo)
                        {
                            if (pi.Name == PropertyName)
                            {
                                object actualValue = pi.GetValue(messReq, null);
                                if (Convert.ChangeType(actualValue, pi.PropertyType).Equals(Value))
                                {
                                    resultList.Add(messReq);
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during the scan, such as ChangeType on a null value-type property or
                // Equals on a null reference value, is rethrown with this message and the original
                // as the inner exception.
                throw new Exception("The Value passed could not be cast to the specified property's type", ex);
            }
            return resultList;
        }
        /// <summary>
        /// Takes the head of the chosen list, or null when it is empty or the RequestType is
        /// unhandled; for device and active requests the Count check and the removal run under one
        /// lock, so two DeList calls never take the same entry.
        /// </summary>
        internal MessageRequest DeList(RequestType command)
        {
            MessageRequest outputRequest = null;
            if (command == RequestType.Video)
            {
                if (videoRequestList.Count > 0)
                {
                    outputRequest = videoRequestList[0];
                    // RemoveAt(0) shifts every remaining entry down one place.
                    videoRequestList.RemoveAt(0);
                }
            }
            else if (command == RequestType.DeviceRequest)
            {
                lock (deviceRequestList)
                {
                    if (deviceRequestList.Count > 0)
                    {
                        outputRequest = deviceRequestList[0];
                        deviceRequestList.RemoveAt(0);
                    }
                }
            }
            else if (command == RequestType.ActiveRequest)
            {
                lock (activeRequestList)
                {
                    if (activeRequestList.Count > 0)
                    {
                        outputRequest = activeRequestList[0];
                        activeRequestList.RemoveAt(0);
                    }
                }
            }
            return outputRequest;
        }
        /// <summary>
        /// Empties only the chosen list, without locking; the other two lists keep their requests.
        /// </summary>
        internal void Clear(RequestType command)
        {
            if (command == RequestType.Video)
            {
                videoRequestList.Clear();
            }
            else if (command == RequestType.DeviceRequest)
            {
                deviceRequestList.Clear();
            }
            else if (command == RequestType.ActiveRequest)
            {
                activeRequestList.Clear();
            }
        }
        /// <summary>
        /// Empties all three lists, leaving GetTotalCount at 0.
        /// </summary>
        internal void ClearAll()
        {
            videoRequestList.Clear();
            deviceRequestList.Clear();
            activeRequestList.Clear();
        }
        /// <summary>
        /// Has the same effect as ClearAll, clearing the lists in a different order; neither method
        /// takes a lock.
        /// </summary>
        internal void RemoveAll()
        {
            activeRequestList.Clear();
            deviceRequestList.Clear();
            videoRequestList.Clear();
        }
    }

}
