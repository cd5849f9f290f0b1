/*
 * Connects .NET OnError subscribers to a COM connection point. The constructor stores the
 * container, and the first subscription looks up the connection point. Each subscriber then gets
 * its own sink helper, which is registered with Advise and listed with its cookie. Removal
 * unadvises the matching helper and releases the connection point once no helpers remain. Both
 * accessors lock on this instance.
 */
namespace GalsaVel
{

using System;
using System.Threading;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

	internal sealed partial class _IBriraDorDeviceCtrlEvents_EventProvider : _IBriraDorDeviceCtrlEvents_Event, IDisposable
	{
		// Fields
		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		// Methods
		private void Init()
		{
			IConnectionPoint ppCP;
			// Interface ID that the container is asked for, passed to the Guid byte-array
			// constructor.
			Guid REFIID = new Guid(new byte[] { 0x63, 170, 0x1a, 0x52, 0xd9, 0x3b, 0x1f, 0x42, 0xb8, 0x7f, 0xad, 0xf4, 0x21, 0xb9, 13, 0xab });
			this.m_ConnectionPointContainer.FindConnectionPoint(ref REFIID, out ppCP);
			this.m_ConnectionPoint = ppCP;
			this.m_aEventSinkHelpers = new ArrayList();
		}

		public event _IBriraDorDeviceCtrlEvents_OnErrorEventHandler OnError
		{
			add
			{
				_IBriraDorDeviceCtrlEvents_SinkHelper helper;
				Monitor.Enter(this);
				try
				{
					if (this.m_ConnectionPoint == null)
					{
						// The connection point and helper list exist only while at least one
						// subscriber is attached, so they are rebuilt here after the last removal.
						this.Init();
					}
					helper = new _IBriraDorDeviceCtrlEvents_SinkHelper();
					int pdwCookie = 0;
					this.m_ConnectionPoint.Advise(helper, out pdwCookie);
					// The cookie is stored so that remove can Unadvise this exact sink.
					helper.m_dwCookie = pdwCookie;
					helper.m_OnErrorDelegate = value;
					this.m_aEventSinkHelpers.Add(helper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = this.m_aEventSinkHelpers.Count;
						int index = 0;
						if (0 < count)
						{
							do
							{
								_IBriraDorDeviceCtrlEvents_SinkHelper helper = (_IBriraDorDeviceCtrlEvents_SinkHelper) this.m_aEventSinkHelpers[index];
								if ((helper.m_OnErrorDelegate != null) && (helper.m_OnErrorDelegate.Equals(value) != false))
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
									// count was read before RemoveAt, so a count of 1 means the
									// list is now empty.
									if (count > 1)
									{
										break;
									}
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
									break;
								}
								index++;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		public _IBriraDorDeviceCtrlEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
		}

		public void Dispose()
		{
			this.ReleaseEventSinks();
			GC.SuppressFinalize(this);
		}
	}
}
