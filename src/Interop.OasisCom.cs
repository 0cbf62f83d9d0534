#pragma warning disable CS1591, CS0108

namespace Interop.OasisCom
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using Interop.Office;

    /// <summary>
    /// ISharedData Interface
    /// </summary>
    [ComImport()]
    [Guid("00000001-1948-4096-B467-DF38B19A6A88")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ISharedData
    {
        /// <summary>
        /// HasKey Method
        /// </summary>
        [DispId(1000)]
        bool HasKey([In, MarshalAs(UnmanagedType.BStr)] string key);

        /// <summary>
        /// Remove Method
        /// </summary>
        [DispId(1020)]
        bool Remove([In, MarshalAs(UnmanagedType.BStr)] string key);

        /// <summary>
        /// GetValue Method
        /// </summary>
        [DispId(1030)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetValue([In, MarshalAs(UnmanagedType.BStr)] string key);

        /// <summary>
        /// SetAt Method
        /// </summary>
        [DispId(1040)]
        bool SetAt([In, MarshalAs(UnmanagedType.BStr)] string key, [In, MarshalAs(UnmanagedType.BStr)] string val);

        /// <summary>
        /// SetAtIndex Method
        /// </summary>
        [DispId(1050)]
        bool SetAtIndex([In] int index, [In, MarshalAs(UnmanagedType.BStr)] string key, [In, MarshalAs(UnmanagedType.BStr)] string val);

        /// <summary>
        /// FindKey Method
        /// </summary>
        [DispId(1060)]
        int FindKey([In, MarshalAs(UnmanagedType.BStr)] string key);

        /// <summary>
        /// GetKeyAt Method
        /// </summary>
        [DispId(1070)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetKeyAt([In] int index);

        /// <summary>
        /// GetValueAt Method
        /// </summary>
        [DispId(1080)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetValueAt([In] int index);

        /// <summary>
        /// GetCount Method
        /// </summary>
        [DispId(1090)]
        int GetCount();

        /// <summary>
        /// Clear Method
        /// </summary>
        [DispId(1100)]
        bool Clear();
    }

    /// <summary>
    /// ISplashScreen Interface
    /// </summary>
    [ComImport()]
    [Guid("00000001-1EC6-4AB4-B9B8-A15B5ACC6AAA")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ISplashScreen
    {
        /// <summary>
        /// Show Method
        /// </summary>
        [DispId(1000)]
        bool Show();

        /// <summary>
        /// Hide Method
        /// </summary>
        [DispId(1010)]
        bool Hide();
    }

    /// <summary>
    /// ModuleType Enumeration
    /// </summary>
    [Guid("00000001-210B-4AB1-B112-7A247E8C2A74")]
    public enum ModuleType
    {
        /// <summary>
        /// ModuleType_None Constant
        /// </summary>
        ModuleType_None = 0,

        /// <summary>
        /// ModuleType_LegacyOasisPlus Constant
        /// </summary>
        ModuleType_LegacyOasisPlus = 1,

        /// <summary>
        /// ModuleType_FittingModuleNavigator Constant
        /// </summary>
        ModuleType_FittingModuleNavigator = 2,

        /// <summary>
        /// ModuleType_Sapphire Constant
        /// </summary>
        ModuleType_Sapphire = 3,

        /// <summary>
        /// ModuleType_ClientManager Constant
        /// </summary>
        ModuleType_ClientManager = 4,
    }

    /// <summary>
    /// ISessionSelector Interface
    /// </summary>
    public interface ISessionSelector
    {
    }

    /// <summary>
    /// RegistrationManager Interface
    /// </summary>
    [ComImport()]
    [Guid("00000001-05EE-4CFB-8A83-866757277A66")]
    [CoClass(typeof(RegistrationManagerClass))]
    public interface RegistrationManager : IRegistrationManager, DRegistrationManagerEvents_Event
    {
    }

    /// <summary>
    /// RegistrationManagerClass Coclass
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Interop.OasisCom.DRegistrationManagerEvents\0Interop.OasisCom.DSharedDataEvents\0Interop.OasisCom.DPersistentSharedDataEvents\0\0")]
    [Guid("00000001-2633-4BCF-892C-56CB89873325")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RegistrationManagerClass : IRegistrationManager, RegistrationManager, DRegistrationManagerEvents_Event, ISharedData, IPersistentSharedData, IModuleManager, ISplashScreen, ISessionSelector, DSharedDataEvents_Event, DPersistentSharedDataEvents_Event
    {
        /// <summary>
        /// RegisterIntoNoah Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        public virtual extern bool RegisterIntoNoah();

        /// <summary>
        /// UnregisterFromNoah Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(110)]
        public virtual extern bool UnregisterFromNoah();

        /// <summary>
        /// CreateOfficeInstance Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(200)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern OfficeCtrl CreateOfficeInstance();

        /// <summary>
        /// RegisterPrintHandlerIntoNoah Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(300)]
        public virtual extern bool RegisterPrintHandlerIntoNoah();

        /// <summary>
        /// HasKey Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool HasKey([In, MarshalAs(UnmanagedType.BStr)] string key);

        /// <summary>
        /// Remove Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([In, MarshalAs(UnmanagedType.BStr)] string key);

        /// <summary>
        /// GetValue Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetValue([In, MarshalAs(UnmanagedType.BStr)] string key);

        /// <summary>
        /// SetAt Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetAt([In, MarshalAs(UnmanagedType.BStr)] string key, [In, MarshalAs(UnmanagedType.BStr)] string val);

        /// <summary>
        /// SetAtIndex Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetAtIndex([In] int index, [In, MarshalAs(UnmanagedType.BStr)] string key, [In, MarshalAs(UnmanagedType.BStr)] string val);

        /// <summary>
        /// FindKey Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int FindKey([In, MarshalAs(UnmanagedType.BStr)] string key);

        /// <summary>
        /// GetKeyAt Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetKeyAt([In] int index);

        /// <summary>
        /// GetValueAt Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetValueAt([In] int index);

        /// <summary>
        /// GetCount Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetCount();

        /// <summary>
        /// Clear Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Clear();

        /// <summary>
        /// PersistentHasKey Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool PersistentHasKey([In, MarshalAs(UnmanagedType.BStr)] string key);

        /// <summary>
        /// PersistentRemove Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool PersistentRemove([In, MarshalAs(UnmanagedType.BStr)] string key);

        /// <summary>
        /// PersistentGetValue Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string PersistentGetValue([In, MarshalAs(UnmanagedType.BStr)] string key);

        /// <summary>
        /// PersistentSetAt Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool PersistentSetAt([In, MarshalAs(UnmanagedType.BStr)] string key, [In, MarshalAs(UnmanagedType.BStr)] string val);

        /// <summary>
        /// PersistentSetAtIndex Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool PersistentSetAtIndex([In] int index, [In, MarshalAs(UnmanagedType.BStr)] string key, [In, MarshalAs(UnmanagedType.BStr)] string val);

        /// <summary>
        /// PersistentFindKey Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int PersistentFindKey([In, MarshalAs(UnmanagedType.BStr)] string key);

        /// <summary>
        /// PersistentGetKeyAt Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string PersistentGetKeyAt([In] int index);

        /// <summary>
        /// PersistentGetValueAt Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string PersistentGetValueAt([In] int index);

        /// <summary>
        /// PersistentGetCount Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int PersistentGetCount();

        /// <summary>
        /// PersistentClear Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool PersistentClear();

        /// <summary>
        /// IsOasisRunning Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsOasisRunning();

        /// <summary>
        /// ActivateModule Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ActivateModule([In] ModuleType ModuleType);

        /// <summary>
        /// CloseApplication Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CloseApplication();

        /// <summary>
        /// CloseModuleAndReturnToOas Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CloseModuleAndReturnToOas();

        /// <summary>
        /// CanClose Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CanClose();

        /// <summary>
        /// Show Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Show();

        /// <summary>
        /// Hide Method
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Hide();

        /// <summary>
        /// SafeToClose Event
        /// </summary>
        public virtual extern event DRegistrationManagerEvents_SafeToCloseEventHandler SafeToClose;

        /// <summary>
        /// ListChanged Event
        /// </summary>
        public virtual extern event DSharedDataEvents_ListChangedEventHandler ListChanged;

        /// <summary>
        /// EntryAdded Event
        /// </summary>
        public virtual extern event DSharedDataEvents_EntryAddedEventHandler EntryAdded;

        /// <summary>
        /// EntryRemoved Event
        /// </summary>
        public virtual extern event DSharedDataEvents_EntryRemovedEventHandler EntryRemoved;

        /// <summary>
        /// EntryChanged Event
        /// </summary>
        public virtual extern event DSharedDataEvents_EntryChangedEventHandler EntryChanged;

        /// <summary>
        /// EntryChangedAt Event
        /// </summary>
        public virtual extern event DSharedDataEvents_EntryChangedAtEventHandler EntryChangedAt;

        /// <summary>
        /// ListCleared Event
        /// </summary>
        public virtual extern event DSharedDataEvents_ListClearedEventHandler ListCleared;

        /// <summary>
        /// PersistentListChanged Event
        /// </summary>
        public virtual extern event DPersistentSharedDataEvents_PersistentListChangedEventHandler PersistentListChanged;

        /// <summary>
        /// PersistentEntryAdded Event
        /// </summary>
        public virtual extern event DPersistentSharedDataEvents_PersistentEntryAddedEventHandler PersistentEntryAdded;

        /// <summary>
        /// PersistentEntryRemoved Event
        /// </summary>
        public virtual extern event DPersistentSharedDataEvents_PersistentEntryRemovedEventHandler PersistentEntryRemoved;

        /// <summary>
        /// PersistentEntryChanged Event
        /// </summary>
        public virtual extern event DPersistentSharedDataEvents_PersistentEntryChangedEventHandler PersistentEntryChanged;

        /// <summary>
        /// PersistentEntryChangedAt Event
        /// </summary>
        public virtual extern event DPersistentSharedDataEvents_PersistentEntryChangedAtEventHandler PersistentEntryChangedAt;

        /// <summary>
        /// PersistentListCleared Event
        /// </summary>
        public virtual extern event DPersistentSharedDataEvents_PersistentListClearedEventHandler PersistentListCleared;
    }
}
#pragma warning restore CS1591, CS0108
