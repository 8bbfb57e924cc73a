/*
 * Initialises the static IoCFactory and checks two things: Resolve maps an interface to its
 * registered class, and it wraps the container's failure for unregistered types. The IoCFactory
 * collection keeps these tests from running in parallel with other tests that initialise the same
 * static factory.
 */
using System;
using QuareTix.Contracts.DBInterfaces;
using QuareTix.Contracts.Model;
using QuareTix.Infrastructure;
using Xunit;

namespace QuareTix.Tests.Infrastructure
{
    [Collection("IoCFactory")]
    public class IoCFactoryTests
    {
        private static void Initzialize()
        {
            IoCFactory.Initzialize(new IoCFactoryConfiguration
            {
                SdfFilePath = "WBPro.sdf",
                ExeName = typeof(IoCFactoryTests).Assembly.GetName().Name
            });
        }

        [Fact]
        public void Resolve_gives_the_class_of_QuareTix_Contracts_behind_its_default_interface()
        {
            Initzialize();

            Assert.IsType<Tariff>(IoCFactory.Resolve<ITariff>());
        }

        [Fact]
        public void Resolve_of_a_type_nothing_registers_throws_with_the_container_failure_inside()
        {
            Initzialize();

            // The thrown type must be exactly Exception, and the container's own error is kept as
            // its InnerException.
            var ex = Assert.Throws<Exception>(() => IoCFactory.Resolve<IServiceProvider>());
            Assert.StartsWith("Requested type is not registered with the IoC", ex.Message);
            Assert.NotNull(ex.InnerException);
        }
    }
}
