/*
 * Holds process-wide .NET Remoting proxies to a client service reached over IPC, plus the session
 * obtained by logging in. The static constructor creates the proxies at the default endpoint and
 * switches them to a configured instance if one is named. Login must run before Connection,
 * Connection3D, Ris3D, PrintFilmRis and ExtendedRis return anything other than null. Login first
 * ensures a context exists and then opens the connection. It then keeps the connection's lease
 * alive and trims the optional interfaces to those the service advertises.
 */
using System;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Configuration;
using System.Resources;


using Welsario.MultiVox.Context;

namespace Welsario.MultiVox.Base
{
    public static class RisInstance
    {
        /// <summary>
        /// Renews the lease of each remote object registered with it by ten minutes, so the server
        /// does not release the login connection while this client still uses it.
        /// </summary>
        private static readonly ClientSponsor risSponsor;

        static RisInstance()
        {
            risSponsor = new ClientSponsor(TimeSpan.FromMinutes(10));

            // Activator.GetObject only builds a proxy and does not contact the server, so an
            // unreachable endpoint fails on the first call, not here.
            ris = (IRis)Activator.GetObject(typeof(IRis), @"ipc://MultiVoxClientService/RIS");
            risDB = (IRisDB)Activator.GetObject(typeof(IRisDB), @"ipc://MultiVoxClientService/RISDB");
            consult = (IConsult)Activator.GetObject(typeof(IRis), @"ipc://MultiVoxClientService/CONSULT");

            if (!string.IsNullOrEmpty(MultiVox.Configuration.LocalSettings.Instance.InstanceName))
            {
                InitInstance(MultiVox.Configuration.LocalSettings.Instance.InstanceName);
            }
        }

        private static IRis ris;
        private static string risInstanceName = "";
        private static IRisDB risDB;
        public static IRisDB RisDB
        {
            get { return risDB; }
        }
        private static IConsult consult;
        private static IRisConnection connection;
        public static IExtendedRis ExtendedRis
        {
            get { return extendedRis; }
        }

        private static IContext context;

        public static IContext Context
        {
            get { return RisInstance.context; }
            set { RisInstance.context = value; }
        }
        
        /// <summary>
        /// Stays null until Login succeeds, and also when the connection does not implement
        /// IRisConnection3D.
        /// </summary>
        public static IRisConnection3D Connection3D
        {
            get { return Connection as IRisConnection3D; }
        }

        private static IPrintFilmRis printFilmRis;

        public static IPrintFilmRis PrintFilmRis
        {
            get { return printFilmRis; }
        }

        private static IRis3D ris3D;

        public static IRis3D Ris3D
        {
            get { return ris3D; }
        }

        private static IExtendedRis extendedRis;

        public static IRis Ris
        {
            get { return ris; }
            set { RisInstance.ris = value; }
        }

        public static IConsult Consult
        {
            get { return consult; }
        }

        public static IRisConnection Connection
        {
            get { return connection; }
        }

        public static void InitInstance(string instanceName)
        {
            risInstanceName = instanceName;
            ris = (IRis)Activator.GetObject(typeof(IRis), @"ipc://MultiVoxClientService" + instanceName + "/RIS");
            risDB = (IRisDB)Activator.GetObject(typeof(IRisDB), @"ipc://MultiVoxClientService" + instanceName + "/RISDB");
            consult = (IConsult)Activator.GetObject(typeof(IRis), @"ipc://MultiVoxClientService" + instanceName + "/CONSULT");
        }

        public static void Login(string user, string password)
		{
            // A context assigned through the Context property is kept, and one is fetched only
            // when none was set.
            if (RisInstance.context == null)
            {                
                RisInstance.context = MultiVox.Context.Context.GetContext();
            }

			// Tentativodi login attraverso il canale .NET Remoting
			connection = ris.Login(user, password);

            #region Sponsor Registration

            // If registration fails this throws after connection has already been set, leaving the
            // optional interfaces as they were before.
            if (!risSponsor.Register((MarshalByRefObject)(object)RisInstance.connection))
			{
				// Manage the registration failure.
				throw new Exception("Sponsor registration failed");
			}

			ILease lease = (ILease)((MarshalByRefObject)RisInstance.risSponsor).InitializeLifetimeService();
			risSponsor.Renewal(lease);

			#endregion Sponsor Registration

            // These casts are provisional, because the RisServices check below clears any
            // interface the service does not list.
            ris3D = RisInstance.Ris as IRis3D;
            printFilmRis = RisInstance.Ris as IPrintFilmRis;
            extendedRis = RisInstance.Ris as IExtendedRis;

			// Scopro i servizi disponibili per l'utente e li tengo come riferimento
			string[] services = RisInstance.context.RegistredServices;

			if (Array.FindIndex(services, s => s == "RISDB") < 0)
			{
				risDB = null;
			}
			else if (risDB == null)
			{
				risDB = (IRisDB)Activator.GetObject(typeof(IRisDB), @"ipc://MultiVoxClientService" + risInstanceName + "/RISDB");
			}
			if (!services.Contains("CONSULT"))
			{
				consult = null;
			}
			else if (consult == null)
			{
				consult = (IConsult)Activator.GetObject(typeof(IRis), @"ipc://MultiVoxClientService" + risInstanceName + "/CONSULT");
			}
            
			// This is a remote call through the RIS proxy, made after login so that the list
			// reflects the logged-in service.
			string[] risServices = Ris.RisServices;
			if ( Array.IndexOf(risServices,"IPrintFilmRis") < 0)
			{
				printFilmRis = null;
			}
			if ( Array.IndexOf(risServices, "IRis3D") < 0)
			{
				ris3D = null;
			}
            if ( Array.IndexOf(risServices, "IExtendedRis") < 0)
            {
                extendedRis = null;
            }
        }
    }
}
