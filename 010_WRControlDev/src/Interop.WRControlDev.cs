/*
 * Connects .NET delegates to the events of a wrapped COM object through a single COM connection
 * point. Each event has one add/remove pair. The constructor keeps the object's
 * IConnectionPointContainer. The first add of any handler calls Init, which looks up the
 * connection point for a fixed interface GUID and creates one sink list shared by all events. Each
 * add advises a new __WaveletReader_SinkHelper on that connection point, stores the returned
 * cookie and the handler in the helper's field for that event, and appends the helper to the list.
 * Each remove unadvises and drops the first helper whose field for that event equals the handler;
 * if that helper was the last one in the list, the connection point is released and both fields
 * are nulled, so the next add starts again with Init. Every add and remove locks on the provider
 * instance.
 */
namespace WRControlDev
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    internal sealed partial class __WaveletReader_EventProvider : __WaveletReader_Event, IDisposable
    {
        /// <summary>
        /// Container taken from the wrapped object in the constructor and never replaced. Init asks
        /// it for the event connection point each time the provider goes from no sinks to one sink,
        /// so it must stay usable for the provider's whole life.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1137:ElementsShouldHaveTheSameIndentation", Justification="Consistant with TLBIMP genenerated code.")]
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sink helpers for every event kind share this one list, kept in the order they were
        /// added. It is null before the first add and again after the last helper is removed, and
        /// each remove method checks for null before scanning it.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1137:ElementsShouldHaveTheSameIndentation", Justification="Consistant with TLBIMP genenerated code.")]
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point used for every Advise and Unadvise call. The add methods test it for
        /// null to decide whether to call Init. The remove methods assume it is non-null whenever
        /// the list is non-null, which holds because Init sets both fields and the release path
        /// clears both.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1137:ElementsShouldHaveTheSameIndentation", Justification="Consistant with TLBIMP genenerated code.")]
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Casts the runtime-callable wrapper to IConnectionPointContainer; an object that does not
        /// expose that interface makes the cast throw InvalidCastException here, before any handler
        /// is added. No connection point is looked up yet, so constructing the provider does not
        /// subscribe to anything.
        /// </summary>
        public __WaveletReader_EventProvider(Object RCWObj)
        {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(RCWObj));
        }

        /// <summary>
        /// Lazy set-up, called only from the add methods while they hold the lock and only when the
        /// connection point is null. It fetches the connection point for the event interface named
        /// by the fixed GUID, then starts a new empty list, so a restart after the last removal
        /// never carries old helpers.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = default(IConnectionPoint);
            // FindConnectionPoint takes the interface ID by reference, so the ID is held in a
            // local variable rather than passed as a temporary.
            Guid _Guid = new System.Guid("e50b7538-68a8-4b53-b58a-4bd86d33e8f1");
            // If the container has no connection point for this interface, the failing HRESULT
            // surfaces as an exception. m_ConnectionPoint then stays null and no list is created,
            // so the calling add throws and a later add tries Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref _Guid, out pCP);
            this.m_ConnectionPoint = ((IConnectionPoint)(pCP));
            // Assigned after the connection point, so a list exists only once a connection point
            // is in hand. If the caller's Advise then throws, an empty list with a connection
            // point remains, and the next add reuses both without calling Init.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes a handler by giving it its own sink object on the shared connection point.
        /// Adding the same handler twice creates two helpers with two cookies, that is, two
        /// separate advise connections, and each one needs its own remove call to undo it.
        /// </summary>
        public void add_DNWaveletInfoex(__WaveletReader_DNWaveletInfoexEventHandler eventHandler)
        {

            // The lock covers the null test, Init and the list append together. Without it, two
            // threads adding first handlers at once could both run Init, and one thread's list and
            // connection point would replace the other's.
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    // Runs for the first subscription after construction, or for the first one
                    // after the last helper was removed and the connection point released.
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                // Advise registers the helper with the event source and returns a cookie for this
                // one connection. If Advise throws, the helper is never added to the list, so the
                // list holds only helpers that were actually advised.
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                // The cookie is stored on the helper because Unadvise in the matching remove
                // method needs exactly this value to disconnect this connection and no other.
                pSinkHelper.m_dwCookie = _CookieTemp;
                // Only this event's delegate field is assigned on the new helper; each remove
                // method compares only its own event's field, so this helper is matched by
                // remove_DNWaveletInfoex.
                pSinkHelper.m_DNWaveletInfoexDelegate = eventHandler;

                // Appended only after Advise has succeeded and the cookie is stored, so every list
                // entry carries a cookie that Unadvise can use.
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes the first helper registered with an equal handler. Delegate equality
        /// compares target and method, so a delegate rebuilt from the same instance method matches,
        /// but a second, separately created lambda does not. A handler never added, or a call after
        /// all helpers are gone, changes nothing.
        /// </summary>
        public void remove_DNWaveletInfoex(__WaveletReader_DNWaveletInfoexEventHandler eventHandler)
        {

            lock (this)
            {
                // A null list means no connection point is held, either before the first add or
                // after the last removal, so there is nothing to unadvise.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // step is the number of helpers for all events before any removal, not just
                    // for this event. Example: the list holds a Click helper and a helper for this
                    // event, so step is 2; removing this one leaves the Click helper and the
                    // connection point in place.
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    // Guards the do-while, which would otherwise read index 0 of an empty list.
                    // The list can be empty but non-null when Init succeeded and the Advise that
                    // followed it threw; then nothing is scanned.
                    if ((0 < step))
                    {
                        do
                        {
                            // Only the add methods put items in the list, and each adds a helper
                            // of this type, so the cast holds for every entry.
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            // The null test skips helpers that have no delegate in this event's
                            // field before Equals is called on that field.
                            if (((helper.m_DNWaveletInfoexDelegate != null)
                                        && helper.m_DNWaveletInfoexDelegate.Equals(eventHandler)))
                            {
                                // The entry is removed and the loop leaves right after, so the
                                // shift of later indices after RemoveAt never affects this scan.
                                m_aEventSinkHelpers.RemoveAt(i);
                                // Disconnects only this helper, using the cookie saved when it was
                                // added; other helpers on the same connection point stay
                                // connected.
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // step was read before RemoveAt, so step > 1 means at least one
                                // helper, for any event, is still listed and the shared connection
                                // point must stay. Example: with step 3, two helpers remain and
                                // the method stops here.
                                if ((step > 1))
                                {
                                    break;
                                }

                                // Reached only when step was 1, meaning the removed helper was the
                                // last one. Releasing the wrapper gives up this provider's
                                // reference to the COM connection point; the field is nulled next
                                // so that no later call uses the released wrapper.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Nulling the list together with the connection point puts the
                                // provider back in its pre-Init state, so the next add calls Init
                                // again.
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // No match at this index, so the scan moves on; when no helper
                            // matches, the loop ends at step with nothing removed and nothing
                            // released.
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Same lazy Init, one new helper per call and shared list as the other add methods; only
        /// the delegate field it fills differs.
        /// </summary>
        public void add_DNSearchEvent(__WaveletReader_DNSearchEventEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                // The cookie comes back through a temporary and is copied onto the helper, because
                // the helper is the only place a remove can later find it.
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                pSinkHelper.m_DNSearchEventDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Removes one registration of the handler. If it was added three times, three calls are
        /// needed, and each call removes the earliest remaining match.
        /// </summary>
        public void remove_DNSearchEvent(__WaveletReader_DNSearchEventEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_DNSearchEventDelegate != null)
                                        && helper.m_DNSearchEventDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: a list of one DNSearchEvent helper gives step 1, so
                                // this test fails and the connection point is released below; with
                                // any other helper present it is kept.
                                if ((step > 1))
                                {
                                    break;
                                }

                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes through the shared connection point; when no connection point is held yet,
        /// Init runs first under the same lock, so the list exists before the helper is appended.
        /// </summary>
        public void add_AudioRawData(__WaveletReader_AudioRawDataEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                // Each call advises its own helper, so the event source may hold many connections
                // on this one connection point, one per subscribed handler.
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                pSinkHelper.m_AudioRawDataDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Matches only on the AudioRawData field, so passing a handler registered for another
        /// event removes nothing even if it is the same delegate object.
        /// </summary>
        public void remove_AudioRawData(__WaveletReader_AudioRawDataEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_AudioRawDataDelegate != null)
                                        && helper.m_AudioRawDataDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The count compared here includes helpers for all events; the
                                // connection point is dropped only when this removal empties the
                                // list.
                                if ((step > 1))
                                {
                                    break;
                                }

                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Adds a handler by advising a new helper; a failing Advise throws before the list is
        /// touched, leaving earlier subscriptions untouched.
        /// </summary>
        public void add_RecordsummaryEvent(__WaveletReader_RecordsummaryEventEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // The helper carries only this event's delegate and its cookie; the cookie ties
                // the later Unadvise to this one advise call.
                pSinkHelper.m_RecordsummaryEventDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Removal stops at the first equal handler, so the earliest registration goes first when
        /// the same handler was added more than once.
        /// </summary>
        public void remove_RecordsummaryEvent(__WaveletReader_RecordsummaryEventEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_RecordsummaryEventDelegate != null)
                                        && helper.m_RecordsummaryEventDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                // Unadvise runs after the list entry is gone; if it throws, the
                                // helper is already out of the list and the exception reaches the
                                // caller.
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Takes the provider-wide lock, the same one every add and remove uses, so list updates
        /// from different events never interleave.
        /// </summary>
        public void add_VolumeInfoEvent(__WaveletReader_VolumeInfoEventEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                // A null connection point at this point would mean Init was skipped, which the
                // null test above rules out while the lock is held.
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                pSinkHelper.m_VolumeInfoEventDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// A call when no helpers exist returns at the null-list check without touching the
        /// connection point.
        /// </summary>
        public void remove_VolumeInfoEvent(__WaveletReader_VolumeInfoEventEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_VolumeInfoEventDelegate != null)
                                        && helper.m_VolumeInfoEventDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: VolumeInfoEvent and KeyUp helpers listed, step 2;
                                // removing the VolumeInfoEvent one breaks here and KeyUp stays
                                // advised.
                                if ((step > 1))
                                {
                                    break;
                                }

                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes one handler for ClipRecieved; the spelling of the event name is part of the
        /// delegate type and field names used throughout.
        /// </summary>
        public void add_ClipRecieved(__WaveletReader_ClipRecievedEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // The delegate is assigned after Advise returns; the helper is not in the list
                // until the next statement, so no remove can see it half set up.
                pSinkHelper.m_ClipRecievedDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Scans from index 0 and stops at the first ClipRecieved helper holding an equal delegate;
        /// entries for other events are passed over.
        /// </summary>
        public void remove_ClipRecieved(__WaveletReader_ClipRecievedEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_ClipRecievedDelegate != null)
                                        && helper.m_ClipRecievedDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // The connection point's wrapper is released only on the path
                                // where no helpers remain, so advised connections of other events
                                // are never cut off by this call.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler for StopClipDownLoad; Init runs here only if no connection point is
        /// currently held.
        /// </summary>
        public void add_StopClipDownLoad(__WaveletReader_StopClipDownLoadEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // Only this event's field is set, which is how the matching remove later tells
                // this helper apart from those of other events.
                pSinkHelper.m_StopClipDownLoadDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Uses the count from before removal to decide between keeping and releasing the shared
        /// connection point.
        /// </summary>
        public void remove_StopClipDownLoad(__WaveletReader_StopClipDownLoadEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_StopClipDownLoadDelegate != null)
                                        && helper.m_StopClipDownLoadDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // step 1 means the list held only this helper; any larger value
                                // means other subscriptions still depend on the connection point.
                                if ((step > 1))
                                {
                                    break;
                                }

                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Adds a MenuBlock handler with its own advise cookie; concurrent adds for other events
        /// wait on the same lock.
        /// </summary>
        public void add_MenuBlock(__WaveletReader_MenuBlockEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                pSinkHelper.m_MenuBlockDelegate = eventHandler;

                // The list is shared, so its order mixes helpers of all events in the order they
                // were subscribed.
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Nothing happens when the handler is not found; no exception reports an unmatched remove.
        /// </summary>
        public void remove_MenuBlock(__WaveletReader_MenuBlockEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_MenuBlockDelegate != null)
                                        && helper.m_MenuBlockDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // After this release the list is set to null as well, so a later
                                // remove for any event returns at its null check until something
                                // is added again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Each DNMenuBlock subscription gets a distinct cookie from Advise; the helper list is
        /// what keeps those cookies reachable.
        /// </summary>
        public void add_DNMenuBlock(__WaveletReader_DNMenuBlockEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // Filling only the DNMenuBlock field keeps remove_MenuBlock from matching this
                // helper, even though both events share the list.
                pSinkHelper.m_DNMenuBlockDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Finds the first DNMenuBlock helper whose delegate equals the handler, removes it from
        /// the list and unadvises it.
        /// </summary>
        public void remove_DNMenuBlock(__WaveletReader_DNMenuBlockEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_DNMenuBlockDelegate != null)
                                        && helper.m_DNMenuBlockDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: step 4 leaves three helpers after RemoveAt, so the
                                // method returns here with the connection point still held.
                                if ((step > 1))
                                {
                                    break;
                                }

                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a GenericStringDataCommand handler; Init failure propagates out of this call
        /// and nothing is added.
        /// </summary>
        public void add_GenericStringDataCommand(__WaveletReader_GenericStringDataCommandEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // The handler is stored as given; a null handler would be kept, but its remove
                // could never match, because the remove skips null fields.
                pSinkHelper.m_GenericStringDataCommandDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Removes one GenericStringDataCommand registration; entries ahead of the match keep their
        /// positions, and entries after it shift down by one.
        /// </summary>
        public void remove_GenericStringDataCommand(__WaveletReader_GenericStringDataCommandEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_GenericStringDataCommandDelegate != null)
                                        && helper.m_GenericStringDataCommandDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // Only the single-helper case ends here; it drops the COM
                                // reference before nulling the field, so the released object is
                                // not referenced again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a GenericStringCommand handler; the list gains exactly one entry per
        /// successful call.
        /// </summary>
        public void add_GenericStringCommand(__WaveletReader_GenericStringCommandEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // Advise has already succeeded, so the cookie stored just above is valid for the
                // Unadvise in the matching remove.
                pSinkHelper.m_GenericStringCommandDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Because the scan breaks after one match, a handler added twice stays subscribed once
        /// after a single remove.
        /// </summary>
        public void remove_GenericStringCommand(__WaveletReader_GenericStringCommandEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_GenericStringCommandDelegate != null)
                                        && helper.m_GenericStringCommandDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Other helpers keep the connection point alive; only an empty
                                // list leads to the release below.
                                if ((step > 1))
                                {
                                    break;
                                }

                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a GenericCommand handler under the provider lock; the connection point is
        /// created on demand.
        /// </summary>
        public void add_GenericCommand(__WaveletReader_GenericCommandEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // The helper's other delegate fields are not assigned here, so remove methods for
                // other events pass over it.
                pSinkHelper.m_GenericCommandDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Checks for a null list first; after the last helper of any event was removed, this
        /// returns without scanning.
        /// </summary>
        public void remove_GenericCommand(__WaveletReader_GenericCommandEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_GenericCommandDelegate != null)
                                        && helper.m_GenericCommandDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The break here keeps both the list, now one entry shorter, and
                                // the connection point for the remaining helpers.
                                if ((step > 1))
                                {
                                    break;
                                }

                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a New2MBBlockLoaded handler; a second subscription of the same handler adds a
        /// second helper rather than reusing the first.
        /// </summary>
        public void add_New2MBBlockLoaded(__WaveletReader_New2MBBlockLoadedEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                // On success Advise yields the cookie for this connection; on failure the lock is
                // released by the lock statement as the exception leaves.
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                pSinkHelper.m_New2MBBlockLoadedDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first New2MBBlockLoaded helper with an equal delegate and disconnects its
        /// cookie from the shared connection point.
        /// </summary>
        public void remove_New2MBBlockLoaded(__WaveletReader_New2MBBlockLoadedEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_New2MBBlockLoadedDelegate != null)
                                        && helper.m_New2MBBlockLoadedDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // Example: one helper listed, step 1; after RemoveAt the list is
                                // empty, so the connection point is released and both fields
                                // become null.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a UserClickedControl handler by advising a new helper on the connection point
        /// found by Init.
        /// </summary>
        public void add_UserClickedControl(__WaveletReader_UserClickedControlEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // The delegate field is what the remove method compares against; the cookie beside
                // it is what the remove method hands back to Unadvise.
                pSinkHelper.m_UserClickedControlDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// The comparison uses Equals on the stored delegate, so the handler passed here must be
        /// equal to the one added, not merely of the same type.
        /// </summary>
        public void remove_UserClickedControl(__WaveletReader_UserClickedControlEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_UserClickedControlDelegate != null)
                                        && helper.m_UserClickedControlDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    // A list that still holds helpers of any event keeps the
                                    // connection point; the method ends here for that case.
                                    break;
                                }

                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a DisplayMessage handler; the first add after a full release causes a new
        /// FindConnectionPoint call through Init.
        /// </summary>
        public void add_DisplayMessage(__WaveletReader_DisplayMessageEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // Only after this assignment is the helper complete; the append that follows makes
                // it visible to the remove methods.
                pSinkHelper.m_DisplayMessageDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// When no DisplayMessage helper matches, the loop runs through all step entries and exits
        /// with the list unchanged.
        /// </summary>
        public void remove_DisplayMessage(__WaveletReader_DisplayMessageEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_DisplayMessageDelegate != null)
                                        && helper.m_DisplayMessageDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // The final helper is gone, so the connection point is released
                                // and the provider returns to the state it had before its first
                                // add.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a Disconnected handler with its own advise connection; adding under the lock
        /// keeps Init from running twice.
        /// </summary>
        public void add_Disconnected(__WaveletReader_DisconnectedEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // The Disconnected field is set alone, so this helper is only ever matched by
                // remove_Disconnected.
                pSinkHelper.m_DisconnectedDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Removal order is by list position, earliest first, and only one entry is removed per
        /// call.
        /// </summary>
        public void remove_Disconnected(__WaveletReader_DisconnectedEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_DisconnectedDelegate != null)
                                        && helper.m_DisconnectedDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // step counts the entries present when the scan began; values
                                // above 1 leave at least one helper after this removal.
                                if ((step > 1))
                                {
                                    break;
                                }

                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a DisplayLED handler; like the other adds it returns nothing, so the cookie
        /// lives only on the helper.
        /// </summary>
        public void add_DisplayLED(__WaveletReader_DisplayLEDEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // The helper holds both the handler and the cookie, linking the managed delegate
                // to its COM connection for later removal.
                pSinkHelper.m_DisplayLEDDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// If the list is non-null but this handler is absent, nothing is unadvised and the
        /// connection point is left as it is.
        /// </summary>
        public void remove_DisplayLED(__WaveletReader_DisplayLEDEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_DisplayLEDDelegate != null)
                                        && helper.m_DisplayLEDDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // Runs only when step was 1; with any other helper listed, the
                                // break above skips it.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a ChangedSize handler; a null connection point at entry triggers Init before
        /// the helper is advised.
        /// </summary>
        public void add_ChangedSize(__WaveletReader_ChangedSizeEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // Only the ChangedSize field is assigned; helpers of other events in the shared
                // list are left as they are.
                pSinkHelper.m_ChangedSizeDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first ChangedSize helper whose delegate equals the handler, then decides
        /// whether the connection point is still needed.
        /// </summary>
        public void remove_ChangedSize(__WaveletReader_ChangedSizeEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_ChangedSizeDelegate != null)
                                        && helper.m_ChangedSizeDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // The wrapper is released and the field nulled before the list is
                                // nulled, so both are null together when the lock is let go.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a Click handler; each call advises a new helper, so two different Click
        /// handlers produce two helpers and two cookies.
        /// </summary>
        public void add_Click(__WaveletReader_ClickEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // The Click field links this helper to remove_Click; the other remove methods test
                // their own fields only.
                pSinkHelper.m_ClickDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Example: list [Click A, KeyDown B, Click A]; removing A hits index 0 with step 3,
        /// unadvises that cookie and breaks, leaving [KeyDown B, Click A].
        /// </summary>
        public void remove_Click(__WaveletReader_ClickEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_ClickDelegate != null)
                                        && helper.m_ClickDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // The only path that gives up the connection point, taken when the
                                // removed Click helper was the single entry.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a DblClick handler through the shared connection point; the list and
        /// connection point are created together on first use.
        /// </summary>
        public void add_DblClick(__WaveletReader_DblClickEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // The handler is kept on the helper, and the helper in the provider's list;
                // removing the list entry is what drops the provider's reference to it.
                pSinkHelper.m_DblClickDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Compares only the DblClick field, so a Click handler with the same delegate value is not
        /// removed here.
        /// </summary>
        public void remove_DblClick(__WaveletReader_DblClickEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_DblClickDelegate != null)
                                        && helper.m_DblClickDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    // Other subscriptions remain, so the connection point and list
                                    // stay for them.
                                    break;
                                }

                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a KeyDown handler with a new helper and cookie; the list grows by one on
        /// success.
        /// </summary>
        public void add_KeyDown(__WaveletReader_KeyDownEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // The cookie is set just before the delegate, so both are in place before the
                // append below.
                pSinkHelper.m_KeyDownDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Removes one KeyDown registration, matching by delegate equality, and unadvises that
        /// registration's cookie.
        /// </summary>
        public void remove_KeyDown(__WaveletReader_KeyDownEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_KeyDownDelegate != null)
                                        && helper.m_KeyDownDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // Reached only when the list held this single KeyDown helper; the
                                // COM reference is then released and the provider reset.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a KeyPress handler; the connection point is looked up only if none is held.
        /// </summary>
        public void add_KeyPress(__WaveletReader_KeyPressEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // Only the KeyPress field is assigned; the cookie above identifies this
                // subscription.
                pSinkHelper.m_KeyPressDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// If the same KeyPress handler was added twice, this removes the earlier helper and leaves
        /// the later one advised.
        /// </summary>
        public void remove_KeyPress(__WaveletReader_KeyPressEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_KeyPressDelegate != null)
                                        && helper.m_KeyPressDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // Example: step 1 means KeyPress was the last subscription of any
                                // kind, so the connection point goes too.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a KeyUp handler by advising a new helper under the provider lock.
        /// </summary>
        public void add_KeyUp(__WaveletReader_KeyUpEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // The KeyUp field is what remove_KeyUp checks; leaving it unset would make the
                // helper impossible to remove.
                pSinkHelper.m_KeyUpDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Skips entries with no KeyUp delegate and stops at the first equal one.
        /// </summary>
        public void remove_KeyUp(__WaveletReader_KeyUpEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_KeyUpDelegate != null)
                                        && helper.m_KeyUpDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    // With step above 1 the other helpers still need the
                                    // connection point, so the method ends here.
                                    break;
                                }

                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a MouseDown handler; the connection point and list are shared with every
        /// other event of the provider.
        /// </summary>
        public void add_MouseDown(__WaveletReader_MouseDownEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // The helper records which delegate to match on removal and which cookie to pass
                // to Unadvise.
                pSinkHelper.m_MouseDownDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Removes one MouseDown registration; with none listed the scan finds no match and the
        /// state is unchanged.
        /// </summary>
        public void remove_MouseDown(__WaveletReader_MouseDownEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_MouseDownDelegate != null)
                                        && helper.m_MouseDownDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // After the last helper's Unadvise, the connection point wrapper
                                // is released and the provider goes back to its pre-Init state.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a MouseMove handler; each add is a separate Advise call on the event source.
        /// </summary>
        public void add_MouseMove(__WaveletReader_MouseMoveEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // The MouseMove field is set alone, keeping the match in remove_MouseMove specific
                // to this event.
                pSinkHelper.m_MouseMoveDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// step includes helpers for every event, so removing a MouseMove handler while Click
        /// handlers remain keeps the connection point.
        /// </summary>
        public void remove_MouseMove(__WaveletReader_MouseMoveEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_MouseMoveDelegate != null)
                                        && helper.m_MouseMoveDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // Only the case with no helpers left reaches this release.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a MouseUp handler through the shared connection point, created by Init on
        /// first use.
        /// </summary>
        public void add_MouseUp(__WaveletReader_MouseUpEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // The delegate is stored on a helper that is already advised, and the append below
                // makes it visible to the remove methods.
                pSinkHelper.m_MouseUpDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first MouseUp helper with an equal delegate and unadvises its cookie.
        /// </summary>
        public void remove_MouseUp(__WaveletReader_MouseUpEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_MouseUpDelegate != null)
                                        && helper.m_MouseUpDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // Example: the list held only this MouseUp helper, so step was 1
                                // and the connection point is released here.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an UpLoadDataBlk handler; repeated adds of the same handler are not merged
        /// and each gets its own helper.
        /// </summary>
        public void add_UpLoadDataBlk(__WaveletReader_UpLoadDataBlkEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // Only the UpLoadDataBlk field is set; the cookie above is unique to this advise
                // call.
                pSinkHelper.m_UpLoadDataBlkDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// One call removes at most one helper, found by delegate equality on the UpLoadDataBlk
        /// field.
        /// </summary>
        public void remove_UpLoadDataBlk(__WaveletReader_UpLoadDataBlkEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_UpLoadDataBlkDelegate != null)
                                        && helper.m_UpLoadDataBlkDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // Released only when no helper of any event remains; the list is
                                // then nulled as well.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a WaveletInfo handler, advising a new helper and adding it to the shared
        /// list.
        /// </summary>
        public void add_WaveletInfo(__WaveletReader_WaveletInfoEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // The WaveletInfo field is set, so remove_WaveletInfo can find the helper;
                // remove_DNWaveletInfo and remove_DNWaveletInfoex compare other fields.
                pSinkHelper.m_WaveletInfoDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Removes one WaveletInfo registration; the other events that have similar names keep
        /// their helpers.
        /// </summary>
        public void remove_WaveletInfo(__WaveletReader_WaveletInfoEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_WaveletInfoDelegate != null)
                                        && helper.m_WaveletInfoDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // Example: step 1, one WaveletInfo helper; after RemoveAt and
                                // Unadvise the connection point is released and both fields become
                                // null.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a DNWaveletInfo handler; Init runs first if the provider holds no connection
        /// point.
        /// </summary>
        public void add_DNWaveletInfo(__WaveletReader_DNWaveletInfoEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // Only the DNWaveletInfo field is filled, which separates this helper from the
                // WaveletInfo and DNWaveletInfoex ones.
                pSinkHelper.m_DNWaveletInfoDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Finds the first DNWaveletInfo helper with an equal delegate; a miss leaves the list and
        /// connection point as they were.
        /// </summary>
        public void remove_DNWaveletInfo(__WaveletReader_DNWaveletInfoEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_DNWaveletInfoDelegate != null)
                                        && helper.m_DNWaveletInfoDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    // Helpers of other events are still listed, so the shared
                                    // connection point is kept.
                                    break;
                                }

                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an MVDate handler by advising a new helper; the lock holds off concurrent
        /// adds and removes.
        /// </summary>
        public void add_MVDate(__WaveletReader_MVDateEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // The delegate is stored next to the cookie so that both can be found again by
                // remove_MVDate.
                pSinkHelper.m_MVDateDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Removes the earliest MVDate helper whose delegate equals the handler.
        /// </summary>
        public void remove_MVDate(__WaveletReader_MVDateEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_MVDateDelegate != null)
                                        && helper.m_MVDateDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // Runs only when this MVDate helper was the final entry; the
                                // provider then holds no COM connection point.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a RecordingStopped handler with its own helper and cookie on the shared
        /// connection point.
        /// </summary>
        public void add_RecordingStopped(__WaveletReader_RecordingStoppedEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // Only the RecordingStopped field is assigned; remove_RecordingStopped60D compares
                // a different field and will not match this helper.
                pSinkHelper.m_RecordingStoppedDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Removes one RecordingStopped registration and disconnects it; other registrations of the
        /// same handler remain.
        /// </summary>
        public void remove_RecordingStopped(__WaveletReader_RecordingStoppedEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_RecordingStoppedDelegate != null)
                                        && helper.m_RecordingStoppedDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // The release path runs when step was 1, so no other subscription
                                // depends on the connection point.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a Recorded60DBlock handler; Init is needed only for the first subscription or
        /// the first after a full release.
        /// </summary>
        public void add_Recorded60DBlock(__WaveletReader_Recorded60DBlockEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // This event's field is filled on a helper that Advise has already registered.
                pSinkHelper.m_Recorded60DBlockDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Matches on the Recorded60DBlock field; if the handler is not found, nothing is
        /// unadvised.
        /// </summary>
        public void remove_Recorded60DBlock(__WaveletReader_Recorded60DBlockEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_Recorded60DBlockDelegate != null)
                                        && helper.m_Recorded60DBlockDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    // Example: step 2 with a StatusInfo helper also listed; after
                                    // this removal StatusInfo stays advised and the method
                                    // returns.
                                    break;
                                }

                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a RecordingStopped60D handler through the provider's one connection point.
        /// </summary>
        public void add_RecordingStopped60D(__WaveletReader_RecordingStopped60DEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // The RecordingStopped60D field is set alone, keeping this helper apart from the
                // RecordingStopped ones.
                pSinkHelper.m_RecordingStopped60DDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first RecordingStopped60D helper with an equal delegate, then keeps or
        /// releases the connection point depending on step.
        /// </summary>
        public void remove_RecordingStopped60D(__WaveletReader_RecordingStopped60DEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_RecordingStopped60DDelegate != null)
                                        && helper.m_RecordingStopped60DDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // Releasing here and nulling both fields means the next add of any
                                // event looks the connection point up again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a RecordingError handler; an exception from Advise leaves the list without a
        /// new entry.
        /// </summary>
        public void add_RecordingError(__WaveletReader_RecordingErrorEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // Only the RecordingError field is set; the cookie above belongs to this advise
                // call alone.
                pSinkHelper.m_RecordingErrorDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Scans for a RecordingError helper equal to the handler and removes only the first one
        /// found.
        /// </summary>
        public void remove_RecordingError(__WaveletReader_RecordingErrorEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_RecordingErrorDelegate != null)
                                        && helper.m_RecordingErrorDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    // Helpers remain, so the connection point stays and the method
                                    // ends.
                                    break;
                                }

                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a StatusInfo handler with a new helper; adding the same handler again creates
        /// another connection.
        /// </summary>
        public void add_StatusInfo(__WaveletReader_StatusInfoEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // The StatusInfo field marks which event this helper was added for, as far as the
                // remove methods can tell.
                pSinkHelper.m_StatusInfoDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// A null list at entry means every subscription was already removed, so this returns
        /// immediately.
        /// </summary>
        public void remove_StatusInfo(__WaveletReader_StatusInfoEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_StatusInfoDelegate != null)
                                        && helper.m_StatusInfoDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // Example: the StatusInfo helper was the only entry, step 1, so
                                // the COM connection point is released and set to null.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a DNStatusInfo handler; the connection point is shared with StatusInfo and
        /// every other event.
        /// </summary>
        public void add_DNStatusInfo(__WaveletReader_DNStatusInfoEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // Only the DNStatusInfo field is set, so remove_StatusInfo does not match this
                // helper.
                pSinkHelper.m_DNStatusInfoDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Removes one DNStatusInfo registration by delegate equality and unadvises its cookie.
        /// </summary>
        public void remove_DNStatusInfo(__WaveletReader_DNStatusInfoEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_DNStatusInfoDelegate != null)
                                        && helper.m_DNStatusInfoDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    // Another helper still listed keeps the connection point
                                    // alive; the method ends after the single removal.
                                    break;
                                }

                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a GenericError handler; the list and connection point are created on demand
        /// under the lock.
        /// </summary>
        public void add_GenericError(__WaveletReader_GenericErrorEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // The GenericError field alone is set on this helper, the field
                // remove_GenericError compares.
                pSinkHelper.m_GenericErrorDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first GenericError helper whose delegate equals the handler; unmatched
        /// handlers are ignored.
        /// </summary>
        public void remove_GenericError(__WaveletReader_GenericErrorEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_GenericErrorDelegate != null)
                                        && helper.m_GenericErrorDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // When the last helper goes, the COM reference is released here,
                                // before both fields are nulled.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a DiskDiagnosticsInfo handler by advising a new helper and storing it with
        /// its cookie.
        /// </summary>
        public void add_DiskDiagnosticsInfo(__WaveletReader_DiskDiagnosticsInfoEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                __WaveletReader_SinkHelper pSinkHelper = new __WaveletReader_SinkHelper();
                int _CookieTemp = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out _CookieTemp);
                pSinkHelper.m_dwCookie = _CookieTemp;
                // Only the DiskDiagnosticsInfo field is set; the cookie stored above ties this
                // helper to its advise connection.
                pSinkHelper.m_DiskDiagnosticsInfoDelegate = eventHandler;

                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Removes one DiskDiagnosticsInfo registration, then keeps the connection point if step
        /// shows other helpers were listed.
        /// </summary>
        public void remove_DiskDiagnosticsInfo(__WaveletReader_DiskDiagnosticsInfoEventHandler eventHandler)
        {

            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int step = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < step))
                    {
                        do
                        {
                            __WaveletReader_SinkHelper helper = ((__WaveletReader_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_DiskDiagnosticsInfoDelegate != null)
                                        && helper.m_DiskDiagnosticsInfoDelegate.Equals(eventHandler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((step > 1))
                                {
                                    break;
                                }

                                // Example: step 1 means this was the final subscription, so the
                                // connection point is released and the provider resets for a later
                                // Init.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < step));
                    }
                }
            }
        }

        /// <summary>
        /// Cleanup releases the event sinks and the connection point.
        /// </summary>
        public void Dispose()
        {
            // Cleanup is delegated to ReleaseEventSinks and runs before SuppressFinalize, so an
            // exception from it leaves finalization still scheduled.
            this.ReleaseEventSinks();
            // Tells the runtime not to finalize this instance, since Dispose has already done the
            // cleanup.
            GC.SuppressFinalize(this);
        }
    }
}
