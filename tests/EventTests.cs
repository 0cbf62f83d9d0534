using System;
using System.Collections.Generic;
using Interop.OasisCom;
using RegistrationServer;
using Xunit;

namespace Interop.OasisCom.Tests
{
    /// <summary>
    /// Each job's events, subscribed as the runtime joins them (through the provider that the
    /// _Event interface names) and raised by the server's own members.
    /// </summary>
    public class EventTests
    {
        /// <summary>
        /// A new instance for each test gives every test a fresh server and an empty m_Received.
        /// </summary>
        private readonly RegistrationManagerServer m_Server = new RegistrationManagerServer();
        private readonly List<string> m_Received = new List<string>();

        [Fact]
        public void SharedDataChangesReachEachOfTheSixEvents()
        {
            DSharedDataEvents_Event events = m_Server.Events<DSharedDataEvents_Event>();
            events.ListChanged += () => m_Received.Add("ListChanged");
            events.EntryAdded += key => m_Received.Add("EntryAdded " + key);
            events.EntryRemoved += key => m_Received.Add("EntryRemoved " + key);
            events.EntryChanged += key => m_Received.Add("EntryChanged " + key);
            events.EntryChangedAt += position => m_Received.Add("EntryChangedAt " + position);
            events.ListCleared += () => m_Received.Add("ListCleared");

            m_Server.SetAt("a", "1");
            m_Server.SetAt("b", "2");
            // Key "a" already exists, so this raises EntryChanged rather than EntryAdded, and "a"
            // keeps index 0.
            m_Server.SetAt("a", "3");
            // Index 1 holds "b", which becomes "c"="4". Only the position is reported, not a key.
            m_Server.SetAtIndex(1, "c", "4");
            m_Server.Remove("a");
            // Clear raises ListCleared alone, with no ListChanged after it, which is why the
            // expected list ends there.
            m_Server.Clear();

            Assert.Equal(new[]
            {
                "EntryAdded a", "ListChanged", "EntryAdded b", "ListChanged", "EntryChanged a", "ListChanged",
                "EntryChangedAt 1", "ListChanged", "EntryRemoved a", "ListChanged", "ListCleared",
            }, m_Received);
        }

        [Fact]
        public void PersistentDataChangesReachEachOfTheSixEvents()
        {
            DPersistentSharedDataEvents_Event events = m_Server.Events<DPersistentSharedDataEvents_Event>();
            events.PersistentListChanged += () => m_Received.Add("PersistentListChanged");
            events.PersistentEntryAdded += key => m_Received.Add("PersistentEntryAdded " + key);
            events.PersistentEntryRemoved += key => m_Received.Add("PersistentEntryRemoved " + key);
            events.PersistentEntryChanged += key => m_Received.Add("PersistentEntryChanged " + key);
            events.PersistentEntryChangedAt += position => m_Received.Add("PersistentEntryChangedAt " + position);
            events.PersistentListCleared += () => m_Received.Add("PersistentListCleared");

            m_Server.PersistentSetAt("a", "1");
            m_Server.PersistentSetAt("a", "2");
            // This replaces the key "a" at index 0 with "b", so the remove below finds "b".
            m_Server.PersistentSetAtIndex(0, "b", "3");
            m_Server.PersistentRemove("b");
            m_Server.PersistentClear();

            Assert.Equal(new[]
            {
                "PersistentEntryAdded a", "PersistentListChanged", "PersistentEntryChanged a", "PersistentListChanged",
                "PersistentEntryChangedAt 0", "PersistentListChanged", "PersistentEntryRemoved b", "PersistentListChanged",
                "PersistentListCleared",
            }, m_Received);
        }

        [Fact]
        public void SafeToCloseHandlerThatAnswersNotSafeKeepsTheServerRunning()
        {
            m_Server.Events<DRegistrationManagerEvents_Event>().SafeToClose += (ref short result, ref short userInformed) =>
            {
                m_Received.Add($"SafeToClose {result} {userInformed}");
                // CanClose starts each call with result 1 and userInformed 0, which the handler
                // records before answering not safe.
                result = 0;
            };

            Assert.False(m_Server.CanClose());
            // CloseApplication asks CanClose again, so the handler runs a second time, which gives
            // the two entries below.
            Assert.False(m_Server.CloseApplication());
            Assert.True(m_Server.IsOasisRunning());
            Assert.Equal(new[] { "SafeToClose 1 0", "SafeToClose 1 0" }, m_Received);
        }

        [Fact]
        public void WithNoHandlerAnsweringNotSafeTheServerCloses()
        {
            m_Server.Events<DRegistrationManagerEvents_Event>().SafeToClose += (ref short result, ref short userInformed) =>
                m_Received.Add($"SafeToClose {result} {userInformed}");

            Assert.True(m_Server.CloseApplication());
            Assert.False(m_Server.IsOasisRunning());
            Assert.Equal(new[] { "SafeToClose 1 0" }, m_Received);
        }

        /// <summary>
        /// The runtime disposes each provider when the caller releases the server; from then on no
        /// handler is called.
        /// </summary>
        [Fact]
        public void DisposingEachProviderDisconnectsItsHandlers()
        {
            DSharedDataEvents_Event sharedData = m_Server.Events<DSharedDataEvents_Event>();
            DPersistentSharedDataEvents_Event persistentData = m_Server.Events<DPersistentSharedDataEvents_Event>();
            DRegistrationManagerEvents_Event registration = m_Server.Events<DRegistrationManagerEvents_Event>();
            sharedData.EntryAdded += key => m_Received.Add("EntryAdded " + key);
            sharedData.ListChanged += () => m_Received.Add("ListChanged");
            persistentData.PersistentEntryAdded += key => m_Received.Add("PersistentEntryAdded " + key);
            // If this handler were still advised after Dispose, it would make CanClose return
            // false below.
            registration.SafeToClose += (ref short result, ref short userInformed) => result = 0;

            ((IDisposable)sharedData).Dispose();
            ((IDisposable)persistentData).Dispose();
            ((IDisposable)registration).Dispose();
            m_Server.SetAt("a", "1");
            m_Server.PersistentSetAt("b", "2");

            Assert.True(m_Server.CanClose());
            Assert.Empty(m_Received);
        }
    }
}
