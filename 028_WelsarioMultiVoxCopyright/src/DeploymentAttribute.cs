namespace Welsario.Framework
{
    using System;
    using System.ComponentModel;
    using Welsario.MultiVox.Copyright;

    /// <summary>
    /// Marks code that belongs to a deployment of the application. Without arguments it stands for
    /// the licensed deployment; with a name it ties the code to the named deployment
    /// ("INCOMPLETE", "DEVELOPMENT", ...) and tells whether it is enabled there.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class DeploymentAttribute : Attribute
    {
        public DeploymentAttribute()
        {
        }

        public DeploymentAttribute(string name, bool enabled)
        {
            Name = name;
            Enabled = enabled;
        }

        public string Name { get; private set; }

        public bool Enabled { get; private set; }

        /// <summary>
        /// Expiration date of the licence the deployment runs under, read from the HASP key.
        /// </summary>
        public DateTime DateTime
        {
            get
            {
                return HaspKey.ExpirationDate;
            }
        }
    }

    /// <summary>
    /// Marks code that needs a HASP key to run.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class HaspDeploymentAttribute : Attribute
    {
        /// <summary>
        /// Throws LicenseException when no HASP key is attached.
        /// </summary>
        public void Check()
        {
            if (!HaspKey.Find())
                throw new LicenseException(typeof(HaspDeploymentAttribute), this, "No HASP key found.");
        }
    }
}
