/*
 * Builds the application's single Ninject kernel once, in the static constructor, from a fixed set
 * of modules plus any listed in the generalModules configuration section, and exposes it through
 * MainKernel and Get. Report and stream storage start with the dump modules. They are switched to
 * the database once the RIS service is connected, either at startup or on the first connected
 * change event. Initialize must be called separately to run every bound IInitializer.
 */
using Ninject;
using Ninject.Modules;

using Welsario.Imaging;
using Welsario.MultiVox.Base.Metadata;
using Welsario.MultiVox.Base.NinjectModules;
using Welsario.MultiVox.Configuration.ConfigSections;
using System;
using System.Linq;
using Welsario.MultiVox.Base.NinjectExtensions;
using System.Configuration;
using Welsario.MultiVox.Base.Metadata.ExamResolve.ImageSeriesListExamResolver;
using Welsario.MultiVox.Base.Metadata.Reports.DbRisStorage;
using Welsario.EntLib.Logging;
using Welsario.DbConnection;
using Welsario.MultiVox.Base.Metadata.Reports.DumpReportsStorage;
using Welsario.Framework.ModulesEnvironment;
using Welsario.MultiVox.Base.ImageSeriesListHost;

namespace Welsario.MultiVox.Base
{
	/// <summary>
	/// Создание и получение ядра InterVox
	/// </summary>
	public static class DependencyInjection
	{
		private static readonly MultiVoxModule multiVoxModule;
		public static bool ToDbBinded
		{
			get
			{
				return toDbBinded;
			}
		}

		public static event EventHandler ToDbRebindNeeded;

		private static readonly IKernel mainKernel;

		/// <summary>
		/// Any failure while reading connection settings is logged as critical and replaced by a
		/// default ConnectionInfo, so resolving ConnectionInfo does not throw; the singleton scope
		/// keeps whichever result came first.
		/// </summary>
		private static ConnectionInfo GetSafeConnectionInfo()
		{
			try
			{
				return ConnectionInfo.Load();
			}
			catch (Exception ex)
			{
				Log.WriteCritical(ex);
				return new ConnectionInfo();
			}
		}
		static DependencyInjection()
		{
			multiVoxModule = new MultiVoxModule();
			mainKernel = new StandardKernel(
					new CoreModule(),
					new CoreMultiVoxModule(),
					new DicomModule(),
					new WPFModule(),
					new Capture.Module(),
					multiVoxModule,
					new SopRouterModule(),
					new ImageSeriesListModule(),
					new DumpReportsModule(),
					new LocalDICOMStorage.Module(),
					new DbHost.Module(),
					new RisDbHost.Module(),
					new ImageSeriesListHost.Module(),
					new TasksSchedulerModule()
				);
			mainKernel.Bind<Imaging.ImageSeriesList>().ToConstant(Imaging.ImageSeriesList.Default);

			mainKernel.Bind<ConnectionInfo>()
				.ToMethod((q) => GetSafeConnectionInfo()).InSingletonScope();

			if (RisServiceState.RisServiceConnected)
			{
				// If the rebind happens here, inside the static constructor, no handler can be
				// attached to ToDbRebindNeeded yet, so consumers also need to check ToDbBinded.
				ToDbRebind();
			}
			else
			{
				RisServiceState.RisServiceConnectedChanged += RisServiceState_RisServiceConnectedChanged;
			}

			LoadGeneralModules();
		}

		private static void LoadGeneralModules()
		{
			var generalElement = (ModulesConfiguration)ConfigurationManager.GetSection("generalModules");
			if (generalElement != null)
			{
				foreach (ModuleElement module in generalElement.ModulesItems)
				{
					// Each module type is resolved through the kernel itself, so its constructor
					// can take injected dependencies, and is then loaded; a missing section loads
					// nothing.
					var module1 = (INinjectModule)mainKernel.Get(module.ModuleType);
					mainKernel.Load(module1);
				}
			}
		}

		public static void Initialize()
		{
			var initializers = mainKernel.GetAll<IInitializer>();
			foreach (var initializer in initializers)
			{
				initializer.Initialize();
			}
		}
		private static void RisServiceState_RisServiceConnectedChanged(object sender, EventArgs e)
		{
			// Disconnect notifications and events after the rebind are ignored, and the handler
			// detaches itself so the rebind happens only once.
			if (!RisServiceState.RisServiceConnected || toDbBinded) return;
			RisServiceState.RisServiceConnectedChanged -= RisServiceState_RisServiceConnectedChanged;
			ToDbRebind();
		}

		private static void ToDbRebind()
		{
			Log.WriteVerbose("To DB rebinding");
			foreach (var module in mainKernel.GetModules().Where(w => new Type[] { 
				typeof(DumpReportsModule),
			}.Contains(w.GetType())).OfType<NinjectModule>())
			{
				// Only DumpReportsModule is unloaded, making room for DbRisModule's bindings.
				// Stream storage is then rebound to database storage, and the flag is set before
				// the event is raised, so handlers see ToDbBinded as true.
				module.Unload();
			}

			mainKernel.Load<DbRisModule>();
			mainKernel.Rebind<StreamStorage.IStreamStorage>().To<StreamStorage.InDbStorage>();
			toDbBinded = true;
			if (ToDbRebindNeeded != null) ToDbRebindNeeded(null, EventArgs.Empty);
		}
		public static void SuspendTimer()
		{
			multiVoxModule.SuspendTimer();
		}

		public static void ResumeTimer()
		{
			multiVoxModule.ResumeTimer();
		}
        /// <summary>
        /// Ссылка на главное ядро Ninject
        /// </summary>
        /// <value>Стандартное ядро Ninject.</value>
        public static IKernel MainKernel
        {
            
            get { return mainKernel; }
        }

        private static bool toDbBinded;

        public static object Get(Type type)
        {
            return mainKernel.Get(type);
        }

        public static T Get<T>()
        {
            return mainKernel.Get<T>();
        }

		/// <summary>
		/// Выключение ядра Ninject
		/// </summary>
		public static void Shutdown()
		{
			mainKernel.Dispose();
		}
	}
}
