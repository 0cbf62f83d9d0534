// Stand-in for the server behind RegistrationManagerClass: its key/value lists, kept in memory.
using System;
using System.Collections.Generic;

namespace RegistrationServer
{
    /// <summary>
    /// An ordered list of key/value entries with unique keys, raising an event for each change.
    /// Serves both the shared data and the persistent shared data.
    /// </summary>
    internal sealed class EntryList
    {
        private readonly List<KeyValuePair<string, string>> m_Entries = new List<KeyValuePair<string, string>>();
        private readonly Action<string> m_EntryAdded;
        private readonly Action<string> m_EntryChanged;
        private readonly Action<int> m_EntryChangedAt;
        private readonly Action<string> m_EntryRemoved;
        private readonly Action m_ListChanged;
        private readonly Action m_ListCleared;

        internal EntryList(Action<string> entryAdded, Action<string> entryChanged, Action<int> entryChangedAt,
                           Action<string> entryRemoved, Action listChanged, Action listCleared)
        {
            m_EntryAdded = entryAdded;
            m_EntryChanged = entryChanged;
            m_EntryChangedAt = entryChangedAt;
            m_EntryRemoved = entryRemoved;
            m_ListChanged = listChanged;
            m_ListCleared = listCleared;
        }

        internal bool HasKey(string key) => FindKey(key) >= 0;

        internal string GetValue(string key) => GetValueAt(FindKey(key));

        internal int FindKey(string key) => m_Entries.FindIndex(entry => entry.Key == key);

        internal string GetKeyAt(int index) => InRange(index) ? m_Entries[index].Key : null;

        internal string GetValueAt(int index) => InRange(index) ? m_Entries[index].Value : null;

        internal int GetCount() => m_Entries.Count;

        /// <summary>
        /// Appends a new key, or replaces the value of an existing one.
        /// </summary>
        internal bool SetAt(string key, string val)
        {
            int index = FindKey(key);
            if (index < 0)
            {
                m_Entries.Add(new KeyValuePair<string, string>(key, val));
                m_EntryAdded(key);
            }
            else
            {
                m_Entries[index] = new KeyValuePair<string, string>(key, val);
                m_EntryChanged(key);
            }
            m_ListChanged();
            return true;
        }

        internal bool SetAtIndex(int index, string key, string val)
        {
            if (!InRange(index))
            {
                return false;
            }
            m_Entries[index] = new KeyValuePair<string, string>(key, val);
            m_EntryChangedAt(index);
            m_ListChanged();
            return true;
        }

        internal bool Remove(string key)
        {
            int index = FindKey(key);
            if (index < 0)
            {
                return false;
            }
            m_Entries.RemoveAt(index);
            m_EntryRemoved(key);
            m_ListChanged();
            return true;
        }

        internal bool Clear()
        {
            m_Entries.Clear();
            m_ListCleared();
            return true;
        }

        private bool InRange(int index) => index >= 0 && index < m_Entries.Count;
    }
}
