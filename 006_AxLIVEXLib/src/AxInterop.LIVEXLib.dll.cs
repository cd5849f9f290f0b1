/*
 * Declares part of the AxLiveX class, a Windows Forms AxHost wrapper, as 24 public events whose
 * add and remove accessors keep each event's subscribers in one delegate field of the class. Every
 * accessor runs the same lock-free update. It reads the field, builds a larger or smaller delegate
 * with Delegate.Combine or Delegate.Remove, and stores it with Interlocked.CompareExchange only if
 * the field still holds the value that was read. If another thread changed the field in between,
 * the loop retries from the newer value, so concurrent subscriptions and unsubscriptions are all
 * kept. Each event touches only its own field, and the accessors need no particular call order.
 */
namespace AxLIVEXLib
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class AxLiveX : AxHost
    {
        /// <summary>
        /// ScheduleActiveChange keeps its handlers in au. Add and remove must both name that same
        /// field, or handlers would be added to one list and removed from another.
        /// </summary>
        public event _DLiveXEvents_ScheduleActiveChangeEventHandler ScheduleActiveChange
        {
            // Adding works on an immutable snapshot. Delegate.Combine never changes the delegate
            // it reads, so any code already holding the old list still sees exactly the handlers
            // it had.
            add
            {
                // The first read seeds the loop. Later passes reuse the value that CompareExchange
                // returned instead of reading au again.
                _DLiveXEvents_ScheduleActiveChangeEventHandler copyTo = this.au;
                // The loop ends only when a swap succeeds. Each failed pass means another thread
                // wrote au between the read and the swap, and the next pass starts from that newer
                // value.
                while (true)
                {
                    // objB keeps the value this pass started from. copyTo is overwritten by the
                    // swap's return value, and the check below needs both.
                    _DLiveXEvents_ScheduleActiveChangeEventHandler objB = copyTo;
                    // Example: with au null, adding A gives Combine(null, A), which returns A
                    // itself. With au holding A, adding B gives a new two-entry list, A then B,
                    // invoked in that order.
                    _DLiveXEvents_ScheduleActiveChangeEventHandler handler3 = (_DLiveXEvents_ScheduleActiveChangeEventHandler)Delegate.Combine(objB, value);
                    // CompareExchange writes handler3 into au only if au still references objB,
                    // and it returns whatever au held just before the call. As an Interlocked
                    // operation it is also a full memory fence, so the stored list is visible to
                    // other threads.
                    copyTo = Interlocked.CompareExchange(ref this.au, handler3, objB);
                    // Equal references mean the swap took place. ReferenceEquals is used rather
                    // than ==, because == on delegates compares invocation lists by value and
                    // could report success for a different list object that merely holds the same
                    // handlers.
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            // Removal mirrors adding: Delegate.Remove builds the shorter list and the same swap
            // publishes it.
            remove
            {
                _DLiveXEvents_ScheduleActiveChangeEventHandler copyTo = this.au;
                while (true)
                {
                    _DLiveXEvents_ScheduleActiveChangeEventHandler objB = copyTo;
                    // Delegate.Remove drops only the last matching occurrence. If A was added
                    // twice, one remove leaves A once. Removing the only handler gives null, and
                    // removing one that is absent returns objB unchanged.
                    _DLiveXEvents_ScheduleActiveChangeEventHandler handler3 = (_DLiveXEvents_ScheduleActiveChangeEventHandler)Delegate.Remove(objB, value);
                    // When Remove returned objB unchanged, the swap writes the same reference
                    // back, succeeds, and the accessor returns on the first pass.
                    copyTo = Interlocked.CompareExchange(ref this.au, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// CamMotionStatus has its own field, av. Subscribing here never contends with swaps on the
        /// other events, only with other callers of these two accessors.
        /// </summary>
        public event _DLiveXEvents_CamMotionStatusEventHandler CamMotionStatus
        {
            add
            {
                // Race trace: thread 1 reads av as A and builds A+B, while thread 2 stores A+C.
                // Thread 1's swap returns A+C and fails the check. Its next pass builds A+C+B, so
                // neither handler is lost.
                _DLiveXEvents_CamMotionStatusEventHandler copyTo = this.av;
                while (true)
                {
                    _DLiveXEvents_CamMotionStatusEventHandler objB = copyTo;
                    // A null value leaves the list as it was. Combine(objB, null) returns objB,
                    // the swap writes the same reference, and the accessor returns at once.
                    _DLiveXEvents_CamMotionStatusEventHandler handler3 = (_DLiveXEvents_CamMotionStatusEventHandler)Delegate.Combine(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.av, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            // Remove matches by delegate equality, not identity. A newly created delegate over the
            // same target object and method removes an earlier subscription.
            remove
            {
                _DLiveXEvents_CamMotionStatusEventHandler copyTo = this.av;
                while (true)
                {
                    _DLiveXEvents_CamMotionStatusEventHandler objB = copyTo;
                    // With av null (no subscribers), Remove returns null. The swap stores null
                    // over null and the call returns without error.
                    _DLiveXEvents_CamMotionStatusEventHandler handler3 = (_DLiveXEvents_CamMotionStatusEventHandler)Delegate.Remove(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.av, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// v82CamMonitor follows the same scheme on ba. The only exit from either loop is the
        /// return after a successful swap, so there is no retry limit; the loop keeps going while
        /// other threads keep winning.
        /// </summary>
        public event _DLiveXEvents_v82CamMonitorEventHandler v82CamMonitor
        {
            add
            {
                _DLiveXEvents_v82CamMonitorEventHandler copyTo = this.ba;
                while (true)
                {
                    _DLiveXEvents_v82CamMonitorEventHandler objB = copyTo;
                    _DLiveXEvents_v82CamMonitorEventHandler handler3 = (_DLiveXEvents_v82CamMonitorEventHandler)Delegate.Combine(objB, value);
                    // A stale first read of ba is harmless. The swap fails, and the current value
                    // it returns drives the next pass.
                    copyTo = Interlocked.CompareExchange(ref this.ba, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_v82CamMonitorEventHandler copyTo = this.ba;
                while (true)
                {
                    _DLiveXEvents_v82CamMonitorEventHandler objB = copyTo;
                    // Each failed pass discards the delegate Remove just built. Only a list
                    // derived from the field's current contents is ever stored in ba.
                    _DLiveXEvents_v82CamMonitorEventHandler handler3 = (_DLiveXEvents_v82CamMonitorEventHandler)Delegate.Remove(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.ba, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// v82CurrentImageSize uses bk. None of these accessors reports whether anything changed,
        /// so a caller cannot tell an effective remove from one that found nothing.
        /// </summary>
        public event _DLiveXEvents_v82CurrentImageSizeEventHandler v82CurrentImageSize
        {
            add
            {
                _DLiveXEvents_v82CurrentImageSizeEventHandler copyTo = this.bk;
                while (true)
                {
                    _DLiveXEvents_v82CurrentImageSizeEventHandler objB = copyTo;
                    // The cast back from Delegate cannot fail. Combine receives two delegates of
                    // this same handler type, or null, and returns one of that type or null.
                    _DLiveXEvents_v82CurrentImageSizeEventHandler handler3 = (_DLiveXEvents_v82CurrentImageSizeEventHandler)Delegate.Combine(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bk, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_v82CurrentImageSizeEventHandler copyTo = this.bk;
                while (true)
                {
                    _DLiveXEvents_v82CurrentImageSizeEventHandler objB = copyTo;
                    // If value is the whole current list of bk, for example A+B removed from A+B,
                    // the result is null and the event has no subscribers left.
                    _DLiveXEvents_v82CurrentImageSizeEventHandler handler3 = (_DLiveXEvents_v82CurrentImageSizeEventHandler)Delegate.Remove(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bk, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// v82ExtraEvent is backed by bc. When two threads add at once, both handlers end up in the
        /// list, in the order their swaps succeed.
        /// </summary>
        public event _DLiveXEvents_v82ExtraEventEventHandler v82ExtraEvent
        {
            add
            {
                _DLiveXEvents_v82ExtraEventEventHandler copyTo = this.bc;
                while (true)
                {
                    _DLiveXEvents_v82ExtraEventEventHandler objB = copyTo;
                    _DLiveXEvents_v82ExtraEventEventHandler handler3 = (_DLiveXEvents_v82ExtraEventEventHandler)Delegate.Combine(objB, value);
                    // Only a finished delegate is ever written. A thread stopped midway through
                    // this loop leaves bc holding either its old list or its new one, never a
                    // partial one.
                    copyTo = Interlocked.CompareExchange(ref this.bc, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_v82ExtraEventEventHandler copyTo = this.bc;
                while (true)
                {
                    _DLiveXEvents_v82ExtraEventEventHandler objB = copyTo;
                    _DLiveXEvents_v82ExtraEventEventHandler handler3 = (_DLiveXEvents_v82ExtraEventEventHandler)Delegate.Remove(objB, value);
                    // If a remove and an add race on bc, whichever swap lands second rebuilds from
                    // the first one's result, so the final list reflects both calls.
                    copyTo = Interlocked.CompareExchange(ref this.bc, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        public event _DLiveXEvents_v82GUIWindowSizeUpdateEventHandler v82GUIWindowSizeUpdate
        {
            add
            {
                _DLiveXEvents_v82GUIWindowSizeUpdateEventHandler copyTo = this.bb;
                while (true)
                {
                    _DLiveXEvents_v82GUIWindowSizeUpdateEventHandler objB = copyTo;
                    // Each pass allocates one new combined list. A failed pass's list is simply
                    // dropped, so heavy contention costs extra allocations but never correctness.
                    _DLiveXEvents_v82GUIWindowSizeUpdateEventHandler handler3 = (_DLiveXEvents_v82GUIWindowSizeUpdateEventHandler)Delegate.Combine(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bb, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_v82GUIWindowSizeUpdateEventHandler copyTo = this.bb;
                while (true)
                {
                    _DLiveXEvents_v82GUIWindowSizeUpdateEventHandler objB = copyTo;
                    // Example: with bb holding A+B+A, removing A gives A+B, because the search for
                    // a match starts from the end of the invocation list.
                    _DLiveXEvents_v82GUIWindowSizeUpdateEventHandler handler3 = (_DLiveXEvents_v82GUIWindowSizeUpdateEventHandler)Delegate.Remove(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bb, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// v82ImgDefogStatus, like every event here, uses no lock object. Its accessors can be
        /// called from any thread without waiting on a thread that is changing another event.
        /// </summary>
        public event _DLiveXEvents_v82ImgDefogStatusEventHandler v82ImgDefogStatus
        {
            add
            {
                _DLiveXEvents_v82ImgDefogStatusEventHandler copyTo = this.bd;
                while (true)
                {
                    _DLiveXEvents_v82ImgDefogStatusEventHandler objB = copyTo;
                    _DLiveXEvents_v82ImgDefogStatusEventHandler handler3 = (_DLiveXEvents_v82ImgDefogStatusEventHandler)Delegate.Combine(objB, value);
                    // If Combine throws, nothing has been written to bd yet, so the event keeps
                    // the handlers it had before the call.
                    copyTo = Interlocked.CompareExchange(ref this.bd, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_v82ImgDefogStatusEventHandler copyTo = this.bd;
                while (true)
                {
                    _DLiveXEvents_v82ImgDefogStatusEventHandler objB = copyTo;
                    _DLiveXEvents_v82ImgDefogStatusEventHandler handler3 = (_DLiveXEvents_v82ImgDefogStatusEventHandler)Delegate.Remove(objB, value);
                    // A successful swap that stores null returns bd to its state before any
                    // subscription. The next add starts again from Combine(null, value).
                    copyTo = Interlocked.CompareExchange(ref this.bd, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        public event _DLiveXEvents_v82ImgStabilizerStatusEventHandler v82ImgStabilizerStatus
        {
            add
            {
                _DLiveXEvents_v82ImgStabilizerStatusEventHandler copyTo = this.be;
                while (true)
                {
                    _DLiveXEvents_v82ImgStabilizerStatusEventHandler objB = copyTo;
                    // Combine appends rather than merges. Adding a handler that is already in be
                    // gives it a second entry, so it runs twice per invocation until it is removed
                    // twice.
                    _DLiveXEvents_v82ImgStabilizerStatusEventHandler handler3 = (_DLiveXEvents_v82ImgStabilizerStatusEventHandler)Delegate.Combine(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.be, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_v82ImgStabilizerStatusEventHandler copyTo = this.be;
                while (true)
                {
                    _DLiveXEvents_v82ImgStabilizerStatusEventHandler objB = copyTo;
                    // A multicast value matches only as a contiguous block. Removing A+C from
                    // A+B+C finds no match and returns the list unchanged.
                    _DLiveXEvents_v82ImgStabilizerStatusEventHandler handler3 = (_DLiveXEvents_v82ImgStabilizerStatusEventHandler)Delegate.Remove(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.be, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// ChangeVideoCodecStatus keeps its subscribers in bf. The read, build, swap and check
        /// steps must stay in this order, because building from anything but the compared value, or
        /// skipping the check, could drop another thread's change.
        /// </summary>
        public event _DLiveXEvents_ChangeVideoCodecStatusEventHandler ChangeVideoCodecStatus
        {
            add
            {
                _DLiveXEvents_ChangeVideoCodecStatusEventHandler copyTo = this.bf;
                while (true)
                {
                    _DLiveXEvents_ChangeVideoCodecStatusEventHandler objB = copyTo;
                    // Adding a multicast value appends all of its entries: with bf holding A,
                    // adding B+C gives A+B+C.
                    _DLiveXEvents_ChangeVideoCodecStatusEventHandler handler3 = (_DLiveXEvents_ChangeVideoCodecStatusEventHandler)Delegate.Combine(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bf, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_ChangeVideoCodecStatusEventHandler copyTo = this.bf;
                while (true)
                {
                    _DLiveXEvents_ChangeVideoCodecStatusEventHandler objB = copyTo;
                    // Removing from the middle keeps the order of the rest: taking B out of A+B+C
                    // leaves A+C.
                    _DLiveXEvents_ChangeVideoCodecStatusEventHandler handler3 = (_DLiveXEvents_ChangeVideoCodecStatusEventHandler)Delegate.Remove(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bf, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// ChangeVideoResolutionStatus stores its list in bg.
        /// </summary>
        public event _DLiveXEvents_ChangeVideoResolutionStatusEventHandler ChangeVideoResolutionStatus
        {
            add
            {
                _DLiveXEvents_ChangeVideoResolutionStatusEventHandler copyTo = this.bg;
                while (true)
                {
                    _DLiveXEvents_ChangeVideoResolutionStatusEventHandler objB = copyTo;
                    _DLiveXEvents_ChangeVideoResolutionStatusEventHandler handler3 = (_DLiveXEvents_ChangeVideoResolutionStatusEventHandler)Delegate.Combine(objB, value);
                    // Worked case: three threads add to bg at once. One swap wins on the first
                    // pass and the other two retry. One of those wins on the second pass, and the
                    // last succeeds by its third pass unless new writers arrive.
                    copyTo = Interlocked.CompareExchange(ref this.bg, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_ChangeVideoResolutionStatusEventHandler copyTo = this.bg;
                while (true)
                {
                    _DLiveXEvents_ChangeVideoResolutionStatusEventHandler objB = copyTo;
                    _DLiveXEvents_ChangeVideoResolutionStatusEventHandler handler3 = (_DLiveXEvents_ChangeVideoResolutionStatusEventHandler)Delegate.Remove(objB, value);
                    // With bg holding A+B, removing A returns B as a plain single delegate. Later
                    // adds and removes treat it like any other value.
                    copyTo = Interlocked.CompareExchange(ref this.bg, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// GPSData keeps its list in bh. The accessors never check value or the field for null,
        /// because Combine and Remove both accept null on either side.
        /// </summary>
        public event _DLiveXEvents_GPSDataEventHandler GPSData
        {
            add
            {
                _DLiveXEvents_GPSDataEventHandler copyTo = this.bh;
                while (true)
                {
                    _DLiveXEvents_GPSDataEventHandler objB = copyTo;
                    // With bh empty and a null value, Combine returns null and the swap stores
                    // null over null, so the event stays empty.
                    _DLiveXEvents_GPSDataEventHandler handler3 = (_DLiveXEvents_GPSDataEventHandler)Delegate.Combine(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bh, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_GPSDataEventHandler copyTo = this.bh;
                while (true)
                {
                    _DLiveXEvents_GPSDataEventHandler objB = copyTo;
                    _DLiveXEvents_GPSDataEventHandler handler3 = (_DLiveXEvents_GPSDataEventHandler)Delegate.Remove(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bh, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// GPSConvertData uses bi. With only one thread touching bi, the field cannot change
        /// between the read and the swap, so every call succeeds on its first pass.
        /// </summary>
        public event _DLiveXEvents_GPSConvertDataEventHandler GPSConvertData
        {
            add
            {
                _DLiveXEvents_GPSConvertDataEventHandler copyTo = this.bi;
                while (true)
                {
                    _DLiveXEvents_GPSConvertDataEventHandler objB = copyTo;
                    _DLiveXEvents_GPSConvertDataEventHandler handler3 = (_DLiveXEvents_GPSConvertDataEventHandler)Delegate.Combine(objB, value);
                    // After a successful swap the method returns at once and never rereads bi. A
                    // change another thread makes later is not seen by this call.
                    copyTo = Interlocked.CompareExchange(ref this.bi, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_GPSConvertDataEventHandler copyTo = this.bi;
                while (true)
                {
                    _DLiveXEvents_GPSConvertDataEventHandler objB = copyTo;
                    _DLiveXEvents_GPSConvertDataEventHandler handler3 = (_DLiveXEvents_GPSConvertDataEventHandler)Delegate.Remove(objB, value);
                    // Removing and then re-adding a handler moves it to the end. With bi holding
                    // A+B, removing A and adding it again gives B+A.
                    copyTo = Interlocked.CompareExchange(ref this.bi, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// WeigandData uses bj. Nothing in these loops blocks, so a UI thread subscribing here
        /// never waits on another thread, only repeats a pass if it lost a swap.
        /// </summary>
        public event _DLiveXEvents_WeigandDataEventHandler WeigandData
        {
            add
            {
                _DLiveXEvents_WeigandDataEventHandler copyTo = this.bj;
                while (true)
                {
                    _DLiveXEvents_WeigandDataEventHandler objB = copyTo;
                    _DLiveXEvents_WeigandDataEventHandler handler3 = (_DLiveXEvents_WeigandDataEventHandler)Delegate.Combine(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bj, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_WeigandDataEventHandler copyTo = this.bj;
                while (true)
                {
                    _DLiveXEvents_WeigandDataEventHandler objB = copyTo;
                    // Removing a multicast value takes its last matching block: removing A+B from
                    // A+B+A+B leaves A+B.
                    _DLiveXEvents_WeigandDataEventHandler handler3 = (_DLiveXEvents_WeigandDataEventHandler)Delegate.Remove(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bj, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        public event _DLiveXEvents_v82SVRCfgChangedEventHandler v82SVRCfgChanged
        {
            add
            {
                _DLiveXEvents_v82SVRCfgChangedEventHandler copyTo = this.bl;
                while (true)
                {
                    _DLiveXEvents_v82SVRCfgChangedEventHandler objB = copyTo;
                    _DLiveXEvents_v82SVRCfgChangedEventHandler handler3 = (_DLiveXEvents_v82SVRCfgChangedEventHandler)Delegate.Combine(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bl, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_v82SVRCfgChangedEventHandler copyTo = this.bl;
                while (true)
                {
                    // Matching compares target object and method. A delegate over the same method
                    // but a different target object removes nothing from bl.
                    _DLiveXEvents_v82SVRCfgChangedEventHandler objB = copyTo;
                    _DLiveXEvents_v82SVRCfgChangedEventHandler handler3 = (_DLiveXEvents_v82SVRCfgChangedEventHandler)Delegate.Remove(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bl, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// OpenGoogleMap uses bm. Combine builds a whole new list on each add, so the work per add
        /// grows with the number of subscribers already in bm.
        /// </summary>
        public event _DLiveXEvents_OpenGoogleMapEventHandler OpenGoogleMap
        {
            add
            {
                _DLiveXEvents_OpenGoogleMapEventHandler copyTo = this.bm;
                while (true)
                {
                    _DLiveXEvents_OpenGoogleMapEventHandler objB = copyTo;
                    _DLiveXEvents_OpenGoogleMapEventHandler handler3 = (_DLiveXEvents_OpenGoogleMapEventHandler)Delegate.Combine(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bm, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_OpenGoogleMapEventHandler copyTo = this.bm;
                while (true)
                {
                    _DLiveXEvents_OpenGoogleMapEventHandler objB = copyTo;
                    // A remove that finds its handler likewise builds a new list one entry shorter
                    // than bm's current one.
                    _DLiveXEvents_OpenGoogleMapEventHandler handler3 = (_DLiveXEvents_OpenGoogleMapEventHandler)Delegate.Remove(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bm, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// GPSData2 uses bn. A handler subscribed both here and to another event has an entry in
        /// each field, and removing it here leaves the other subscription in place.
        /// </summary>
        public event _DLiveXEvents_GPSData2EventHandler GPSData2
        {
            add
            {
                _DLiveXEvents_GPSData2EventHandler copyTo = this.bn;
                while (true)
                {
                    _DLiveXEvents_GPSData2EventHandler objB = copyTo;
                    _DLiveXEvents_GPSData2EventHandler handler3 = (_DLiveXEvents_GPSData2EventHandler)Delegate.Combine(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bn, handler3, objB);
                    // When bn was null and stayed null up to the swap, copyTo and objB are both
                    // null and ReferenceEquals(null, null) is true, so the first add to an empty
                    // event exits correctly.
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_GPSData2EventHandler copyTo = this.bn;
                while (true)
                {
                    _DLiveXEvents_GPSData2EventHandler objB = copyTo;
                    _DLiveXEvents_GPSData2EventHandler handler3 = (_DLiveXEvents_GPSData2EventHandler)Delegate.Remove(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bn, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Race trace on bo: if one thread removes A while another is adding A, and the remove's
        /// swap lands first, Remove finds no A and changes nothing; the add then stores A and A
        /// stays subscribed. Order of completion decides the result, not order of calling.
        /// </summary>
        public event _DLiveXEvents_v82IntruderEventHandler v82Intruder
        {
            add
            {
                _DLiveXEvents_v82IntruderEventHandler copyTo = this.bo;
                while (true)
                {
                    _DLiveXEvents_v82IntruderEventHandler objB = copyTo;
                    _DLiveXEvents_v82IntruderEventHandler handler3 = (_DLiveXEvents_v82IntruderEventHandler)Delegate.Combine(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bo, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_v82IntruderEventHandler copyTo = this.bo;
                while (true)
                {
                    _DLiveXEvents_v82IntruderEventHandler objB = copyTo;
                    _DLiveXEvents_v82IntruderEventHandler handler3 = (_DLiveXEvents_v82IntruderEventHandler)Delegate.Remove(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bo, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        public event _DLiveXEvents_v82ObjectLostEventHandler v82ObjectLost
        {
            add
            {
                _DLiveXEvents_v82ObjectLostEventHandler copyTo = this.bp;
                while (true)
                {
                    _DLiveXEvents_v82ObjectLostEventHandler objB = copyTo;
                    _DLiveXEvents_v82ObjectLostEventHandler handler3 = (_DLiveXEvents_v82ObjectLostEventHandler)Delegate.Combine(objB, value);
                    // The generic CompareExchange overload works on any reference type, so the
                    // typed delegate is swapped in bp without casting through object.
                    copyTo = Interlocked.CompareExchange(ref this.bp, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_v82ObjectLostEventHandler copyTo = this.bp;
                while (true)
                {
                    _DLiveXEvents_v82ObjectLostEventHandler objB = copyTo;
                    _DLiveXEvents_v82ObjectLostEventHandler handler3 = (_DLiveXEvents_v82ObjectLostEventHandler)Delegate.Remove(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bp, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        public event _DLiveXEvents_v82SuspiciousEventHandler v82Suspicious
        {
            add
            {
                // Nothing here rejects duplicates. If two threads subscribe the same handler to
                // v82Suspicious at once, bq ends up with two entries, one per successful swap.
                _DLiveXEvents_v82SuspiciousEventHandler copyTo = this.bq;
                while (true)
                {
                    _DLiveXEvents_v82SuspiciousEventHandler objB = copyTo;
                    _DLiveXEvents_v82SuspiciousEventHandler handler3 = (_DLiveXEvents_v82SuspiciousEventHandler)Delegate.Combine(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bq, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_v82SuspiciousEventHandler copyTo = this.bq;
                while (true)
                {
                    _DLiveXEvents_v82SuspiciousEventHandler objB = copyTo;
                    _DLiveXEvents_v82SuspiciousEventHandler handler3 = (_DLiveXEvents_v82SuspiciousEventHandler)Delegate.Remove(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.bq, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        public event _DLiveXEvents_V82InPinDisableUpdateEventHandler V82InPinDisableUpdate
        {
            add
            {
                _DLiveXEvents_V82InPinDisableUpdateEventHandler copyTo = this.ay;
                while (true)
                {
                    _DLiveXEvents_V82InPinDisableUpdateEventHandler objB = copyTo;
                    _DLiveXEvents_V82InPinDisableUpdateEventHandler handler3 = (_DLiveXEvents_V82InPinDisableUpdateEventHandler)Delegate.Combine(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.ay, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_V82InPinDisableUpdateEventHandler copyTo = this.ay;
                while (true)
                {
                    _DLiveXEvents_V82InPinDisableUpdateEventHandler objB = copyTo;
                    // A null value on remove changes nothing: Remove(objB, null) returns objB, and
                    // the swap on ay succeeds at once.
                    _DLiveXEvents_V82InPinDisableUpdateEventHandler handler3 = (_DLiveXEvents_V82InPinDisableUpdateEventHandler)Delegate.Remove(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.ay, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        public event _DLiveXEvents_v82InPinStatusUpdateEventHandler v82InPinStatusUpdate
        {
            add
            {
                _DLiveXEvents_v82InPinStatusUpdateEventHandler copyTo = this.ax;
                while (true)
                {
                    _DLiveXEvents_v82InPinStatusUpdateEventHandler objB = copyTo;
                    // Combine only builds a value. The field ax changes solely through the
                    // CompareExchange on the next line, the one write in each pass.
                    _DLiveXEvents_v82InPinStatusUpdateEventHandler handler3 = (_DLiveXEvents_v82InPinStatusUpdateEventHandler)Delegate.Combine(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.ax, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_v82InPinStatusUpdateEventHandler copyTo = this.ax;
                while (true)
                {
                    _DLiveXEvents_v82InPinStatusUpdateEventHandler objB = copyTo;
                    _DLiveXEvents_v82InPinStatusUpdateEventHandler handler3 = (_DLiveXEvents_v82InPinStatusUpdateEventHandler)Delegate.Remove(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.ax, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        public event _DLiveXEvents_v82OutPinStatusUpdateEventHandler v82OutPinStatusUpdate
        {
            add
            {
                _DLiveXEvents_v82OutPinStatusUpdateEventHandler copyTo = this.aw;
                while (true)
                {
                    _DLiveXEvents_v82OutPinStatusUpdateEventHandler objB = copyTo;
                    _DLiveXEvents_v82OutPinStatusUpdateEventHandler handler3 = (_DLiveXEvents_v82OutPinStatusUpdateEventHandler)Delegate.Combine(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.aw, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_v82OutPinStatusUpdateEventHandler copyTo = this.aw;
                while (true)
                {
                    _DLiveXEvents_v82OutPinStatusUpdateEventHandler objB = copyTo;
                    // After a single add, unsubscribing the same handler twice removes it on the
                    // first call; the second call leaves aw as it is.
                    _DLiveXEvents_v82OutPinStatusUpdateEventHandler handler3 = (_DLiveXEvents_v82OutPinStatusUpdateEventHandler)Delegate.Remove(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.aw, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        public event _DLiveXEvents_V82OutPinDisableUpdateEventHandler V82OutPinDisableUpdate
        {
            add
            {
                _DLiveXEvents_V82OutPinDisableUpdateEventHandler copyTo = this.az;
                while (true)
                {
                    _DLiveXEvents_V82OutPinDisableUpdateEventHandler objB = copyTo;
                    // Adding a handler and then removing it on the same thread restores az's
                    // entries in the same order, though possibly as a different delegate object.
                    _DLiveXEvents_V82OutPinDisableUpdateEventHandler handler3 = (_DLiveXEvents_V82OutPinDisableUpdateEventHandler)Delegate.Combine(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.az, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_V82OutPinDisableUpdateEventHandler copyTo = this.az;
                while (true)
                {
                    _DLiveXEvents_V82OutPinDisableUpdateEventHandler objB = copyTo;
                    _DLiveXEvents_V82OutPinDisableUpdateEventHandler handler3 = (_DLiveXEvents_V82OutPinDisableUpdateEventHandler)Delegate.Remove(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.az, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }

        public event _DLiveXEvents_GPSDataStoreInDeviceEventHandler GPSDataStoreInDevice
        {
            add
            {
                _DLiveXEvents_GPSDataStoreInDeviceEventHandler copyTo = this.br;
                while (true)
                {
                    _DLiveXEvents_GPSDataStoreInDeviceEventHandler objB = copyTo;
                    // Each failed pass means at least one other write landed on br in between. The
                    // retries of one call are therefore bounded by the number of swaps other
                    // threads complete during it.
                    _DLiveXEvents_GPSDataStoreInDeviceEventHandler handler3 = (_DLiveXEvents_GPSDataStoreInDeviceEventHandler)Delegate.Combine(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.br, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                _DLiveXEvents_GPSDataStoreInDeviceEventHandler copyTo = this.br;
                while (true)
                {
                    _DLiveXEvents_GPSDataStoreInDeviceEventHandler objB = copyTo;
                    _DLiveXEvents_GPSDataStoreInDeviceEventHandler handler3 = (_DLiveXEvents_GPSDataStoreInDeviceEventHandler)Delegate.Remove(objB, value);
                    copyTo = Interlocked.CompareExchange(ref this.br, handler3, objB);
                    if (ReferenceEquals(copyTo, objB))
                    {
                        return;
                    }
                }
            }
        }
    }
}
