/*
 * Attribute for classes that records a container type, which can be set in the constructor or
 * changed later through the property.
 */
namespace Welsario.MultiVox.Base {

    using System;

    [AttributeUsage(AttributeTargets.Class)]
    public class PluggableControllerAttributes : Attribute {

        private Type containerType;

        public Type ContainerType {
            get { return containerType; }
            set { containerType = value; }
        }

        public PluggableControllerAttributes(Type containerType) {
            this.containerType = containerType;
        }
    }
}
