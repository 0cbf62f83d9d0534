namespace Interop.OasisCom
{
	internal sealed partial class DSharedDataEvents_EventProvider
	{
		/// <summary>
		/// Subscribing through DSharedDataEvents_Event calls this class's add and remove methods.
		/// </summary>
		event DSharedDataEvents_ListChangedEventHandler DSharedDataEvents_Event.ListChanged
		{
			// Each event below is an explicit implementation, reachable only through a
			// DSharedDataEvents_Event reference. It passes the delegate unchanged to the matching
			// add_ or remove_ method.
			add { add_ListChanged(value); }
			remove { remove_ListChanged(value); }
		}
		event DSharedDataEvents_EntryAddedEventHandler DSharedDataEvents_Event.EntryAdded
		{
			add { add_EntryAdded(value); }
			remove { remove_EntryAdded(value); }
		}
		event DSharedDataEvents_EntryRemovedEventHandler DSharedDataEvents_Event.EntryRemoved
		{
			add { add_EntryRemoved(value); }
			remove { remove_EntryRemoved(value); }
		}
		event DSharedDataEvents_EntryChangedEventHandler DSharedDataEvents_Event.EntryChanged
		{
			add { add_EntryChanged(value); }
			remove { remove_EntryChanged(value); }
		}
		event DSharedDataEvents_EntryChangedAtEventHandler DSharedDataEvents_Event.EntryChangedAt
		{
			add { add_EntryChangedAt(value); }
			remove { remove_EntryChangedAt(value); }
		}
		event DSharedDataEvents_ListClearedEventHandler DSharedDataEvents_Event.ListCleared
		{
			add { add_ListCleared(value); }
			remove { remove_ListCleared(value); }
		}
	}
}
