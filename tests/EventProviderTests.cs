using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Interop.OasisCom;
using RegistrationServer;
using Xunit;

namespace Interop.OasisCom.Tests
{
    /// <summary>
    /// The providers' rules for adding and removing handlers, on the shared-data provider.
    /// </summary>
    public class EventProviderTests
    {
        private readonly RegistrationManagerServer m_Server = new RegistrationManagerServer();
        private readonly DSharedDataEvents_Event m_Events;
        private int m_FirstCalls;
        private int m_SecondCalls;

        public EventProviderTests()
        {
            m_Events = m_Server.Events<DSharedDataEvents_Event>();
        }

        private void First(string key) => m_FirstCalls++;

        private void Second(string key) => m_SecondCalls++;

        /// <summary>
        /// A handler on another event shares the provider's sink list, so the removes in these
        /// tests never remove the last sink (see LastRemoveDisconnectsTheHandler).
        /// </summary>
        private void KeepConnected() => m_Events.ListCleared += () => { };

        [Fact]
        public void ProviderOnANonContainerFailsAtOnce()
        {
            var attribute = typeof(DSharedDataEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();

            var error = Assert.Throws<TargetInvocationException>(() => Activator.CreateInstance(attribute.EventProvider, new object()));

            Assert.IsType<InvalidCastException>(error.InnerException);
        }

        [Fact]
        public void HandlerAddedTwiceIsCalledTwiceAndNeedsTwoRemoves()
        {
            KeepConnected();
            m_Events.EntryAdded += First;
            m_Events.EntryAdded += First;
            m_Server.SetAt("a", "1");
            Assert.Equal(2, m_FirstCalls);

            m_Events.EntryAdded -= First;
            m_Server.SetAt("b", "2");
            Assert.Equal(3, m_FirstCalls);

            m_Events.EntryAdded -= First;
            m_Server.SetAt("c", "3");
            Assert.Equal(3, m_FirstCalls);
        }

        [Fact]
        public void RemovingOneOfTwoHandlersLeavesTheOther()
        {
            KeepConnected();
            m_Events.EntryAdded += First;
            m_Events.EntryAdded += Second;

            m_Events.EntryAdded -= Second;
            m_Server.SetAt("a", "1");

            Assert.Equal(1, m_FirstCalls);
            Assert.Equal(0, m_SecondCalls);
        }

        [Fact]
        public void RemovingAHandlerNeverAddedChangesNothing()
        {
            m_Events.EntryAdded -= First;
            m_Events.EntryAdded += First;
            m_Events.EntryAdded -= Second;
            m_Events.EntryRemoved -= First;

            m_Server.SetAt("a", "1");

            Assert.Equal(1, m_FirstCalls);
            Assert.Equal(0, m_SecondCalls);
        }

        [Fact]
        public void LastRemoveDisconnectsTheHandler()
        {
            m_Events.EntryAdded += First;

            // After the last sink is unadvised the provider releases the connection point with
            // Marshal.ReleaseComObject, which .NET on Linux doesn't support: it throws here, where
            // Windows would release the server's connection point.
            Exception error = Record.Exception(() => m_Events.EntryAdded -= First);
            m_Server.SetAt("a", "1");

            Assert.IsType<PlatformNotSupportedException>(error);
            Assert.Equal(0, m_FirstCalls);
        }
    }
}
