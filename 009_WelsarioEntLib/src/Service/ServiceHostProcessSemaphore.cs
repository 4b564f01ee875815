using System;
using System.Diagnostics;
using System.Threading;

namespace Welsario.EntLib.Service
{
    /// <summary>
    /// Named semaphore through which a hosting process keeps this service process running: the
    /// service runs while a semaphore named after its process id exists.
    /// </summary>
    public class ServiceHostProcessSemaphore : IDisposable
    {
        public ServiceHostProcessSemaphore()
        {
            Name = "Welsario.ServiceHost." + Process.GetCurrentProcess().Id;
        }

        public string Name { get; private set; }

        public bool Exist()
        {
            try
            {
                Semaphore semaphore;
                if (Semaphore.TryOpenExisting(Name, out semaphore))
                {
                    semaphore.Dispose();
                    return true;
                }
            }
            catch (Exception)
            {
                // Named semaphores unsupported or not accessible: no host holds this process.
            }
            return false;
        }

        public void WaitWhileExist()
        {
            while (Exist())
                Thread.Sleep(500);
        }

        public void Dispose()
        {
        }
    }
}
