/*
 * Checks that a KsWrapper reports itself unregistered, reports module 1 unregistered through the
 * static check, and returns an empty serial number.
 */
using QuareTix.Common;
using Xunit;

namespace QuareTix.Tests.StubsNative
{
    /// <summary>The licence DLL's stand-in (stubs/ks) through 008's KsWrapper.</summary>
    public class KsTests
    {
        [Fact]
        public void KsWrapperReportsNotRegistered()
        {
            var wrapper = new KsWrapper("pv");

            Assert.False(wrapper.IsRegistered());
            // This is a static call, so its result cannot depend on the instance above.
            Assert.False(KsWrapper.isRegistered_Modul(1));
            Assert.Equal("", wrapper.GetSerialNumber());
        }
    }
}
