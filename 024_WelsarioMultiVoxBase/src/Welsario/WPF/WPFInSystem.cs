using System;

namespace Welsario.WPF
{
    /// <summary>
    /// Whether WPF windows can be shown in this process: not under Mono, which has no WPF, and only
    /// where PresentationFramework can be loaded.
    /// </summary>
    public static class WPFInSystem
    {
        private static readonly Lazy<bool> supported = new Lazy<bool>(() =>
        {
            if (Type.GetType("Mono.Runtime") != null)
                return false;
            try
            {
                return Type.GetType("System.Windows.Window, PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") != null;
            }
            catch (Exception)
            {
                return false;
            }
        });

        public static bool IsWPFSupported
        {
            get { return supported.Value; }
        }
    }
}
