/*
 * Declares the managed COM interop surface for a COM server's shared-data, persistent-shared-data,
 * registration and module-manager objects: event dispinterfaces, delegates matching their methods,
 * managed `_Event` interfaces, and dual interfaces for calling the objects. Only the
 * persistent-shared-data events have a provider class here. A handler subscribed through
 * `DPersistentSharedDataEvents_Event` goes to one of the provider's add methods. On the first
 * subscription, that method looks up a connection point on the container it holds weakly, then
 * advises one new sink per handler and records the sink and its cookie in a shared list. Remove
 * methods find a sink by delegate equality and unadvise it, releasing the connection point when
 * the last sink leaves. Dispose or finalization unadvises whatever remains, and all of this state
 * is guarded by locking the provider instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Interop.OasisCom
{
    /// <summary>
    /// Events interface for the PersistentSharedData object
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("00000000-F8D0-49D0-8FD6-7D0FE0664E11")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    public interface DPersistentSharedDataEvents
    {
        /// <summary>
        /// Event triggered when PersistentSharedData value list is changed
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(200)]
        void PersistentListChanged();

        /// <summary>
        /// Event triggered when adding new entry to PersistentSharedData
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(210)]
        void PersistentEntryAdded([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String key);

        /// <summary>
        /// Event triggered when removing entry from PersistentSharedData
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(220)]
        void PersistentEntryRemoved([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String key);

        /// <summary>
        /// Event triggered when changing entry in PersistentSharedData
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(230)]
        void PersistentEntryChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String key);

        /// <summary>
        /// Event triggered when changing entry at index in PersistentSharedData
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(240)]
        void PersistentEntryChangedAt([System.Runtime.InteropServices.InAttribute()] int position);

        /// <summary>
        /// Event triggered when PersistentSharedData list is cleared
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(250)]
        void PersistentListCleared();
    }

    /// <summary>
    /// Each delegate has the same parameters as its dispinterface method, so a sink can hand its
    /// arguments straight to the handler. `ComVisible(false)` keeps these managed-only types out of
    /// any type library exported from this assembly.
    /// </summary>
    [ComVisible(false)]
    public delegate void DPersistentSharedDataEvents_PersistentListChangedEventHandler();
    /// <summary>
    /// The key arrives from the server as a `BSTR` and is marshaled to a managed string before the
    /// handler runs.
    /// </summary>
    [ComVisible(false)]
    public delegate void DPersistentSharedDataEvents_PersistentEntryAddedEventHandler(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] String key);
    /// <summary>
    /// Same key marshaling as the added-entry delegate; only the event it is bound to differs.
    /// </summary>
    [ComVisible(false)]
    public delegate void DPersistentSharedDataEvents_PersistentEntryRemovedEventHandler(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] String key);
    [ComVisible(false)]
    public delegate void DPersistentSharedDataEvents_PersistentEntryChangedEventHandler(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] String key);
    /// <summary>
    /// The position is a 32-bit integer passed by value, with no string conversion.
    /// </summary>
    [ComVisible(false)]
    public delegate void DPersistentSharedDataEvents_PersistentEntryChangedAtEventHandler([System.Runtime.InteropServices.InAttribute()] System.Int32 position);
    /// <summary>
    /// Parameterless, like the list-changed delegate; the handler learns only that the event fired.
    /// </summary>
    [ComVisible(false)]
    public delegate void DPersistentSharedDataEvents_PersistentListClearedEventHandler();

    /// <summary>
    /// Managed events of DPersistentSharedDataEvents; the runtime routes them to
    /// DPersistentSharedDataEvents_EventProvider.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(DPersistentSharedDataEvents), typeof(DPersistentSharedDataEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)))]
    [ComVisible(false)]
    public interface DPersistentSharedDataEvents_Event
    {
        /// <summary>
        /// Each event maps by name to one method of `DPersistentSharedDataEvents`. Subscribing
        /// calls the provider's matching `add_` method, so every subscription costs one
        /// connection-point advise.
        /// </summary>
        event DPersistentSharedDataEvents_PersistentListChangedEventHandler PersistentListChanged;

        event DPersistentSharedDataEvents_PersistentEntryAddedEventHandler PersistentEntryAdded;

        event DPersistentSharedDataEvents_PersistentEntryRemovedEventHandler PersistentEntryRemoved;

        event DPersistentSharedDataEvents_PersistentEntryChangedEventHandler PersistentEntryChanged;

        /// <summary>
        /// Unlike the other entry events, this one carries an integer position instead of a string
        /// key.
        /// </summary>
        event DPersistentSharedDataEvents_PersistentEntryChangedAtEventHandler PersistentEntryChangedAt;

        event DPersistentSharedDataEvents_PersistentListClearedEventHandler PersistentListCleared;
    }

    /// <summary>
    /// Keeps one sink helper per subscribed handler, each advised separately on the same connection
    /// point, so the source calls handlers one connection at a time. `Init` sets
    /// `m_ConnectionPoint` and `m_aEventSinkHelpers` together, and the last successful remove
    /// clears them together. Every add, remove and finalizer body locks the instance, so these
    /// steps never interleave.
    /// </summary>
    internal sealed class DPersistentSharedDataEvents_EventProvider : DPersistentSharedDataEvents_Event, System.IDisposable
    {
        /// <summary>
        /// `trackResurrection` is false and no strong reference is kept, so the provider does not
        /// keep the COM object alive. `Init` dereferences `Target`, so the first subscription needs
        /// the container still reachable; otherwise `Target` is null and the interface call throws.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Untyped list mixing sinks for all six events, in subscription order. Each element holds
        /// one cookie and exactly one non-null delegate field. Created by `Init` and set to null
        /// when the last sink is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first subscription and null again after the last remove releases it. The
        /// add methods treat null as the signal to run `Init`.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface and starts an empty sink list.
        /// Only the add methods call it, under the lock, when `m_ConnectionPoint` is null.
        /// `FindConnectionPoint` reports a failing `HRESULT` as an exception, which propagates to
        /// the subscriber.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // The `Guid(byte[])` constructor requires exactly 16 bytes. The value must name an
            // interface for which the container exposes a connection point, or the lookup fails.
            System.Guid g_IID_DPersistentSharedDataEvents = new System.Guid(new byte[] {
                        0,
                        0,
                        0,
                        0,
                        208,
                        248,
                        208,
                        73,
                        143,
                        214,
                        125,
                        15,
                        224,
                        102,
                        78,
                        17});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(
                        ref g_IID_DPersistentSharedDataEvents, out connectionPoint);
            // The fields are assigned only after the lookup returns, so a failed lookup leaves the
            // provider uninitialized and the next add simply retries `Init`.
            m_ConnectionPoint = connectionPoint;
            // A fresh empty list each time; any earlier list was already dropped by the remove
            // that released the previous connection point.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Connects one handler for the list-changed event. It initializes lazily, advises a new
        /// sink, then records the cookie and handler on that sink and appends it. Every call
        /// advises a separate connection, so adding the same delegate twice makes the server call
        /// it twice, and two removes are needed to stop it.
        /// </summary>
        public void add_PersistentListChanged(DPersistentSharedDataEvents_PersistentListChangedEventHandler handler)
        {
            lock (this)
            {
                // The first subscription to any of the six events triggers `Init`; later ones of
                // any kind reuse the same connection point.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // A new sink per handler, never shared, so each connection can be cut on its own
                // by its cookie.
                DPersistentSharedDataEvents_SinkHelper sinkHelper = new DPersistentSharedDataEvents_SinkHelper();
                int cookie = 0;
                // The cookie from `Advise` is the only handle for disconnecting later. If `Advise`
                // throws, the sink is never listed and the exception leaves the lock with nothing
                // added.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this one delegate field is set; the other five stay null, which is what the
                // remove methods test before calling `Equals`.
                sinkHelper.m_PersistentListChangedDelegate = handler;
                // Appending keeps subscription order, and removes scan from index 0, so the
                // earliest matching sink is the one removed first.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Scans the list from the front for the first sink whose list-changed delegate equals
        /// `handler`, drops it from the list, unadvises it by its cookie and stops.
        /// `Delegate.Equals` compares target and method, so a newly created delegate for the same
        /// method and object matches. If nothing matches, nothing changes.
        /// </summary>
        public void remove_PersistentListChanged(DPersistentSharedDataEvents_PersistentListChangedEventHandler handler)
        {
            lock (this)
            {
                // Null when nothing was ever subscribed or after the last sink was removed;
                // removing is then a no-op, not an error.
                if ((m_aEventSinkHelpers != null))
                {
                    // `count` is read before any removal. The loop breaks right after `RemoveAt`,
                    // so the stale count is never used to index the shorter list.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            DPersistentSharedDataEvents_SinkHelper sink = ((DPersistentSharedDataEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // The null check is needed because the list also holds sinks of the
                            // other five events, whose field for this event is null.
                            if (((sink.m_PersistentListChangedDelegate != null)
                                        && sink.m_PersistentListChangedDelegate.Equals(handler)))
                            {
                                // The sink leaves the list before `Unadvise`, so if `Unadvise`
                                // throws, the sink is already unlisted and the exception reaches
                                // the caller.
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                // `count` is the size before `RemoveAt`, so `count <= 1` means the
                                // list is now empty. With two sinks, the first remove sees 2 and
                                // keeps the connection. The second sees 1, releases the connection
                                // point and clears both fields, so the next add runs `Init` again.
                                if ((count <= 1))
                                {
                                    // `ReleaseComObject` drops this wrapper's reference to the
                                    // connection point; it is not used afterwards because the
                                    // field is nulled next.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as `add_PersistentListChanged`, storing the handler in the entry-added field.
        /// The sink joins the one list and connection point shared by all six events.
        /// </summary>
        public void add_PersistentEntryAdded(DPersistentSharedDataEvents_PersistentEntryAddedEventHandler handler)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DPersistentSharedDataEvents_SinkHelper sinkHelper = new DPersistentSharedDataEvents_SinkHelper();
                int cookie = 0;
                // Like every add, this advises even when an identical handler is already listed.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_PersistentEntryAddedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Same front-to-back scan as `remove_PersistentListChanged`, matching only on the
        /// entry-added field. Removing the last sink of any event kind releases the shared
        /// connection point.
        /// </summary>
        public void remove_PersistentEntryAdded(DPersistentSharedDataEvents_PersistentEntryAddedEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            DPersistentSharedDataEvents_SinkHelper sink = ((DPersistentSharedDataEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_PersistentEntryAddedDelegate != null)
                                        && sink.m_PersistentEntryAddedDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                // Example: with one list-changed sink and one entry-added sink,
                                // removing the entry-added one sees count 2, so the connection
                                // stays for the other handler.
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the other adds, storing the handler in the entry-removed field.
        /// </summary>
        public void add_PersistentEntryRemoved(DPersistentSharedDataEvents_PersistentEntryRemovedEventHandler handler)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DPersistentSharedDataEvents_SinkHelper sinkHelper = new DPersistentSharedDataEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_PersistentEntryRemovedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches only sinks whose entry-removed field equals `handler`; sinks for other events
        /// are skipped by the null test.
        /// </summary>
        public void remove_PersistentEntryRemoved(DPersistentSharedDataEvents_PersistentEntryRemovedEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            DPersistentSharedDataEvents_SinkHelper sink = ((DPersistentSharedDataEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_PersistentEntryRemovedDelegate != null)
                                        && sink.m_PersistentEntryRemovedDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                // The emptiness test counts sinks of every event, not just
                                // entry-removed ones.
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the other adds, storing the key-based changed handler.
        /// </summary>
        public void add_PersistentEntryChanged(DPersistentSharedDataEvents_PersistentEntryChangedEventHandler handler)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DPersistentSharedDataEvents_SinkHelper sinkHelper = new DPersistentSharedDataEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_PersistentEntryChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches only the key-based changed field; a handler registered for the position-based
        /// event is not found here even if it is the same method.
        /// </summary>
        public void remove_PersistentEntryChanged(DPersistentSharedDataEvents_PersistentEntryChangedEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            DPersistentSharedDataEvents_SinkHelper sink = ((DPersistentSharedDataEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_PersistentEntryChangedDelegate != null)
                                        && sink.m_PersistentEntryChangedDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the other adds, storing the position-based handler, whose delegate type
        /// takes an `int`.
        /// </summary>
        public void add_PersistentEntryChangedAt(DPersistentSharedDataEvents_PersistentEntryChangedAtEventHandler handler)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DPersistentSharedDataEvents_SinkHelper sinkHelper = new DPersistentSharedDataEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_PersistentEntryChangedAtDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches only the position-based field. Because delegate types differ per event, a
        /// delegate from another event never compares equal here.
        /// </summary>
        public void remove_PersistentEntryChangedAt(DPersistentSharedDataEvents_PersistentEntryChangedAtEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            DPersistentSharedDataEvents_SinkHelper sink = ((DPersistentSharedDataEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // For a field that is not null, `Equals` returns false for a delegate
                            // of a different type, so the scan moves on.
                            if (((sink.m_PersistentEntryChangedAtDelegate != null)
                                        && sink.m_PersistentEntryChangedAtDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the other adds, storing the list-cleared handler.
        /// </summary>
        public void add_PersistentListCleared(DPersistentSharedDataEvents_PersistentListClearedEventHandler handler)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DPersistentSharedDataEvents_SinkHelper sinkHelper = new DPersistentSharedDataEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_PersistentListClearedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches only the list-cleared field; unmatched handlers leave the list and connection
        /// untouched.
        /// </summary>
        public void remove_PersistentListCleared(DPersistentSharedDataEvents_PersistentListClearedEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            DPersistentSharedDataEvents_SinkHelper sink = ((DPersistentSharedDataEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_PersistentListClearedDelegate != null)
                                        && sink.m_PersistentListClearedDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                // As in every remove, this check uses the size taken before
                                // `RemoveAt`.
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }

        /// <summary>
        /// Receives the object whose events are wanted. The cast throws `InvalidCastException` if
        /// it does not implement `IConnectionPointContainer`. No connection is made here; that
        /// waits for the first add.
        /// </summary>
        public DPersistentSharedDataEvents_EventProvider(object container)
        {
            // Only the weak reference is stored; the cast result is not kept strongly.
            m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }

        /// <summary>
        /// The cleanup that Dispose runs through Object.Finalize: unadvises every sink still
        /// listed and releases the connection point.
        /// </summary>
        ~DPersistentSharedDataEvents_EventProvider()
        {
            // Takes the same lock as add and remove, so a `Dispose` running alongside a
            // subscription waits for it.
            lock (this)
            {
                try
                {
                    // A non-null connection point implies `Init` ran and the list exists. Without
                    // any subscription there is nothing to undo.
                    if ((m_ConnectionPoint != null))
                    {
                        int count = m_aEventSinkHelpers.Count;
                        // Unadvises every listed sink, whatever event it serves. The list and
                        // fields themselves are left as they are.
                        for (int index = 0; (index < count); index = (index + 1))
                        {
                            DPersistentSharedDataEvents_SinkHelper sink = ((DPersistentSharedDataEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        }
                        // One release of the connection point, after all its sinks are
                        // disconnected.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (System.Exception)
                {
                    // A finalizer must not throw.
                }
            }
        }

        /// <summary>
        /// Invoking `Object.Finalize` through reflection dispatches virtually to the destructor
        /// above, so `Dispose` runs the same cleanup. `SuppressFinalize` then stops the garbage
        /// collector from running it a second time.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Called after the cleanup, so if the cleanup throws out of `Invoke`, finalization is
            // still pending.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Subscribing through DPersistentSharedDataEvents_Event calls the add and remove methods
        /// above.
        /// </summary>
        event DPersistentSharedDataEvents_PersistentListChangedEventHandler DPersistentSharedDataEvents_Event.PersistentListChanged
        {
            // Explicit implementations forward to the public methods; this is how subscriptions
            // made through the `_Event` interface reach the provider.
            add { add_PersistentListChanged(value); }
            remove { remove_PersistentListChanged(value); }
        }

        /// <summary>
        /// Forwards like the event above; subscription behavior is entirely in
        /// `add_PersistentEntryAdded` and `remove_PersistentEntryAdded`.
        /// </summary>
        event DPersistentSharedDataEvents_PersistentEntryAddedEventHandler DPersistentSharedDataEvents_Event.PersistentEntryAdded
        {
            add { add_PersistentEntryAdded(value); }
            remove { remove_PersistentEntryAdded(value); }
        }

        event DPersistentSharedDataEvents_PersistentEntryRemovedEventHandler DPersistentSharedDataEvents_Event.PersistentEntryRemoved
        {
            add { add_PersistentEntryRemoved(value); }
            remove { remove_PersistentEntryRemoved(value); }
        }

        event DPersistentSharedDataEvents_PersistentEntryChangedEventHandler DPersistentSharedDataEvents_Event.PersistentEntryChanged
        {
            add { add_PersistentEntryChanged(value); }
            remove { remove_PersistentEntryChanged(value); }
        }

        /// <summary>
        /// The position-based event forwards the same way, with its own delegate type.
        /// </summary>
        event DPersistentSharedDataEvents_PersistentEntryChangedAtEventHandler DPersistentSharedDataEvents_Event.PersistentEntryChangedAt
        {
            add { add_PersistentEntryChangedAt(value); }
            remove { remove_PersistentEntryChangedAt(value); }
        }

        event DPersistentSharedDataEvents_PersistentListClearedEventHandler DPersistentSharedDataEvents_Event.PersistentListCleared
        {
            add { add_PersistentListCleared(value); }
            remove { remove_PersistentListCleared(value); }
        }
    }

    /// <summary>
    /// Events interface for the RegistrationManager object
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("00000000-FD3A-47E9-BDEA-1B233AD88095")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    public interface DRegistrationManagerEvents
    {

        /// <summary>
        /// Both shorts are passed by reference, so values a handler writes are carried back to the
        /// server when the call returns. `PreserveSig` keeps the managed signature `void`, with no
        /// `HRESULT` translation.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        void SafeToClose(ref short result, ref short UserInformed);
    }

    /// <summary>
    /// The delegate mirrors the by-reference parameters, so an event handler can set them just as a
    /// sink method could.
    /// </summary>
    [ComVisible(false)]
    public delegate void DRegistrationManagerEvents_SafeToCloseEventHandler(
                    ref short result, ref short UserInformed);

    /// <summary>
    /// Managed events of DRegistrationManagerEvents; the runtime routes them to
    /// DRegistrationManagerEvents_EventProvider.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(DRegistrationManagerEvents), typeof(DRegistrationManagerEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)))]
    [ComVisible(false)]
    public interface DRegistrationManagerEvents_Event
    {
        /// <summary>
        /// The only event of this interface. The attribute above names the provider type that
        /// receives subscriptions.
        /// </summary>
        event DRegistrationManagerEvents_SafeToCloseEventHandler SafeToClose;
    }

    /// <summary>
    /// Events interface for the SharedData object
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("00000000-FF00-46A0-8D60-B75B38D18212")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    public interface DSharedDataEvents
    {
        /// <summary>
        /// Event triggered when shared data value list is changed
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        void ListChanged();

        /// <summary>
        /// Event triggered when adding new entry to shared data
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        void EntryAdded([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String key);

        /// <summary>
        /// Event triggered when removing entry from shared data
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(120)]
        void EntryRemoved([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String key);

        /// <summary>
        /// Event triggered when changing entry in shared data
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(130)]
        void EntryChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String key);

        /// <summary>
        /// Event triggered when changing entry at index in shared data
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(140)]
        void EntryChangedAt([System.Runtime.InteropServices.InAttribute()] int position);

        /// <summary>
        /// Event triggered when shared data list is cleared
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(150)]
        void ListCleared();
    }

    /// <summary>
    /// These delegates mirror the persistent-shared-data ones, with the same parameter types, but
    /// are bound to `DSharedDataEvents`, whose dispatch IDs are 100 to 150 instead of 200 to 250.
    /// </summary>
    [ComVisible(false)]
    public delegate void DSharedDataEvents_ListChangedEventHandler();
    [ComVisible(false)]
    public delegate void DSharedDataEvents_EntryAddedEventHandler(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] String key);
    [ComVisible(false)]
    public delegate void DSharedDataEvents_EntryRemovedEventHandler(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] String key);
    [ComVisible(false)]
    public delegate void DSharedDataEvents_EntryChangedEventHandler(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] String key);
    /// <summary>
    /// A by-value integer position, as in the persistent counterpart.
    /// </summary>
    [ComVisible(false)]
    public delegate void DSharedDataEvents_EntryChangedAtEventHandler([System.Runtime.InteropServices.InAttribute()] System.Int32 position);
    /// <summary>
    /// Parameterless; fires for clearing, distinct from the general list-changed event.
    /// </summary>
    [ComVisible(false)]
    public delegate void DSharedDataEvents_ListClearedEventHandler();

    /// <summary>
    /// Managed events of DSharedDataEvents; the runtime routes them to
    /// DSharedDataEvents_EventProvider.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(DSharedDataEvents), typeof(DSharedDataEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)))]
    [ComVisible(false)]
    public interface DSharedDataEvents_Event
    {
        /// <summary>
        /// The attribute on this interface makes the runtime send subscriptions to the provider
        /// type it names, one event per dispinterface method with the same name.
        /// </summary>
        event DSharedDataEvents_ListChangedEventHandler ListChanged;

        event DSharedDataEvents_EntryAddedEventHandler EntryAdded;

        event DSharedDataEvents_EntryRemovedEventHandler EntryRemoved;

        event DSharedDataEvents_EntryChangedEventHandler EntryChanged;

        /// <summary>
        /// The only event here with an integer argument instead of a key.
        /// </summary>
        event DSharedDataEvents_EntryChangedAtEventHandler EntryChangedAt;

        event DSharedDataEvents_ListClearedEventHandler ListCleared;
    }

    /// <summary>
    /// Interface for the module manager COM object
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("00000000-FFF8-45BD-9374-1F1B85C8769A")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | (System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))))]
    public interface IModuleManager
    {

        /// <summary>
        /// With no `InterfaceType` attribute, a `ComImport` interface defaults to dual, so
        /// declaration order fixes the vtable slots. Inserting or reordering members would call
        /// different server methods. Without `PreserveSig`, a failing `HRESULT` is thrown as an
        /// exception and the `bool` is the returned value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2000)]
        bool IsOasisRunning();

        /// <summary>
        /// The `ModuleType` argument is passed by value as its underlying enum value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2010)]
        bool ActivateModule([System.Runtime.InteropServices.InAttribute()] ModuleType ModuleType);

        /// <summary>
        /// Each of these closing calls returns the server's `bool` answer; failure `HRESULT`s still
        /// arrive as exceptions rather than `false`.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2020)]
        bool CloseApplication();

        [System.Runtime.InteropServices.DispIdAttribute(2030)]
        bool CloseModuleAndReturnToOas();

        /// <summary>
        /// Takes no arguments; the answer comes from the server's own state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2040)]
        bool CanClose();
    }

    /// <summary>
    /// Interface for PersistentSharedData COM object
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("00000001-0567-4A84-A1C6-ACD8A16A6913")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | (System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))))]
    public interface IPersistentSharedData
    {

        /// <summary>
        /// Entries can be reached by key or by position. Declaration order, not dispatch ID order,
        /// fixes the vtable, so members must stay in this order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2000)]
        bool PersistentHasKey([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String key);

        /// <summary>
        /// The key is passed as an input `BSTR`; the result reports the server's outcome as a
        /// `bool`.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2020)]
        bool PersistentRemove([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String key);

        /// <summary>
        /// The returned `BSTR` is converted to a managed string and freed by the marshaler.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2030)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]

        System.String PersistentGetValue([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String key);

        /// <summary>
        /// Key and value are both input `BSTR`s; nothing is written back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2040)]
        bool PersistentSetAt([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String key,
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String val);

        /// <summary>
        /// Takes the position first, then the key and value, all as input-only parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2050)]
        bool PersistentSetAtIndex([System.Runtime.InteropServices.InAttribute()] int index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String key,
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String val);

        /// <summary>
        /// Returns the server's integer for the key; this declaration does not fix the value used
        /// for a missing key.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2060)]
        int PersistentFindKey([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String key);

        /// <summary>
        /// Index-based getter; with `PersistentGetCount` it lets a caller walk entries without
        /// knowing their keys.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2070)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]

        System.String PersistentGetKeyAt([System.Runtime.InteropServices.InAttribute()] int index);

        [System.Runtime.InteropServices.DispIdAttribute(2080)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]

        System.String PersistentGetValueAt([System.Runtime.InteropServices.InAttribute()] int index);

        /// <summary>
        /// Only the server's data defines the range of valid indexes for the index-based members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2090)]
        int PersistentGetCount();

        /// <summary>
        /// The list-cleared event in `DPersistentSharedDataEvents` is the event counterpart of this
        /// call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2100)]
        bool PersistentClear();
    }

    /// <summary>
    /// Interface for RegistrationManager COM object
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("00000001-05EE-4CFB-8A83-866757277A66")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | (System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))))]
    public interface IRegistrationManager
    {

        /// <summary>
        /// Same dual-interface layout rule: the order of these four members fixes their vtable
        /// slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        bool RegisterIntoNoah();

        [System.Runtime.InteropServices.DispIdAttribute(110)]
        bool UnregisterFromNoah();

        /// <summary>
        /// `UnmanagedType.Interface` returns a raw interface pointer, which the runtime wraps as
        /// `OfficeCtrl` from another interop namespace.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(200)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]

        global::Interop.Office.OfficeCtrl CreateOfficeInstance();

        /// <summary>
        /// Returns the server's `bool` outcome; failures surface as exceptions like the other
        /// members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(300)]
        bool RegisterPrintHandlerIntoNoah();
    }
}
