/*
 * Receives the six DSharedDataEvents callbacks from COM and forwards each to the delegate field of
 * the same name when it is set. The event provider sets exactly one field per sink, so each sink
 * answers one event and drops the rest.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;

namespace Interop.OasisCom
{
	/// <summary>
	/// No class interface is generated, so COM reaches the sink only through DSharedDataEvents;
	/// FHidden hides the type in the type library.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class DSharedDataEvents_SinkHelper : DSharedDataEvents
	{
		public DSharedDataEvents_ListChangedEventHandler m_ListChangedDelegate;
		public DSharedDataEvents_EntryAddedEventHandler m_EntryAddedDelegate;
		public DSharedDataEvents_EntryRemovedEventHandler m_EntryRemovedDelegate;
		public DSharedDataEvents_EntryChangedEventHandler m_EntryChangedDelegate;
		public DSharedDataEvents_EntryChangedAtEventHandler m_EntryChangedAtDelegate;
		public DSharedDataEvents_ListClearedEventHandler m_ListClearedDelegate;
		/// <summary>
		/// Holds the cookie from the provider's Advise call, read back when the sink is unadvised;
		/// it is 0 until then.
		/// </summary>
		public int m_dwCookie;
		public void ListChanged()
		{
			// Copying the field to a local before the null check keeps a concurrent write of null
			// from turning into a NullReferenceException.
			DSharedDataEvents_ListChangedEventHandler listChangedDelegate = this.m_ListChangedDelegate;
			if (listChangedDelegate != null)
			{
				listChangedDelegate();
				return;
			}
		}
		/// <summary>
		/// The key string goes to the handler as received; a null key is passed along without a
		/// check.
		/// </summary>
		public void EntryAdded(string key)
		{
			DSharedDataEvents_EntryAddedEventHandler entryAddedDelegate = this.m_EntryAddedDelegate;
			if (entryAddedDelegate != null)
			{
				entryAddedDelegate(key);
				return;
			}
		}
		public void EntryRemoved(string key)
		{
			DSharedDataEvents_EntryRemovedEventHandler entryRemovedDelegate = this.m_EntryRemovedDelegate;
			if (entryRemovedDelegate != null)
			{
				entryRemovedDelegate(key);
				return;
			}
		}
		public void EntryChanged(string key)
		{
			DSharedDataEvents_EntryChangedEventHandler entryChangedDelegate = this.m_EntryChangedDelegate;
			if (entryChangedDelegate != null)
			{
				entryChangedDelegate(key);
				return;
			}
		}
		public void EntryChangedAt(int position)
		{
			DSharedDataEvents_EntryChangedAtEventHandler entryChangedAtDelegate = this.m_EntryChangedAtDelegate;
			if (entryChangedAtDelegate != null)
			{
				entryChangedAtDelegate(position);
				return;
			}
		}
		public void ListCleared()
		{
			DSharedDataEvents_ListClearedEventHandler listClearedDelegate = this.m_ListClearedDelegate;
			if (listClearedDelegate != null)
			{
				listClearedDelegate();
				return;
			}
		}
		internal DSharedDataEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_ListChangedDelegate = null;
			this.m_EntryAddedDelegate = null;
			this.m_EntryRemovedDelegate = null;
			this.m_EntryChangedDelegate = null;
			this.m_EntryChangedAtDelegate = null;
			this.m_ListClearedDelegate = null;
		}
	}
}
