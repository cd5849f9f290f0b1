/*
 * Disconnects the provider from the COM connection point. Under a lock on the provider, each sink
 * helper's cookie is unadvised before the connection point's reference is released. Both fields
 * are then set to null, so a later call finds no connection point and does nothing.
 */
namespace WRControlDev
{
    using System.Runtime.InteropServices;

    internal sealed partial class __WaveletReader_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still connected and releases the connection point.
        /// </summary>
        private void ReleaseEventSinks()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (__WaveletReader_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
