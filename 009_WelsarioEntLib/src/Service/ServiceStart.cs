/*
 * Hosts an IServiceManager. Start runs Load and then Run on a separate thread, while the calling
 * thread blocks in a Windows Forms message pump or on a ServiceHostProcessSemaphore. When that
 * wait ends, Start sets the manager's Stop flag and polls the static exited flag until Run has
 * returned. A static constructor logs every unhandled exception in the AppDomain.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using Welsario.Framework;
using Welsario.EntLib.Logging;

namespace Welsario.EntLib.Service
{
    public class ServiceStart
    {
        /// <summary>
        /// Static, so this flag is shared by every manager started in the process.
        /// </summary>
        static bool exited = false;

        static ServiceStart()
        {
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        public static void Start(IServiceManager manager)
        {
            Log.WriteVerbose(manager.Name + @": Starting...", ServiceLogEvents.ServiceStartStop);
            try
            {
                Thread thr = new Thread(ThreadProc);
                thr.Start(manager);

                Log.WriteVerbose(manager.Name + @": Started", ServiceLogEvents.ServiceStartStop);

                using (ServiceHostProcessSemaphore sem = new ServiceHostProcessSemaphore())
                {
                    // When Exist() is false, Application.Run blocks until the message loop on this
                    // thread ends; otherwise WaitWhileExist blocks instead.
                    if (!sem.Exist())
                    {
                        Log.WriteVerbose(manager.Name + @": Run message pump", ServiceLogEvents.ServiceStartStop);
                        Application.Run();
                    }
                    else
                    {
                        Log.WriteVerbose(manager.Name + @": Wait for semaphore '{SemaphoreName}'", ServiceLogEvents.ServiceStartStop, new KeyValuePair<string, object>(manager.Name + @": SemaphoreName", sem.Name));
                        sem.WaitWhileExist();
                    }
                }

                Log.WriteVerbose(manager.Name + @": Stopping ...", ServiceLogEvents.ServiceStartStop);

                manager.Stop = true;

                // Checks every three seconds until ThreadProc reports that Run has returned.
                while (!exited)
                {
                    Thread.Sleep(3000);
                }
               
                Log.WriteVerbose(manager.Name + @": Stopped", ServiceLogEvents.ServiceStartStop);
            }
            catch (Exception exc)
            {
                Log.WriteCritical(exc, ServiceLogEvents.CriticalError);
                Thread.Sleep(10000);
            }
        }

        static void ThreadProc(object m)
        {
            bool success = false;
            // Retries Load immediately after each failure, with no delay, until it succeeds or
            // Stop is set. Run is then called even if Load never succeeded.
            do
            {
                try
                {
                    ((IServiceManager)m).Load();
                    success = true;
                }
                catch (Exception ex)
                {
                    Log.WriteCritical(ex);
                }
            }
            while (!success && !((IServiceManager)m).Stop);

            ((IServiceManager)m).Run();
            exited = true;
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Log.WriteCritical(e.ExceptionObject, ServiceLogEvents.CriticalError);
            
            if (e.IsTerminating)
            {
                Log.WriteCritical("Application terminated due unhandled exception.", ServiceLogEvents.CriticalError);
                // Keeps the terminating process alive for ten seconds after the critical entries
                // are written.
                Thread.Sleep(10000);
            }
        }
    }
}
