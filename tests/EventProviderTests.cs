using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Interop.OasisCom;
using Xunit;

namespace Interop.OasisCom.Tests
{
    public class EventProviderTests
    {
        [Fact]
        public void ProviderOnANonContainerFailsAtOnce()
        {
            var attribute = typeof(DSharedDataEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();

            var error = Assert.Throws<TargetInvocationException>(() => Activator.CreateInstance(attribute.EventProvider, new object()));

            Assert.IsType<InvalidCastException>(error.InnerException);
        }
    }
}
