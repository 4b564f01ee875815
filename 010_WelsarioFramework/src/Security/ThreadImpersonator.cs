/*
 * Holds a domain, user name and password and tracks whether the current thread is impersonating.
 * The four-argument constructor with doNow true calls ImpersonateUser at once, while the other
 * constructors leave the flag false. ReturnToSelf calls RevertToSelf only while the flag is set
 * and throws if that returns zero. Dispose(true) goes through DisposeManaged to ReturnToSelf, so
 * disposing the object ends an active impersonation.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Principal;

namespace Welsario.Framework.Security
{
    public partial class ThreadImpersonator : IDisposable
    {
        private string _domain;
        private string _username;
        private string _password;
        /// <summary>
        /// Guards ReturnToSelf: a revert is attempted only while this is true, and a successful
        /// revert clears it, so further calls do nothing.
        /// </summary>
        private bool isImpersonated;

        public string Domain
        {
            get
            {
                string result = _domain;
                return result;
            }
            set
            {
                _domain = value;
            }
        }
        
        public string Username
        {
            get
            {
                string result = _username;
                return result;
            }
            set
            {
                _username = value;
            }
        }
        
        public string Password
        {
            get
            {
                string result = _password;
                return result;
            }
            set
            {
                _password = value;
            }
        }


        public bool IsImpersonated
        {
            get
            {
                bool result = isImpersonated;
                return result;
            }
        }
        
        /// <summary>
        /// With doNow false this gives the same state as the three-argument constructor; with true
        /// the credential fields are assigned before ImpersonateUser runs.
        /// </summary>
        public ThreadImpersonator(string domain, string username, string password, [MarshalAs(UnmanagedType.U1)] bool doNow)
        {
            _domain = domain;
            _username = username;
            _password = password;
            if (doNow)
            {
                ImpersonateUser();
            }
            else
            {
                isImpersonated = false; 
            }
        }
        
        public ThreadImpersonator(string domain, string username, string password)
        {
            _domain = domain;
            _username = username;
            _password = password;
            isImpersonated = false;
        }
        
        
        /// <summary>
        /// Leaves all three credentials null and the flag false, so ReturnToSelf does nothing until
        /// impersonation has happened.
        /// </summary>
        public ThreadImpersonator()
        {
            _domain = null;
            _username = null;
            _password = null;
            isImpersonated = false;
        }

        

        public void ReturnToSelf()
        {
            if (isImpersonated)
            {
                // RevertToSelf reports failure as zero; the flag then stays true, so a later call
                // or Dispose tries the revert again.
                if (RevertToSelf() == 0)
                {
                    throw new Exception("Reverting failed.");
                }
                // Cleared only after a successful revert, so IsImpersonated reads false from here
                // on.
                isImpersonated = false;
            }
        }

        private void DisposeManaged()
        {
            ReturnToSelf();
        }

        /// <summary>
        /// Only the disposing path reverts; a call with false does nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
