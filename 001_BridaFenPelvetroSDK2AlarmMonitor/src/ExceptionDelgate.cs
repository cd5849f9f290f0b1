/*
 * Declares a callback signature carrying an exception, message text and its ExceptionTypes
 * category.
 */
using System;

namespace BridaFen.PelvetroSDK2.AlarmMonitor
{
    internal delegate void ExceptionDelgate(Exception e, string Message, ExceptionTypes et);
}
