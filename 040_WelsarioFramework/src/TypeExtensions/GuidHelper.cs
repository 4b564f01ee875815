/*
 * Creates a GUID with the Windows rpcrt4 sequential generator and falls back to a random
 * Guid.NewGuid whenever that call returns a nonzero status.
 */
using System;
using System.Runtime.InteropServices;

namespace Welsario.Framework.TypeExtensions
{
    public static class GuidHelper
    {
        [DllImport("rpcrt4.dll", SetLastError = true)]
        private static extern int UuidCreateSequential(out Guid guid);

        public static Guid NewSequentialGuid()
        {
            Guid g;
            if (UuidCreateSequential(out g) != 0)
                return Guid.NewGuid();
            return g;
        }
    }
}
