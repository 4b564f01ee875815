/*
 * Checks that TrySetAndGetLocatorContainer returns the same Unity container on every call. It also
 * checks that a named instance registered in that container after the first call can be resolved
 * through ServiceLocator.Current, which ties the two together.
 */
using CommonServiceLocator;
using NUnit.Framework;
using Unity;
using Welsario.EntLib.Unity;

namespace Welsario.EntLib.Tests
{
    [TestFixture]
    public class ServiceLocatorTests
    {
        [Test]
        public void LocatorContainerIsCreatedOnceAndServesRegistrations()
        {
            var container = ServiceLocatorExtensions.TrySetAndGetLocatorContainer();
            container.RegisterInstance<string>("greeting", "hello");

            Assert.AreSame(container, ServiceLocatorExtensions.TrySetAndGetLocatorContainer());
            Assert.AreEqual("hello", ServiceLocator.Current.GetInstance<string>("greeting"));
        }
    }
}
