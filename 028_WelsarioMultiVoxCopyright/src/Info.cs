namespace Welsario.MultiVox.Copyright
{
    using System;
    using System.Reflection;
    using Welsario.Framework;

    /// <summary>
    /// Provides static access to all common information about the
    /// application.
    /// </summary>
    public static class Info
    {
        /// <summary>
        /// Gets the version of the application.
        /// </summary>
        public static Version Version
        {
            get
            {
                // Reports the version of the executable that started the process, not of this
                // library. GetEntryAssembly returns null when there is no managed entry point, and
                // this then throws.
                return Assembly.GetEntryAssembly().GetName().Version;
            }
        }

        /// <summary>
        /// Gets a string describing the application.
        /// </summary>
        public static string Description
        {
            get
            {
                return Properties.Resources.String_Workstation;
            }
        }

        /// <summary>
        /// Gets the HASP deployment attribute attached to the application.
        /// </summary>
        public static HaspDeploymentAttribute HaspDeployment
        {
            get
            {
                // Read from LogoBox, with inherited attributes included. Indexing [0] throws
                // IndexOutOfRangeException when LogoBox carries none.
                return (HaspDeploymentAttribute)typeof(LogoBox)
                    .GetCustomAttributes(typeof(HaspDeploymentAttribute), true)[0];
            }
        }

        /// <summary>
        /// Gets the deployment attribute attached to the application.
        /// </summary>
        public static DeploymentAttribute Deployment
        {
            get
            {
                // Same lookup as HaspDeployment, so this throws when LogoBox carries no
                // DeploymentAttribute.
                return (DeploymentAttribute)typeof(LogoBox)
                    .GetCustomAttributes(typeof(DeploymentAttribute), true)[0];
            }
        }

        private static string product = "MultiVox";

        /// <summary>
        /// Gets or sets the name of the product.
        /// </summary>
        public static string Product
        {
            get
            {
                return product;
            }

            set
            {
                // Every later reader anywhere in the process sees the new name.
                product = value;
            }
        }

        /// <summary>
        /// Gets the copyright claim for this application.
        /// </summary>
        public static string Copyright
        {
            get
            {
                return String.Format(
                    "Copyright © {0} 2007-2016",
                    Properties.Resources.String_CompanyName);
            }
        }

        /// <summary>
        /// Gets a formatted company name for this application.
        /// </summary>
        public static string Company
        {
            get
            {
                // Yields the legal form, a space, then the company name in double quotes.
                return String.Format(
                    "{0} \"{1}\"",
                    Properties.Resources.String_Company,
                    Properties.Resources.String_CompanyName);
            }
        }
    }
}
