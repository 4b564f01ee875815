using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Welsario.Framework.Security
{
    /// <summary>
    /// The Win32 logon calls of ThreadImpersonator (advapi32). Windows only.
    /// </summary>
    public partial class ThreadImpersonator
    {
        private const int LOGON32_LOGON_INTERACTIVE = 2;
        private const int LOGON32_PROVIDER_DEFAULT = 0;

        /// <summary>
        /// Logs the user on with Domain, Username and Password and makes the calling thread run
        /// as that user until ReturnToSelf.
        /// </summary>
        public void ImpersonateUser()
        {
            IntPtr token;
            if (LogonUserW(_username, _domain, _password, LOGON32_LOGON_INTERACTIVE, LOGON32_PROVIDER_DEFAULT, out token) == 0)
                throw new Win32Exception(Marshal.GetLastWin32Error());
            try
            {
                if (ImpersonateLoggedOnUser(token) == 0)
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                isImpersonated = true;
            }
            finally
            {
                CloseHandle(token);
            }
        }

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int LogonUserW(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, out IntPtr phToken);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern int ImpersonateLoggedOnUser(IntPtr hToken);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern int RevertToSelf();

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int CloseHandle(IntPtr hObject);
    }
}
