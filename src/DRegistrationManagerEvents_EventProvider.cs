/*
 * Exposes the SafeToClose event of a COM source to managed subscribers. Each add looks up the
 * connection point on the weakly held container through Init when needed, advises a new sink
 * helper carrying the handler and records it. Each remove finds the first recorded sink whose
 * handler equals the one given and unadvises it; once no sinks remain it releases the connection
 * point so the next add starts over. All of these, and the finalizer that Dispose invokes, hold
 * the monitor on this instance while they touch the shared list and connection point.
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
	internal sealed partial class DRegistrationManagerEvents_EventProvider : DRegistrationManagerEvents_Event, IDisposable
	{
		/// <summary>
		/// Held weakly so the provider alone does not keep the container alive; once the container
		/// has been collected, Target is null and Init throws a NullReferenceException.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid guid = new Guid(new byte[]
			{
				0,
				0,
				0,
				0,
				58,
				253,
				233,
				71,
				189,
				234,
				27,
				35,
				58,
				216,
				128,
				149
			});
			IConnectionPointContainer connectionPointContainer = (IConnectionPointContainer)this.m_wkConnectionPointContainer.Target;
			connectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
			this.m_ConnectionPoint = connectionPoint;
			this.m_aEventSinkHelpers = new ArrayList();
		}
		public void add_SafeToClose(DRegistrationManagerEvents_SafeToCloseEventHandler handler)
		{
			try
			{
				Monitor.Enter(this);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DRegistrationManagerEvents_SinkHelper dregistrationManagerEvents_SinkHelper = new DRegistrationManagerEvents_SinkHelper();
				int dwCookie = 0;
				// Advise runs before the handler is stored, so a callback arriving in between
				// finds a null delegate and is ignored; if Advise throws, nothing is recorded.
				this.m_ConnectionPoint.Advise(dregistrationManagerEvents_SinkHelper, out dwCookie);
				dregistrationManagerEvents_SinkHelper.m_dwCookie = dwCookie;
				dregistrationManagerEvents_SinkHelper.m_SafeToCloseDelegate = handler;
				// Adding the same handler twice creates two sinks and two connections, so the
				// handler runs twice per event until it is removed twice.
				this.m_aEventSinkHelpers.Add(dregistrationManagerEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		public void remove_SafeToClose(DRegistrationManagerEvents_SafeToCloseEventHandler handler)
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
						DRegistrationManagerEvents_SinkHelper dregistrationManagerEvents_SinkHelper;
						while (true)
						{
							dregistrationManagerEvents_SinkHelper = (DRegistrationManagerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (dregistrationManagerEvents_SinkHelper.m_SafeToCloseDelegate != null)
							{
								// The search stops at the first equal delegate: with sinks [A, B,
								// A], removing A takes index 0 and leaves [B, A].
								if (dregistrationManagerEvents_SinkHelper.m_SafeToCloseDelegate.Equals(handler))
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
						this.m_ConnectionPoint.Unadvise(dregistrationManagerEvents_SinkHelper.m_dwCookie);
						// count is the size before RemoveAt, so 1 here means the list has just
						// become empty; nulling both fields afterwards makes the next add call
						// Init again.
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
		public DRegistrationManagerEvents_EventProvider(object container)
		{
			this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
		}
		/// <summary>
		/// Unadvises every sink still listed and releases the connection point; Dispose runs it
		/// through Object.Finalize.
		/// </summary>
		~DRegistrationManagerEvents_EventProvider()
		{
			try
			{
				Monitor.Enter(this);
				if (this.m_ConnectionPoint != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						DRegistrationManagerEvents_SinkHelper sinkHelper = (DRegistrationManagerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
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
		public void Dispose()
		{
			// MethodInfo.Invoke on the virtual Object.Finalize runs this type's finalizer;
			// SuppressFinalize then stops the garbage collector from running it a second time.
			typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
