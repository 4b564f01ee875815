/*
 * Connects a caller to the MultiVox client service over .NET Remoting IPC. GetContext builds a
 * proxy from the instance name and pings it. If the ping fails, it starts the Windows service with
 * the same suffix and polls for the context. When the service lists a session context factory, the
 * caller gets a DoubleContext, which layers the context for the current Windows session over the
 * shared one. GetService builds proxies for other names with the same URL scheme.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using Welsario.EntLib.Logging;

namespace Welsario.MultiVox.Context
{
    public static class Context
    {
        public static IContext GetContext()
        {
            return GetContext("");
        }

        public static IContext GetContext(string instanceName)
        {
            IContext context = (IContext)Activator.GetObject(typeof(IContext), "ipc://" + "MultiVoxClientService" + instanceName + "/" + "MultiVoxContext");
            if (!PingContext(context))
            {
                using (ServiceController sc = new ServiceController("MultiVox.ClientService" + instanceName))
                {
                    try
                    {
                        if (sc.Status != ServiceControllerStatus.Running)
                        {
                            sc.Start();
                        }

                        // Pings the same proxy up to 40 times, one second apart, so a starting
                        // service gets about 40 seconds to open its channel.
                        for (int i = 0; i < 40; i++)
                        {
                            if (PingContext(context))
                            {
                                return context;
                            }
                            Thread.Sleep(1000);
                        }
                    }
                    catch
                    {
                    }
                }
                // Reached if the status check or start throws, or if every ping fails.
                return null;
            }

            // The session id of the current process chooses which per-session context the factory
            // returns.
            if (context.RegistredServices.Contains("SessionContextFactory"))
            {
                return new DoubleContext(((ISessionContextFactory)Activator.GetObject(typeof(ISessionContextFactory), "ipc://" + "MultiVoxClientService" + instanceName + "/" + "SessionContextFactory")).GetContext(Process.GetCurrentProcess().SessionId) , context);
            }
            else
            {
                return context; 
            }
        }

        /// <summary>
        /// Logs any exception from the remote call as a warning and reports false, so callers only
        /// branch on the result.
        /// </summary>
        private static bool PingContext(IContext context)
        {
            try
            {
                context.Ping();
            }
            catch (Exception e)
            {
                Log.WriteWarning("Service access trouble: " + e.ToString());
                return false;
            }
            return true;
        }

        public static T GetService<T>(string instanceName, string serviceName)
        {
            // The proxy is not checked here, so a wrong name or a stopped service only shows up on
            // first use.
            return (T)Activator.GetObject(typeof(T), "ipc://" + "MultiVoxClientService" + instanceName + "/" + serviceName);
        }
    }

    /// <summary>
    /// Reads prefer the session context and fall back to the shared one when the session value is
    /// Guid.Empty or a null or empty string. Writes go to both contexts.
    /// </summary>
    internal class DoubleContext : IContext
    {
        private readonly IContext sessionContext;
        private readonly IContext oldContext;

        public DoubleContext(IContext sessionContext, IContext oldContext)
        {
            this.oldContext = oldContext;
            this.sessionContext = sessionContext;
        }


        public void Ping()
        {
            sessionContext.Ping();
        }

        public Guid Department
        {
            get { return sessionContext.Department == Guid.Empty ? oldContext.Department : sessionContext.Department; }
        }

        public Guid Modality
        {
            get { return sessionContext.Modality == Guid.Empty ? oldContext.Modality : sessionContext.Modality; }
        }

        public Guid Room
        {
            get { return sessionContext.Room == Guid.Empty ? oldContext.Room : sessionContext.Room; }
        }

        public Guid Employee
        {
            get { return sessionContext.Employee == Guid.Empty ? oldContext.Employee : sessionContext.Employee; }
        }

        public string[] RegistredServices
        {
            get { return oldContext.RegistredServices; }
        }

        public string MultiVoxPortName
        {
            get { return string.IsNullOrEmpty(sessionContext.MultiVoxPortName) ? oldContext.MultiVoxPortName : sessionContext.MultiVoxPortName; }
            set { oldContext.MultiVoxPortName = sessionContext.MultiVoxPortName = value; }
        }

        public void Login(Guid department, Guid modalty, Guid room, Guid user)
        {
            // The shared context is updated first, so if that call throws, the session context
            // keeps its old values.
            oldContext.Login(department, modalty, room, user);
            sessionContext.Login(department, modalty, room, user);
        }

        public void LeaveMessage(string uid, string message)
        {
            oldContext.LeaveMessage(uid, message);
            sessionContext.LeaveMessage(uid, message);
        }

        public string GetMessage(string uid)
        {
            return string.IsNullOrEmpty(sessionContext.GetMessage(uid)) ? oldContext.GetMessage(uid) : sessionContext.GetMessage(uid);
        }
    }
}
