/*
 * Adapts the Simple Injector container to the common service locator, so code resolving through
 * ServiceLocator gets this container's registrations.
 */
using CommonServiceLocator;
using SimpleInjector;
using System;
using System.Collections.Generic;

namespace EditionBase
{
    public class SimpleServiceLocator : ServiceLocatorImplBase
    {
        private readonly Container _container;

        public SimpleServiceLocator(Container container)
        {
            _container = container;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            // The key is ignored, so keyed requests resolve by type only.
            return _container.GetInstance(serviceType);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return _container.GetAllInstances(serviceType);
        }
    }
}
