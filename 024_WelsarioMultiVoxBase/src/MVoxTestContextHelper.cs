/*
 * Prepares the process-wide MultiVox environment so code can run outside the full application, for
 * example in tests. The constructor fills global slots in order: license, context, logging, stream
 * factory, synchronization context, dependency-injection bindings, main form and, optionally, a
 * RIS login checked by Ping. Dispose unsubscribes the log handler, swaps disposable stream
 * factories for FileStreamFactory and clears the main context and form. InitIpcChannel is separate
 * and must be called explicitly when IPC is needed.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Threading;
using Welsario.Imaging;
using Welsario.Imaging.Store;
using Welsario.Framework.Localization;
using Welsario.Framework;
using Welsario.EntLib;
using Welsario.EntLib.Logging;
using Welsario.DbConnection;
using Welsario.Graph;

using System.Windows.Forms;
using System.Reflection;
using Welsario.MultiVox.Base.EVAExpert;
using Ninject;

namespace Welsario.MultiVox.Base
{
    public class MVoxTestContextHelper:IDisposable
    {
        private Form mainForm;

        /// <summary>
        /// Registers an IPC remoting channel whose port name comes from MultiVoxGuid. Access is
        /// restricted to the current Windows account, which is passed as the authorized group. The
        /// port name is written into the RIS context when one exists.
        /// </summary>
        public void InitIpcChannel()
        {
            string accountName;
            // WindowsIdentity is disposable, so only the account name is kept after the using
            // block.
            using (var identity = System.Security.Principal.WindowsIdentity.GetCurrent())
            {
                accountName = identity.Name;
            }
            var serverProvider = new System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider();
            // Full filter level lets remoted calls carry object types that the default Low level
            // rejects.
            serverProvider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;

            var clientProvider = new System.Runtime.Remoting.Channels.BinaryClientFormatterSinkProvider();
            IDictionary props = new System.Collections.Hashtable();
            props["name"] = "ipc";
            props["priority"] = "20";
            props["portName"] = String.Format("MultiVox{0}", MultiVoxInstance.MultiVoxGuid);
            props["authorizedGroup"] = accountName;
            try
            {
                System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(new System.Runtime.Remoting.Channels.Ipc.IpcChannel(props, clientProvider, serverProvider), false);
                if (RisInstance.Context != null)
                {
                    RisInstance.Context.MultiVoxPortName = (String)(props["portName"]);
                }
            }
            catch
            {
                Log.WriteCritical("Cannot register IPC chanel");
                throw new InvalidOperationException("Can't register IPC port");
            }
        }

        /// <summary>
        /// Default setup: file proxy on, RIS database on, and a form created internally.
        /// </summary>
        public MVoxTestContextHelper()
            : this(true, true)
        {
        }

        public MVoxTestContextHelper(bool useFileProxy,bool useRISDatabase)
            : this(useFileProxy, useRISDatabase, null)
        {
        }

        public MVoxTestContextHelper(bool useFileProxy, bool useRISDatabase, Form mainForm)
        {
            // LicenseProvider.Init throws when a license is already set, so the test license is
            // installed only into an empty slot.
            if (LicenseProvider.License == null)
            {
                LicenseProvider.Init(new License());
            }

            RisInstance.Context = Context.Context.GetContext();
            Log.LogEvent += Log_LogEvent;

            if (useFileProxy)
            {
                var info = ConnectionInfo.Load();

                // A connection file without a database name falls back to locating a connection
                // named "RIS".
                if (String.IsNullOrEmpty(info.SqlDatabase))
                {
                    info = ConnectionInfo.Locate("RIS");
                }

                StreamFactoryInstance.ReadonlyStreamFactory = new MultiVoxReadOnlyStreamFactory(info);
            }
            else
            {
                StreamFactoryInstance.ReadonlyStreamFactory = new MultiVoxReadOnlyStreamFactory();
            }

            // Installs a WinForms synchronization context when the thread has none, so MainContext
            // below is never null.
            if (SynchronizationContext.Current == null)
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            }

            // The static flag makes the base controllers module load once per process, even when
            // several helpers are created one after another.
            if (!baseModuleLoaded)
            {
                // The assembly and module type are found by name through reflection and then
                // resolved through the kernel. A missing assembly or type makes this constructor
                // throw.
                DependencyInjection.MainKernel.Load(
                    (Ninject.Modules.NinjectModule)DependencyInjection.MainKernel.Get(Assembly.Load("Welsario.MultiVox.BaseControllers").GetType("Welsario.MultiVox.BaseControllers.BaseControllersModule")));
                baseModuleLoaded = true;
            }

            MultiVoxInstance.MainContext = SynchronizationContext.Current;
            if (mainForm == null)
            {
                mainForm = new Form();
            }
            MultiVoxInstance.MainForm = mainForm;
            // The lambda captures the form, so every resolution of IWin32Window returns this same
            // instance.
            DependencyInjection.MainKernel.Rebind<IWin32Window>().ToMethod(w => mainForm);

            if (useRISDatabase)
            {
                // Logs in with empty credentials, then requires Ping to succeed. Otherwise
                // construction stops with InvalidOperationException.
                RisInstance.Login("", "");

                if (!RisInstance.Ris.Ping())
                {
                    throw new InvalidOperationException("Not connected to DB");
                }

                // Raises RisServiceConnectedChanged only if the flag was false before.
                RisServiceState.RisServiceConnected = true;
            }

            DependencyInjection.MainKernel.Rebind<IHost>().To<EmptyHost>();
        }


        /// <summary>
        /// Host stub whose ParentControl is always null.
        /// </summary>
        private class EmptyHost : IHost
        {
            public System.Windows.Forms.Control ParentControl
            {
                get { return null; }

            }
        }

        /// <summary>
        /// Reports every licensed mode as enabled.
        /// </summary>
        private class License : ILicense
        {
            public bool IsMode3D
            {
                get { return true; }
            }

            public bool IsModeXA
            {
                get { return true; }

            }

            public bool IsModeCardioVVC
            {
                get
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Echoes log messages to the console while the helper is alive. Dispose removes this
        /// subscription.
        /// </summary>
        private void Log_LogEvent(Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry obj)
        {
            Console.WriteLine(obj.Message);
        }

        public void Dispose()
        {
            Log.LogEvent -= Log_LogEvent;

            // A factory is replaced only when it is disposable. A non-disposable factory stays in
            // place.
            if (StreamFactoryInstance.ReadonlyStreamFactory is IDisposable)
            {
                ((IDisposable)StreamFactoryInstance.ReadonlyStreamFactory).Dispose();
                StreamFactoryInstance.ReadonlyStreamFactory = new FileStreamFactory();
            }

            if (StreamFactoryInstance.MultivoxLocalStreamFactory is IDisposable)
            {
                ((IDisposable)StreamFactoryInstance.MultivoxLocalStreamFactory).Dispose();
                StreamFactoryInstance.MultivoxLocalStreamFactory = new FileStreamFactory();
            }

            MultiVoxInstance.MainContext = null;
            MultiVoxInstance.MainForm = null;

            if (mainForm != null)
            {
                mainForm.Dispose();
                mainForm = null;
            }
        }

        private static bool baseModuleLoaded;
        
    }
}
