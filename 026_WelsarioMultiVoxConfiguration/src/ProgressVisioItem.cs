/*
 * Serializable value pair of a display name and a DLL path.
 */
using System;
namespace Welsario.MultiVox.Configuration
{
    [Serializable()]
    public struct ProgressVisioItem
    {
        public string DisplayName { get; set; }
        public string DllPath { get; set; }
    }
}
