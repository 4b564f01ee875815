// Stand-in for Unity.ServiceLocation.UnityServiceLocator (package Unity.ServiceLocation is not
// served): a CommonServiceLocator IServiceLocator that resolves through a Unity container.
using System;
using System.Collections.Generic;
using CommonServiceLocator;

namespace Unity.ServiceLocation
{
    public class UnityServiceLocator : ServiceLocatorImplBase, IDisposable
    {
        private IUnityContainer container;

        public UnityServiceLocator(IUnityContainer container)
        {
            // This stub only keeps the container. Unity.ServiceLocation's constructor also
            // registers the locator in the container as IServiceLocator, so resolving
            // IServiceLocator from the container here does not give this object back.
            this.container = container;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            if (container == null) throw new ObjectDisposedException("container");
            return container.Resolve(serviceType, key);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            if (container == null) throw new ObjectDisposedException("container");
            return container.ResolveAll(serviceType);
        }

        public void Dispose()
        {
            if (container != null)
            {
                container.Dispose();
                container = null;
            }
        }
    }
}
