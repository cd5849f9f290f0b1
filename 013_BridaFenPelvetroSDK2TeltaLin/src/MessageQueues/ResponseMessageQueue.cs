/*
 * Buffers response messages in one list: callers append or insert, DeList consumes from the front,
 * and searches match either on type fields (FindByMessageMapping) or on a property name and value
 * found through reflection (FindByProperty). Both searches enumerate the live list, so an Add or
 * DeList on another thread during a search makes the List enumerator throw
 * InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;

namespace BridaFen.PelvetroSDK2.TeltaLin.MessageQueues
{
    /// <summary>
    /// Response buffer; only Add, Insert and DeList take the list lock, and the other members read or
    /// change it unlocked.
    /// </summary>
    class ResponseMessageQueue
    {
        #region private variables

        /// <summary>
        /// Kept in arrival order, with index 0 the oldest unless Insert placed something ahead of
        /// it; the list itself also serves as the lock object.
        /// </summary>
        private List<GenericMessage> activeResponseList = new List<GenericMessage>();

        #endregion

        #region internal methods

        internal void Add(GenericMessage message)
        {
            lock (activeResponseList)
            {
                activeResponseList.Add(message);
            }
        }

        /// <summary>
        /// Index 0 puts the message ahead of everything DeList would otherwise return next; an
        /// index above Count throws from List.Insert.
        /// </summary>
        internal void Insert(int index, GenericMessage message)
        {
            lock (activeResponseList)
            {
                activeResponseList.Insert(index, message);
            }
        }

        /// <summary>
        /// Removes only the first entry equal to the message, so a message added twice stays in the
        /// list once.
        /// </summary>
        internal void Remove(GenericMessage message)
        {
            activeResponseList.Remove(message);
        }

        internal bool Contains(GenericMessage message)
        {
            return activeResponseList.Contains(message);
        }

        internal int IndexOf(GenericMessage message)
        {
            return activeResponseList.IndexOf(message);
        }

        internal void CopyTo(GenericMessage[] array, int index)
        {
            activeResponseList.CopyTo(array, index);
        }

        /// <summary>
        /// Returns the first match in list order, or null. For a DeviceResponse probe, the probe
        /// and every queued item are cast to SocketMessage, so each item must be one; they match on
        /// class, type and MessageType. Otherwise items match on DeviceResponse, EventType and
        /// MessageType compared with ==.
        /// </summary>
        internal GenericMessage FindByMessageMapping(GenericMessage message)
        {
            if (message.MessageType == Helpers.MessageType.DeviceResponse)
            {
                foreach (SocketMessage item in activeResponseList)
                {
                    if (item.ResponseMessageClass == ((SocketMessage)message).ResponseMessageClass && 
                        item.ResponseMessageType == ((SocketMessage)message).ResponseMessageType  && item.MessageType == ((SocketMessage)message).MessageType)
                    {
                        return item;
                    }
                }
            }
            else
            {
                foreach (GenericMessage item in activeResponseList)
                {
                    if (item.DeviceResponse == message.DeviceResponse && item.EventType == message.EventType && item.MessageType == message.MessageType)
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        internal int Count()
        {
            return activeResponseList.Count;
        }

        /// <summary>
        /// Collects every message with a public property of that name whose value, passed through
        /// Convert.ChangeType to the property's own type, Equals the given value. Equals also
        /// compares types, so an int property holding 5 does not match a long 5. A null property
        /// value, or any other failure, is rethrown wrapped with the cast message.
        /// </summary>
        internal List<GenericMessage> FindByProperty(string PropertyName, object Value)
        {
            List<GenericMessage> returnCollection = new List<GenericMessage>();

            try
            {
                foreach (GenericMessage message in activeResponseList)
                {
                    Type type = message.GetType();

                    // This will give us the names and types of the properties associated with this object
                    System.Reflection.PropertyInfo[] props = type.GetProperties();

                    // Loop through the array of PropertyInfo objects.
                    foreach (System.Reflection.PropertyInfo prop in props)
                    {
                        if (prop.Name == PropertyName)
                        {
                            object objPropertyValue = prop.GetValue(message, null);
                            // If value is found add type to List<IResponse> collection and continue till all items found.
                            if (Convert.ChangeType(objPropertyValue, prop.PropertyType).Equals(Value))
                            {
                                returnCollection.Add(message);
                            }
                        }
                    }
                }

                return returnCollection;
            }
            catch (Exception ex)
            {
                throw new Exception("The Value passed could not be cast to the specified property's type", ex);
            }
        }
        
        /// <summary>
        /// Takes the oldest entry; on an empty list the [0] index throws
        /// ArgumentOutOfRangeException to the caller.
        /// </summary>
        internal GenericMessage DeList()
        {
            GenericMessage currentMessage = null;

            lock (activeResponseList)
            {
                currentMessage = activeResponseList[0];
                activeResponseList.RemoveAt(0);
            }

            return currentMessage;
        }

        internal void Clear()
        {
            activeResponseList.Clear();
        }

        #endregion
    }
}
