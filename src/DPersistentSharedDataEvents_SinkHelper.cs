/*
 * Receives the DPersistentSharedDataEvents callbacks from COM for managed code. COM calls one of
 * the six methods, and each passes its argument to the matching delegate field when one is set;
 * otherwise it returns and does nothing. The fields are public so whoever creates the sink can
 * fill in a handler and the cookie afterwards.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;

namespace Interop.OasisCom
{
	/// <summary>
	/// No class interface is generated, so COM clients see this object only through the
	/// DPersistentSharedDataEvents interface it implements; FHidden marks the type as hidden in the
	/// type library.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class DPersistentSharedDataEvents_SinkHelper : DPersistentSharedDataEvents
	{
		/// <summary>
		/// Each of these fields is read by exactly one callback method, and a null field makes that
		/// callback a no-op.
		/// </summary>
		public DPersistentSharedDataEvents_PersistentListChangedEventHandler m_PersistentListChangedDelegate;
		public DPersistentSharedDataEvents_PersistentEntryAddedEventHandler m_PersistentEntryAddedDelegate;
		public DPersistentSharedDataEvents_PersistentEntryRemovedEventHandler m_PersistentEntryRemovedDelegate;
		public DPersistentSharedDataEvents_PersistentEntryChangedEventHandler m_PersistentEntryChangedDelegate;
		public DPersistentSharedDataEvents_PersistentEntryChangedAtEventHandler m_PersistentEntryChangedAtDelegate;
		public DPersistentSharedDataEvents_PersistentListClearedEventHandler m_PersistentListClearedDelegate;
		/// <summary>
		/// Starts at 0; a caller that advises this sink stores the cookie returned by Advise here
		/// so the connection can later be passed to Unadvise.
		/// </summary>
		public int m_dwCookie;
		public void PersistentListChanged()
		{
			// Reading the field once into a local means another thread setting it to null between
			// the check and the call cannot cause a NullReferenceException.
			DPersistentSharedDataEvents_PersistentListChangedEventHandler persistentListChangedDelegate = this.m_PersistentListChangedDelegate;
			if (persistentListChangedDelegate != null)
			{
				persistentListChangedDelegate();
				return;
			}
		}
		public void PersistentEntryAdded(string key)
		{
			DPersistentSharedDataEvents_PersistentEntryAddedEventHandler persistentEntryAddedDelegate = this.m_PersistentEntryAddedDelegate;
			if (persistentEntryAddedDelegate != null)
			{
				persistentEntryAddedDelegate(key);
				return;
			}
		}
		public void PersistentEntryRemoved(string key)
		{
			DPersistentSharedDataEvents_PersistentEntryRemovedEventHandler persistentEntryRemovedDelegate = this.m_PersistentEntryRemovedDelegate;
			if (persistentEntryRemovedDelegate != null)
			{
				persistentEntryRemovedDelegate(key);
				return;
			}
		}
		public void PersistentEntryChanged(string key)
		{
			DPersistentSharedDataEvents_PersistentEntryChangedEventHandler persistentEntryChangedDelegate = this.m_PersistentEntryChangedDelegate;
			if (persistentEntryChangedDelegate != null)
			{
				persistentEntryChangedDelegate(key);
				return;
			}
		}
		/// <summary>
		/// The position is passed through unchanged, with no range check here.
		/// </summary>
		public void PersistentEntryChangedAt(int position)
		{
			DPersistentSharedDataEvents_PersistentEntryChangedAtEventHandler persistentEntryChangedAtDelegate = this.m_PersistentEntryChangedAtDelegate;
			if (persistentEntryChangedAtDelegate != null)
			{
				persistentEntryChangedAtDelegate(position);
				return;
			}
		}
		public void PersistentListCleared()
		{
			DPersistentSharedDataEvents_PersistentListClearedEventHandler persistentListClearedDelegate = this.m_PersistentListClearedDelegate;
			if (persistentListClearedDelegate != null)
			{
				persistentListClearedDelegate();
				return;
			}
		}
		internal DPersistentSharedDataEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_PersistentListChangedDelegate = null;
			this.m_PersistentEntryAddedDelegate = null;
			this.m_PersistentEntryRemovedDelegate = null;
			this.m_PersistentEntryChangedDelegate = null;
			this.m_PersistentEntryChangedAtDelegate = null;
			this.m_PersistentListClearedDelegate = null;
		}
	}
}
