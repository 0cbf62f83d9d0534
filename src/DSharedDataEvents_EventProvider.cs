/*
 * Exposes the six DSharedDataEvents events of a COM source to managed subscribers, all through one
 * connection point on the weakly held container. Every add method calls Init when needed, advises
 * a new sink helper, stores the handler in that sink's field for its own event and appends the
 * sink to one shared list. Every remove method scans that list for the first sink whose field for
 * its event equals the handler, unadvises it, and releases the connection point once the list is
 * empty. The monitor on this instance guards the list and the connection point across all twelve
 * accessors and the finalizer that Dispose runs.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Interop.OasisCom
{
	internal sealed partial class DSharedDataEvents_EventProvider : DSharedDataEvents_Event, IDisposable
	{
		/// <summary>
		/// Held weakly with no resurrection tracking, so the provider does not keep the container
		/// alive; Target is read only in Init.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// One list serves all six events and holds the sinks in the order they were advised; it
		/// and m_ConnectionPoint are created together in Init and cleared together by a remove that
		/// empties the list.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			// These 16 bytes form the interface ID passed to FindConnectionPoint, which selects
			// the outgoing interface the sinks are advised on.
			Guid guid = new Guid(new byte[]
			{
				0,
				0,
				0,
				0,
				0,
				255,
				160,
				70,
				141,
				96,
				183,
				91,
				56,
				209,
				130,
				18
			});
			IConnectionPointContainer connectionPointContainer = (IConnectionPointContainer)this.m_wkConnectionPointContainer.Target;
			// A failing HRESULT surfaces as an exception before either field is assigned, so
			// m_ConnectionPoint stays null and a later add tries Init again.
			connectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
			this.m_ConnectionPoint = connectionPoint;
			this.m_aEventSinkHelpers = new ArrayList();
		}
		public void add_ListChanged(DSharedDataEvents_ListChangedEventHandler handler)
		{
			try
			{
				// Every accessor and the finalizer take this same monitor, so a sink is not added
				// while another thread is scanning the list or releasing the connection point.
				Monitor.Enter(this);
				// The connection point is null on first use and after the last sink was removed;
				// in either case Init does a new lookup and creates an empty list.
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DSharedDataEvents_SinkHelper dshareddataEvents_SinkHelper = new DSharedDataEvents_SinkHelper();
				int dwCookie = 0;
				// Advise gives this sink to the COM source and returns the cookie that a remove
				// method later passes to Unadvise.
				this.m_ConnectionPoint.Advise(dshareddataEvents_SinkHelper, out dwCookie);
				dshareddataEvents_SinkHelper.m_dwCookie = dwCookie;
				// Only this field is set, so the sink forwards ListChanged and ignores the other
				// five callbacks the source makes on it.
				dshareddataEvents_SinkHelper.m_ListChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(dshareddataEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		public void remove_ListChanged(DSharedDataEvents_ListChangedEventHandler handler)
		{
			try
			{
				Monitor.Enter(this);
				// A null list means nothing was ever added or the last sink was already removed,
				// and the call then does nothing.
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < count)
					{
						DSharedDataEvents_SinkHelper dshareddataEvents_SinkHelper;
						while (true)
						{
							dshareddataEvents_SinkHelper = (DSharedDataEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							// Sinks advised for the other five events have null in this field and
							// are skipped.
							if (dshareddataEvents_SinkHelper.m_ListChangedDelegate != null)
							{
								if (dshareddataEvents_SinkHelper.m_ListChangedDelegate.Equals(handler))
								{
									break;
								}
							}
							index++;
							if (index >= count)
							{
								// If the scan reaches the end without a match, the list and
								// connections are left unchanged, so removing a handler that was
								// never added is a no-op.
								return;
							}
						}
						this.m_aEventSinkHelpers.RemoveAt(index);
						// The cookie stored at advise time identifies which connection to drop;
						// all other sinks stay advised.
						this.m_ConnectionPoint.Unadvise(dshareddataEvents_SinkHelper.m_dwCookie);
						// count is the size before RemoveAt and spans every event. Example: after
						// one ListChanged and one EntryAdded handler are added, removing
						// ListChanged sees 2 and keeps the connection; removing EntryAdded then
						// sees 1 and releases it.
						if (count <= 1)
						{
							// ReleaseComObject drops the runtime wrapper's reference on the
							// connection point; nulling both fields then makes the next add call
							// Init again.
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Same steps as add_ListChanged, but the handler goes into m_EntryAddedDelegate, so the
		/// sink forwards EntryAdded with its key argument.
		/// </summary>
		public void add_EntryAdded(DSharedDataEvents_EntryAddedEventHandler handler)
		{
			try
			{
				Monitor.Enter(this);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DSharedDataEvents_SinkHelper dshareddataEvents_SinkHelper = new DSharedDataEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(dshareddataEvents_SinkHelper, out dwCookie);
				dshareddataEvents_SinkHelper.m_dwCookie = dwCookie;
				dshareddataEvents_SinkHelper.m_EntryAddedDelegate = handler;
				this.m_aEventSinkHelpers.Add(dshareddataEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Compares only m_EntryAddedDelegate, so when two sinks hold equal EntryAdded handlers,
		/// the earlier one in the list is removed first.
		/// </summary>
		public void remove_EntryAdded(DSharedDataEvents_EntryAddedEventHandler handler)
		{
			try
			{
				Monitor.Enter(this);
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < count)
					{
						DSharedDataEvents_SinkHelper dshareddataEvents_SinkHelper;
						while (true)
						{
							dshareddataEvents_SinkHelper = (DSharedDataEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (dshareddataEvents_SinkHelper.m_EntryAddedDelegate != null)
							{
								if (dshareddataEvents_SinkHelper.m_EntryAddedDelegate.Equals(handler))
								{
									break;
								}
							}
							index++;
							if (index >= count)
							{
								return;
							}
						}
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(dshareddataEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		public void add_EntryRemoved(DSharedDataEvents_EntryRemovedEventHandler handler)
		{
			try
			{
				Monitor.Enter(this);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				// A new sink for each call gives each subscription its own cookie, even for a
				// handler that is already subscribed.
				DSharedDataEvents_SinkHelper dshareddataEvents_SinkHelper = new DSharedDataEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(dshareddataEvents_SinkHelper, out dwCookie);
				dshareddataEvents_SinkHelper.m_dwCookie = dwCookie;
				dshareddataEvents_SinkHelper.m_EntryRemovedDelegate = handler;
				this.m_aEventSinkHelpers.Add(dshareddataEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		public void remove_EntryRemoved(DSharedDataEvents_EntryRemovedEventHandler handler)
		{
			try
			{
				Monitor.Enter(this);
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < count)
					{
						DSharedDataEvents_SinkHelper dshareddataEvents_SinkHelper;
						while (true)
						{
							dshareddataEvents_SinkHelper = (DSharedDataEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (dshareddataEvents_SinkHelper.m_EntryRemovedDelegate != null)
							{
								// Delegate equality compares target and method, so a new delegate
								// built from the same instance method matches the stored one.
								if (dshareddataEvents_SinkHelper.m_EntryRemovedDelegate.Equals(handler))
								{
									break;
								}
							}
							index++;
							if (index >= count)
							{
								return;
							}
						}
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(dshareddataEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		public void add_EntryChanged(DSharedDataEvents_EntryChangedEventHandler handler)
		{
			try
			{
				Monitor.Enter(this);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DSharedDataEvents_SinkHelper dshareddataEvents_SinkHelper = new DSharedDataEvents_SinkHelper();
				int dwCookie = 0;
				// If Advise throws, the sink is never added to the list, so nothing is left to
				// unadvise later.
				this.m_ConnectionPoint.Advise(dshareddataEvents_SinkHelper, out dwCookie);
				dshareddataEvents_SinkHelper.m_dwCookie = dwCookie;
				dshareddataEvents_SinkHelper.m_EntryChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(dshareddataEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		public void remove_EntryChanged(DSharedDataEvents_EntryChangedEventHandler handler)
		{
			try
			{
				Monitor.Enter(this);
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < count)
					{
						DSharedDataEvents_SinkHelper dshareddataEvents_SinkHelper;
						while (true)
						{
							dshareddataEvents_SinkHelper = (DSharedDataEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (dshareddataEvents_SinkHelper.m_EntryChangedDelegate != null)
							{
								if (dshareddataEvents_SinkHelper.m_EntryChangedDelegate.Equals(handler))
								{
									break;
								}
							}
							index++;
							if (index >= count)
							{
								return;
							}
						}
						// RemoveAt shifts the later sinks down by one; their cookies are not
						// affected because each sink keeps its own.
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(dshareddataEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		public void add_EntryChangedAt(DSharedDataEvents_EntryChangedAtEventHandler handler)
		{
			try
			{
				Monitor.Enter(this);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DSharedDataEvents_SinkHelper dshareddataEvents_SinkHelper = new DSharedDataEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(dshareddataEvents_SinkHelper, out dwCookie);
				dshareddataEvents_SinkHelper.m_dwCookie = dwCookie;
				// The handler receives the integer position that the source passes to
				// EntryChangedAt.
				dshareddataEvents_SinkHelper.m_EntryChangedAtDelegate = handler;
				this.m_aEventSinkHelpers.Add(dshareddataEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		public void remove_EntryChangedAt(DSharedDataEvents_EntryChangedAtEventHandler handler)
		{
			try
			{
				Monitor.Enter(this);
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < count)
					{
						DSharedDataEvents_SinkHelper dshareddataEvents_SinkHelper;
						while (true)
						{
							dshareddataEvents_SinkHelper = (DSharedDataEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (dshareddataEvents_SinkHelper.m_EntryChangedAtDelegate != null)
							{
								if (dshareddataEvents_SinkHelper.m_EntryChangedAtDelegate.Equals(handler))
								{
									break;
								}
							}
							index++;
							if (index >= count)
							{
								return;
							}
						}
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(dshareddataEvents_SinkHelper.m_dwCookie);
						// Any sink left for another event keeps count above 1 here, so the
						// connection point stays held.
						if (count <= 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		public void add_ListCleared(DSharedDataEvents_ListClearedEventHandler handler)
		{
			try
			{
				Monitor.Enter(this);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DSharedDataEvents_SinkHelper dshareddataEvents_SinkHelper = new DSharedDataEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(dshareddataEvents_SinkHelper, out dwCookie);
				dshareddataEvents_SinkHelper.m_dwCookie = dwCookie;
				// The handler is stored after Advise, so a ListCleared callback that arrives
				// before this line is dropped by the sink.
				dshareddataEvents_SinkHelper.m_ListClearedDelegate = handler;
				this.m_aEventSinkHelpers.Add(dshareddataEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		public void remove_ListCleared(DSharedDataEvents_ListClearedEventHandler handler)
		{
			try
			{
				Monitor.Enter(this);
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < count)
					{
						DSharedDataEvents_SinkHelper dshareddataEvents_SinkHelper;
						while (true)
						{
							dshareddataEvents_SinkHelper = (DSharedDataEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (dshareddataEvents_SinkHelper.m_ListClearedDelegate != null)
							{
								if (dshareddataEvents_SinkHelper.m_ListClearedDelegate.Equals(handler))
								{
									break;
								}
							}
							index++;
							if (index >= count)
							{
								return;
							}
						}
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(dshareddataEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							// After this release m_ConnectionPoint is null, so the finalizer has
							// nothing left to unadvise.
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Throws InvalidCastException if container does not implement IConnectionPointContainer;
		/// no connection point is looked up until the first add.
		/// </summary>
		public DSharedDataEvents_EventProvider(object container)
		{
			this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
		}
		/// <summary>
		/// Unadvises every sink still listed and releases the connection point; Dispose runs it
		/// through Object.Finalize.
		/// </summary>
		~DSharedDataEvents_EventProvider()
		{
			try
			{
				Monitor.Enter(this);
				// The connection point is null when no sink is left, and the finalizer then
				// unadvises nothing.
				if (this.m_ConnectionPoint != null)
				{
					// Each remaining sink is unadvised by its stored cookie, whichever of the six
					// events it was advised for.
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						DSharedDataEvents_SinkHelper sinkHelper = (DSharedDataEvents_SinkHelper)this.m_aEventSinkHelpers[index];
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
				}
			}
			catch (Exception)
			{
				// A finalizer must not throw.
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Dispose runs the finalizer above through Object.Finalize and then suppresses it.
		/// </summary>
		public void Dispose()
		{
			// MethodInfo.Invoke on the virtual Object.Finalize dispatches to the finalizer of this
			// type.
			typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
