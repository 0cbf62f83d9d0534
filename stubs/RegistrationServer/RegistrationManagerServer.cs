// Stand-in for the server behind RegistrationManagerClass, a host program that can't run here
// (and RegistrationManagerClass itself needs COM). It implements the coclass's interfaces in
// memory for the life of the object, and its Events<T>() does the runtime's part of handing a
// caller the event provider that an _Event interface names.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Interop.OasisCom;
using Interop.Office;

namespace RegistrationServer
{
    /// <summary>
    /// Plays the server that registers RegistrationManagerClass, with a connection point for each
    /// of the class's source interfaces.
    /// </summary>
    public class RegistrationManagerServer : IRegistrationManager, ISharedData, IPersistentSharedData, IModuleManager, ISplashScreen, ISessionSelector, IConnectionPointContainer
    {
        private readonly Dictionary<Guid, ConnectionPoint> m_ConnectionPoints = new Dictionary<Guid, ConnectionPoint>();
        private readonly Dictionary<Type, object> m_EventProviders = new Dictionary<Type, object>();
        private readonly EntryList m_SharedData;
        private readonly EntryList m_PersistentSharedData;
        private bool m_Running = true;
        private ModuleType m_ActiveModule = ModuleType.ModuleType_None;
        private bool m_SplashShown;
        private bool m_Registered;

        public RegistrationManagerServer()
        {
            foreach (Type source in new[] { typeof(DRegistrationManagerEvents), typeof(DSharedDataEvents), typeof(DPersistentSharedDataEvents) })
            {
                m_ConnectionPoints.Add(source.GUID, new ConnectionPoint());
            }
            m_SharedData = new EntryList(
                key => Raise<DSharedDataEvents>(sink => sink.EntryAdded(key)),
                key => Raise<DSharedDataEvents>(sink => sink.EntryChanged(key)),
                index => Raise<DSharedDataEvents>(sink => sink.EntryChangedAt(index)),
                key => Raise<DSharedDataEvents>(sink => sink.EntryRemoved(key)),
                () => Raise<DSharedDataEvents>(sink => sink.ListChanged()),
                () => Raise<DSharedDataEvents>(sink => sink.ListCleared()));
            m_PersistentSharedData = new EntryList(
                key => Raise<DPersistentSharedDataEvents>(sink => sink.PersistentEntryAdded(key)),
                key => Raise<DPersistentSharedDataEvents>(sink => sink.PersistentEntryChanged(key)),
                index => Raise<DPersistentSharedDataEvents>(sink => sink.PersistentEntryChangedAt(index)),
                key => Raise<DPersistentSharedDataEvents>(sink => sink.PersistentEntryRemoved(key)),
                () => Raise<DPersistentSharedDataEvents>(sink => sink.PersistentListChanged()),
                () => Raise<DPersistentSharedDataEvents>(sink => sink.PersistentListCleared()));
        }

        /// <summary>
        /// The runtime's part: the event provider that T's ComEventInterfaceAttribute names, with
        /// this server as its container. It is created once per T and kept, so that -= reaches the
        /// provider that += did.
        /// </summary>
        public T Events<T>()
        {
            object provider;
            if (!m_EventProviders.TryGetValue(typeof(T), out provider))
            {
                ComEventInterfaceAttribute attribute = typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>();
                provider = Activator.CreateInstance(attribute.EventProvider, this);
                m_EventProviders.Add(typeof(T), provider);
            }
            return (T)provider;
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ConnectionPoint connectionPoint;
            if (!m_ConnectionPoints.TryGetValue(riid, out connectionPoint))
            {
                throw new COMException("No connection point for this interface.", ConnectionPoint.CONNECT_E_NOCONNECTION);
            }
            ppCP = connectionPoint;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();

        /// <summary>
        /// Calls each sink advised for the source interface T, in Advise order.
        /// </summary>
        private void Raise<T>(Action<T> call)
        {
            foreach (T sink in m_ConnectionPoints[typeof(T).GUID].Sinks<T>())
            {
                call(sink);
            }
        }

        public bool HasKey(string key) => m_SharedData.HasKey(key);
        public bool Remove(string key) => m_SharedData.Remove(key);
        public string GetValue(string key) => m_SharedData.GetValue(key);
        public bool SetAt(string key, string val) => m_SharedData.SetAt(key, val);
        public bool SetAtIndex(int index, string key, string val) => m_SharedData.SetAtIndex(index, key, val);
        public int FindKey(string key) => m_SharedData.FindKey(key);
        public string GetKeyAt(int index) => m_SharedData.GetKeyAt(index);
        public string GetValueAt(int index) => m_SharedData.GetValueAt(index);
        public int GetCount() => m_SharedData.GetCount();
        public bool Clear() => m_SharedData.Clear();

        public bool PersistentHasKey(string key) => m_PersistentSharedData.HasKey(key);
        public bool PersistentRemove(string key) => m_PersistentSharedData.Remove(key);
        public string PersistentGetValue(string key) => m_PersistentSharedData.GetValue(key);
        public bool PersistentSetAt(string key, string val) => m_PersistentSharedData.SetAt(key, val);
        public bool PersistentSetAtIndex(int index, string key, string val) => m_PersistentSharedData.SetAtIndex(index, key, val);
        public int PersistentFindKey(string key) => m_PersistentSharedData.FindKey(key);
        public string PersistentGetKeyAt(int index) => m_PersistentSharedData.GetKeyAt(index);
        public string PersistentGetValueAt(int index) => m_PersistentSharedData.GetValueAt(index);
        public int PersistentGetCount() => m_PersistentSharedData.GetCount();
        public bool PersistentClear() => m_PersistentSharedData.Clear();

        public bool IsOasisRunning() => m_Running;

        public bool ActivateModule(ModuleType ModuleType)
        {
            if (ModuleType == ModuleType.ModuleType_None)
            {
                return false;
            }
            m_ActiveModule = ModuleType;
            return true;
        }

        /// <summary>
        /// Stops the server when every advised SafeToClose handler leaves it safe to close.
        /// </summary>
        public bool CloseApplication()
        {
            if (!CanClose())
            {
                return false;
            }
            m_Running = false;
            return true;
        }

        public bool CloseModuleAndReturnToOas()
        {
            if (m_ActiveModule == ModuleType.ModuleType_None)
            {
                return false;
            }
            m_ActiveModule = ModuleType.ModuleType_None;
            return true;
        }

        /// <summary>
        /// Asks every advised sink through SafeToClose; a handler that writes 0 into result makes
        /// it false.
        /// </summary>
        public bool CanClose()
        {
            short result = 1;
            short userInformed = 0;
            Raise<DRegistrationManagerEvents>(sink => sink.SafeToClose(ref result, ref userInformed));
            return result != 0;
        }

        public bool Show()
        {
            bool wasHidden = !m_SplashShown;
            m_SplashShown = true;
            return wasHidden;
        }

        public bool Hide()
        {
            bool wasShown = m_SplashShown;
            m_SplashShown = false;
            return wasShown;
        }

        public bool RegisterIntoNoah()
        {
            bool wasUnregistered = !m_Registered;
            m_Registered = true;
            return wasUnregistered;
        }

        public bool UnregisterFromNoah()
        {
            bool wasRegistered = m_Registered;
            m_Registered = false;
            return wasRegistered;
        }

        public OfficeCtrl CreateOfficeInstance() => new OfficeControl();

        public bool RegisterPrintHandlerIntoNoah() => m_Registered;
    }
}
