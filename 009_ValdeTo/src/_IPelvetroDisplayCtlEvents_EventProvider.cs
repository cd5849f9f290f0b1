/*
 * Bridges COM connection-point notifications from one event interface of a source object to .NET
 * delegates. The constructor stores the source as an IConnectionPointContainer. The first add_
 * call runs Init, which asks that container for the matching connection point and creates the
 * helper list. Every add_ method advises a new sink helper carrying one delegate and records its
 * cookie. Every remove_ method finds the first helper holding an equal delegate, unadvises it, and
 * releases the connection point once the last helper is gone. All adds and removes lock on the
 * instance because they share the connection point and the helper list.
 */
namespace ValdeTo
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Collections;

	internal sealed partial class _IPelvetroDisplayCtlEvents_EventProvider : _IPelvetroDisplayCtlEvents_Event, IDisposable 
	{
		/// <summary>
		/// Set only by the constructor and read only by Init, so the connection point is looked up
		/// again each time Init runs after the list was emptied.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per subscribed handler, across all event kinds. It is null before
		/// the first add and again after the last handler is removed, which is why every remove_
		/// checks it first.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means no subscription is active. The add_ methods use this null state as their
		/// signal to call Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Creates a fresh, empty helper list every time it runs. It is only reached when
		/// m_ConnectionPoint is null, which happens at the start or after the last removal nulled
		/// both fields.
		/// </summary>
		private void Init()
		{
			IConnectionPoint tmpConnectionPoint = null;
			// Guid(byte[]) requires exactly 16 bytes, so changing the array length makes this
			// constructor throw before any lookup happens.
			Guid tmpIID = new Guid(new byte[] { 0xad, 0xff, 0xa7, 0x96, 0x4b, 0x81, 0xfd, 0x4c, 0xac, 0x34, 0x8f, 0xf2, 0x47, 0xb3, 0x3c, 0xd4 });
			// The connection point comes back through the out parameter. It is then kept in the
			// field so that later adds advise on it without asking the container again.
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
			m_ConnectionPoint = tmpConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each call advises a separate helper, so adding the same handler twice makes two COM
		/// subscriptions with two cookies. The handler then runs twice per event and needs two
		/// removes.
		/// </summary>
		public void add_OnConnectResponse(_IPelvetroDisplayCtlEvents_OnConnectResponseEventHandler handler) 
		{
			// Locking serializes Init, Advise and list updates against the remove_ methods, so the
			// list and connection point stay paired.
			lock (this)
			{
				// Lazy setup: nothing is requested from the container until the first handler of
				// any kind is added.
				if (m_ConnectionPoint == null) Init();

				_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = new _IPelvetroDisplayCtlEvents_SinkHelper();
				int tmpCookie = 0;
				// If Advise throws, the helper is never added to the list, so no later remove
				// tries to unadvise a cookie that was never issued.
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				// The cookie is the only key COM accepts in Unadvise, so the helper must keep it
				// for the remove_ path.
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnConnectResponseDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		/// <summary>
		/// Scans the list in order and removes only the first helper whose connect-response
		/// delegate equals the handler. Helpers made for other events have null in this slot and
		/// are skipped.
		/// </summary>
		public void remove_OnConnectResponse(_IPelvetroDisplayCtlEvents_OnConnectResponseEventHandler handler)
		{
			lock (this)
			{
				// Removing when nothing is subscribed, or after everything was removed, is a
				// silent no-op.
				if (m_aEventSinkHelpers == null) return;

				// The count is captured before any removal. This is safe only because the loop
				// breaks right after RemoveAt, so no index past the shortened list is read.
				int aCount = m_aEventSinkHelpers.Count;
				for (int cookieIndex = 0; cookieIndex < aCount; cookieIndex++)
				{
					_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = (_IPelvetroDisplayCtlEvents_SinkHelper)m_aEventSinkHelpers[cookieIndex];
					// Delegate Equals compares target and method, so a new delegate built over the
					// same instance method matches the one passed to add_.
					if (tmpSinkHelper.m_OnConnectResponseDelegate != null && tmpSinkHelper.m_OnConnectResponseDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(cookieIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						// aCount is the size before removal, so 1 means the list is now empty. For
						// example, with one handler subscribed the count is 1, and after
						// RemoveAt(0) the connection point is released and both fields are nulled.
						// The next add then runs Init again.
						if (aCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Same pattern as add_OnConnectResponse: a new helper, its own Advise cookie, and only the
		/// error delegate slot filled.
		/// </summary>
		public void add_OnError(_IPelvetroDisplayCtlEvents_OnErrorEventHandler handler) 
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();

				_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = new _IPelvetroDisplayCtlEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnErrorDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		/// <summary>
		/// Matches only on the error delegate slot. A helper holding this handler in any other slot
		/// is not touched.
		/// </summary>
		public void remove_OnError(_IPelvetroDisplayCtlEvents_OnErrorEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) return;

				int aCount = m_aEventSinkHelpers.Count;
				for (int cookieIndex = 0; cookieIndex < aCount; cookieIndex++)
				{
					_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = (_IPelvetroDisplayCtlEvents_SinkHelper)m_aEventSinkHelpers[cookieIndex];
					if (tmpSinkHelper.m_OnErrorDelegate != null && tmpSinkHelper.m_OnErrorDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(cookieIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (aCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Each stream-switched handler gets its own advised helper and cookie.
		/// </summary>
		public void add_OnStreamSwitched(_IPelvetroDisplayCtlEvents_OnStreamSwitchedEventHandler handler) 
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();

				_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = new _IPelvetroDisplayCtlEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnStreamSwitchedDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		/// <summary>
		/// Removes the first helper whose stream-switched delegate equals the handler, then tears
		/// down the connection point if that helper was the last one of any kind.
		/// </summary>
		public void remove_OnStreamSwitched(_IPelvetroDisplayCtlEvents_OnStreamSwitchedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) return;

				int aCount = m_aEventSinkHelpers.Count;
				for (int cookieIndex = 0; cookieIndex < aCount; cookieIndex++)
				{
					_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = (_IPelvetroDisplayCtlEvents_SinkHelper)m_aEventSinkHelpers[cookieIndex];
					if (tmpSinkHelper.m_OnStreamSwitchedDelegate != null && tmpSinkHelper.m_OnStreamSwitchedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(cookieIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (aCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// One advised helper per left-button-down handler. Only this delegate slot is set on it.
		/// </summary>
		public void add_OnLButtonDown(_IPelvetroDisplayCtlEvents_OnLButtonDownEventHandler handler) 
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();

				_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = new _IPelvetroDisplayCtlEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnLButtonDownDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		/// <summary>
		/// The empty-list teardown here also drops the connection point shared by every other event
		/// kind. That is why it happens only when no helpers of any kind remain.
		/// </summary>
		public void remove_OnLButtonDown(_IPelvetroDisplayCtlEvents_OnLButtonDownEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) return;

				int aCount = m_aEventSinkHelpers.Count;
				for (int cookieIndex = 0; cookieIndex < aCount; cookieIndex++)
				{
					_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = (_IPelvetroDisplayCtlEvents_SinkHelper)m_aEventSinkHelpers[cookieIndex];
					if (tmpSinkHelper.m_OnLButtonDownDelegate != null && tmpSinkHelper.m_OnLButtonDownDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(cookieIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (aCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Adds a left-button-up subscription as a new helper with its own cookie.
		/// </summary>
		public void add_OnLButtonUp(_IPelvetroDisplayCtlEvents_OnLButtonUpEventHandler handler) 
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();

				_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = new _IPelvetroDisplayCtlEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnLButtonUpDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		/// <summary>
		/// Removes at most one matching left-button-up helper per call, because the loop breaks
		/// after the first match.
		/// </summary>
		public void remove_OnLButtonUp(_IPelvetroDisplayCtlEvents_OnLButtonUpEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) return;

				int aCount = m_aEventSinkHelpers.Count;
				for (int cookieIndex = 0; cookieIndex < aCount; cookieIndex++)
				{
					_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = (_IPelvetroDisplayCtlEvents_SinkHelper)m_aEventSinkHelpers[cookieIndex];
					if (tmpSinkHelper.m_OnLButtonUpDelegate != null && tmpSinkHelper.m_OnLButtonUpDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(cookieIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (aCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Creates and advises a dedicated helper for this right-button-up handler.
		/// </summary>
		public void add_OnRButtonUp(_IPelvetroDisplayCtlEvents_OnRButtonUpEventHandler handler) 
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();

				_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = new _IPelvetroDisplayCtlEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnRButtonUpDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		/// <summary>
		/// Matches on the right-button-up slot only, and unadvises the cookie stored when that
		/// helper was added.
		/// </summary>
		public void remove_OnRButtonUp(_IPelvetroDisplayCtlEvents_OnRButtonUpEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) return;

				int aCount = m_aEventSinkHelpers.Count;
				for (int cookieIndex = 0; cookieIndex < aCount; cookieIndex++)
				{
					_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = (_IPelvetroDisplayCtlEvents_SinkHelper)m_aEventSinkHelpers[cookieIndex];
					if (tmpSinkHelper.m_OnRButtonUpDelegate != null && tmpSinkHelper.m_OnRButtonUpDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(cookieIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (aCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Each display-error handler gets a new helper and its own Advise cookie.
		/// </summary>
		public void add_OnDisplayError(_IPelvetroDisplayCtlEvents_OnDisplayErrorEventHandler handler) 
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();

				_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = new _IPelvetroDisplayCtlEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnDisplayErrorDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		/// <summary>
		/// Unadvise uses the matched helper's own cookie, so other subscriptions on the same
		/// connection point stay active.
		/// </summary>
		public void remove_OnDisplayError(_IPelvetroDisplayCtlEvents_OnDisplayErrorEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) return;

				int aCount = m_aEventSinkHelpers.Count;
				for (int cookieIndex = 0; cookieIndex < aCount; cookieIndex++)
				{
					_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = (_IPelvetroDisplayCtlEvents_SinkHelper)m_aEventSinkHelpers[cookieIndex];
					if (tmpSinkHelper.m_OnDisplayErrorDelegate != null && tmpSinkHelper.m_OnDisplayErrorDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(cookieIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (aCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Mouse-move handlers follow the same pattern: one advised helper per call.
		/// </summary>
		public void add_OnMouseMove(_IPelvetroDisplayCtlEvents_OnMouseMoveEventHandler handler) 
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();

				_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = new _IPelvetroDisplayCtlEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnMouseMoveDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		/// <summary>
		/// Removes the first equal mouse-move delegate. If it was the only helper left, the
		/// connection point is released and both fields are reset to null.
		/// </summary>
		public void remove_OnMouseMove(_IPelvetroDisplayCtlEvents_OnMouseMoveEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) return;

				int aCount = m_aEventSinkHelpers.Count;
				for (int cookieIndex = 0; cookieIndex < aCount; cookieIndex++)
				{
					_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = (_IPelvetroDisplayCtlEvents_SinkHelper)m_aEventSinkHelpers[cookieIndex];
					if (tmpSinkHelper.m_OnMouseMoveDelegate != null && tmpSinkHelper.m_OnMouseMoveDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(cookieIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (aCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// A new helper is advised for each video-status-change handler.
		/// </summary>
		public void add_OnVideoStatusChange(_IPelvetroDisplayCtlEvents_OnVideoStatusChangeEventHandler handler) 
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();

				_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = new _IPelvetroDisplayCtlEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnVideoStatusChangeDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		/// <summary>
		/// Matches on the video-status-change slot and removes only the first hit.
		/// </summary>
		public void remove_OnVideoStatusChange(_IPelvetroDisplayCtlEvents_OnVideoStatusChangeEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) return;

				int aCount = m_aEventSinkHelpers.Count;
				for (int cookieIndex = 0; cookieIndex < aCount; cookieIndex++)
				{
					_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = (_IPelvetroDisplayCtlEvents_SinkHelper)m_aEventSinkHelpers[cookieIndex];
					if (tmpSinkHelper.m_OnVideoStatusChangeDelegate != null && tmpSinkHelper.m_OnVideoStatusChangeDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(cookieIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (aCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Adds a text-change subscription as its own advised helper.
		/// </summary>
		public void add_OnATMTextChange(_IPelvetroDisplayCtlEvents_OnATMTextChangeEventHandler handler) 
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();

				_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = new _IPelvetroDisplayCtlEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnATMTextChangeDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		/// <summary>
		/// Removes the first helper with an equal text-change delegate, following the same
		/// count-before-removal teardown rule.
		/// </summary>
		public void remove_OnATMTextChange(_IPelvetroDisplayCtlEvents_OnATMTextChangeEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) return;

				int aCount = m_aEventSinkHelpers.Count;
				for (int cookieIndex = 0; cookieIndex < aCount; cookieIndex++)
				{
					_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = (_IPelvetroDisplayCtlEvents_SinkHelper)m_aEventSinkHelpers[cookieIndex];
					if (tmpSinkHelper.m_OnATMTextChangeDelegate != null && tmpSinkHelper.m_OnATMTextChangeDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(cookieIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (aCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// One helper and one cookie per right-button-down handler.
		/// </summary>
		public void add_OnRButtonDown(_IPelvetroDisplayCtlEvents_OnRButtonDownEventHandler handler) 
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();

				_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = new _IPelvetroDisplayCtlEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnRButtonDownDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		/// <summary>
		/// Matches only the right-button-down slot. A handler never added here just falls through
		/// the loop unchanged.
		/// </summary>
		public void remove_OnRButtonDown(_IPelvetroDisplayCtlEvents_OnRButtonDownEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) return;

				int aCount = m_aEventSinkHelpers.Count;
				for (int cookieIndex = 0; cookieIndex < aCount; cookieIndex++)
				{
					_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = (_IPelvetroDisplayCtlEvents_SinkHelper)m_aEventSinkHelpers[cookieIndex];
					if (tmpSinkHelper.m_OnRButtonDownDelegate != null && tmpSinkHelper.m_OnRButtonDownDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(cookieIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (aCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Each recording-start handler is advised through its own helper.
		/// </summary>
		public void add_OnVideoRecordingStart(_IPelvetroDisplayCtlEvents_OnVideoRecordingStartEventHandler handler) 
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();

				_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = new _IPelvetroDisplayCtlEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnVideoRecordingStartDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		/// <summary>
		/// Removes the first matching recording-start helper and releases the connection point when
		/// the list becomes empty.
		/// </summary>
		public void remove_OnVideoRecordingStart(_IPelvetroDisplayCtlEvents_OnVideoRecordingStartEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) return;

				int aCount = m_aEventSinkHelpers.Count;
				for (int cookieIndex = 0; cookieIndex < aCount; cookieIndex++)
				{
					_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = (_IPelvetroDisplayCtlEvents_SinkHelper)m_aEventSinkHelpers[cookieIndex];
					if (tmpSinkHelper.m_OnVideoRecordingStartDelegate != null && tmpSinkHelper.m_OnVideoRecordingStartDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(cookieIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (aCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Each recording-stop handler is advised through its own helper with a separate cookie.
		/// </summary>
		public void add_OnVideoRecordingStop(_IPelvetroDisplayCtlEvents_OnVideoRecordingStopEventHandler handler) 
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();

				_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = new _IPelvetroDisplayCtlEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnVideoRecordingStopDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		/// <summary>
		/// Removes the first matching recording-stop helper. A second equal handler, if one was
		/// added, stays subscribed until another call.
		/// </summary>
		public void remove_OnVideoRecordingStop(_IPelvetroDisplayCtlEvents_OnVideoRecordingStopEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) return;

				int aCount = m_aEventSinkHelpers.Count;
				for (int cookieIndex = 0; cookieIndex < aCount; cookieIndex++)
				{
					_IPelvetroDisplayCtlEvents_SinkHelper tmpSinkHelper = (_IPelvetroDisplayCtlEvents_SinkHelper)m_aEventSinkHelpers[cookieIndex];
					if (tmpSinkHelper.m_OnVideoRecordingStopDelegate != null && tmpSinkHelper.m_OnVideoRecordingStopDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(cookieIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (aCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
	
		/// <summary>
		/// Only stores the source. The connection point lookup is deferred to the first add_ call.
		/// </summary>
		public _IPelvetroDisplayCtlEvents_EventProvider(Object container)
		{
			// The cast throws InvalidCastException when the object does not implement
			// IConnectionPointContainer, so construction fails before any subscription exists.
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		/// <summary>
		/// The calls run in order: ReleaseEventSinks first, then GC.SuppressFinalize. If
		/// ReleaseEventSinks throws, finalization is not suppressed.
		/// </summary>
		public void Dispose()
		{
			ReleaseEventSinks();
			GC.SuppressFinalize(this);
		}
	}
}
