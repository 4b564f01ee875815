/*
 * Each string property looks its name up through one shared ResourceManager, created on first use,
 * in the culture held by Culture; leaving Culture null makes the lookup use the thread's current
 * UI culture.
 */
namespace Welsario.Imaging.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Status strings of the image reader, read from Welsario.Imaging.Properties.Resources.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Built only on the first access and reused for every later lookup.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Welsario.Imaging.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string String_FileLoading
        {
            // GetString returns null when the table has no entry of this name.
            get { return ResourceManager.GetString("String_FileLoading", Culture); }
        }

        internal static string String_LoadingError
        {
            get { return ResourceManager.GetString("String_LoadingError", Culture); }
        }

        internal static string String_Ready
        {
            get { return ResourceManager.GetString("String_Ready", Culture); }
        }
    }
}
