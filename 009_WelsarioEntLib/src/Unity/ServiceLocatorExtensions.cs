using System;
using System.Diagnostics;
using System.Linq;
using CommonServiceLocator;
using Unity;
using Unity.ServiceLocation;

namespace Welsario.EntLib.Unity
{
    /// <summary>
    /// Common collection of Unity ServiceLocator extensions
    /// </summary>
    public static class ServiceLocatorExtensions
    {
        /// <summary>
        /// Try attempts to set and retrieve a valid Unity locator provider. If the
        /// service locator has already been set, then the supplied container is not used.
        /// </summary>
        /// <remarks>
        /// If the Current retrieval fails, then creation of a unity container is performed.
        /// Ideally, logging is not used until the container is verified to be available.
        /// Subscribing to the appdomain Unhandled exception is an alternative.
        /// </remarks>
        /// <returns>Returns the resolved Unity Container from the Service Locator when available</returns>
        /// <example>
        /// var container = ServiceLocatorExtensions.TrySetAndGetLocatorContainer();
        /// var mySetting = container.Resolve<IMySettings>();
        /// </example>
        [DebuggerNonUserCode]
        public static IUnityContainer TrySetAndGetLocatorContainer()
        {
            IServiceLocator locator;

            // ServiceLocator.Current throws when no locator provider has been set, and that
            // exception is the signal to create one here.
            try
            {
                // could be under exception based flow control
                locator = ServiceLocator.Current;
            }
            catch (Exception)
            {
                // assign a container for the container
                locator = new UnityServiceLocator(new UnityContainer());

                // The lambda captures this locator, so every later ServiceLocator.Current returns
                // the same instance and container.
                ServiceLocator.SetLocatorProvider(() => locator);
            }

            // return - whichever assigned or retrieved
            return locator.GetInstance<IUnityContainer>();
        }
    }
}
