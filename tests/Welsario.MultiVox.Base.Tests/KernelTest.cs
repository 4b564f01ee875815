/*
 * Tests the program's Ninject wiring. The main kernel must resolve its services with the expected
 * types and singleton lifetimes. Kernels built from the program modules, with storage in a
 * per-test scratch folder, must persist presets and method constants across separate kernel
 * instances. The file also covers DbHost image type resolution and a weak event subscription that
 * disposes itself from inside its own handler.
 */
using System;
using System.IO;
using System.Linq;
using Ninject;
using NUnit.Framework;
using Welsario.MultiVox.Base.ImagePatching;
using Welsario.MultiVox.Base.NinjectModules;
using Welsario.MultiVox.Base.PresetManagement;
using Welsario.MultiVox.Base.StreamStorage;
using Welsario.WPF;

namespace Welsario.MultiVox.Base.Tests
{
	[TestFixture]
	public class KernelTest
	{
		/// <summary>
		/// SetUp only builds the path; the storage may create the folder, so TearDown deletes it
		/// only when it exists.
		/// </summary>
		private string folder;

		[SetUp]
		public void SetUp()
		{
			folder = Path.Combine(Path.GetTempPath(), "mvbase-" + Guid.NewGuid().ToString("N"));
		}

		[TearDown]
		public void TearDown()
		{
			if (Directory.Exists(folder)) Directory.Delete(folder, true);
		}

		private IKernel ProgramKernel()
		{
			// The modules DependencyInjection builds the program's kernel from (those that build
			// now), the stream storage pointed at a scratch folder.
			var kernel = new StandardKernel(new CoreModule(), new CoreMultiVoxModule(), new WPFModule(),
				new MultiVoxModule(), new TasksSchedulerModule());
			// Replaces the modules' storage binding so that all files go to the scratch folder.
			// Each call builds a new kernel, so two calls stand for two runs of the program.
			kernel.Rebind<IStreamStorage>().ToConstant(new FileStorage(folder));
			return kernel;
		}

		[Test]
		public void ProgramModulesResolveTheMainServices()
		{
			// The kernel the program builds in DependencyInjection, from all its modules.
			var kernel = DependencyInjection.MainKernel;
			Assert.IsInstanceOf<MouseLock>(kernel.Get<IMouseAccess>());
			// Two requests returning one instance show that the binding is a singleton.
			Assert.AreSame(kernel.Get<IMouseAccess>(), kernel.Get<IMouseAccess>());
			Assert.AreSame(kernel.Get<TasksScheduler>(), kernel.Get<TasksScheduler>());
			Assert.IsInstanceOf<WinFormsDialogsSelector>(kernel.Get<ISaveFileSelector>());
			Assert.IsInstanceOf<MultiVoxImagesLoader>(kernel.Get<IDbImagesLoader>());
			Assert.IsNotNull(kernel.Get<IPresetStorage<PatchRules>>());
			// DbHost.Module: mammography is both a type resolver and a tag builder.
			Assert.AreEqual(1, kernel.GetAll<DbHost.IImageTypeResolver>().Count());
			Assert.AreEqual(2, kernel.GetAll<DbHost.IImageTagBuilder>().Count());
		}

		[Test]
		public void PresetSavedThroughTheKernelIsFoundByTheNextRun()
		{
			// Saved through one kernel and read through a fresh one, so the preset can only come
			// from what was written to the folder.
			ProgramKernel().Get<IPresetStorage<PatchRules>>().SavePreset("wide", new PatchRules { RescaleX = 2.5f });
			var presets = ProgramKernel().Get<IPresetStorage<PatchRules>>().Presets;
			Assert.IsTrue(presets.ContainsKey("wide"));
			Assert.AreEqual(2.5f, presets["wide"].RescaleX);
			// RescaleY was never set, so it must come back at 1.0 after the reload.
			Assert.AreEqual(1.0f, presets["wide"].RescaleY);
		}

		[Test]
		public void MethodConstantsKeepTheirDefaultUntilTuned()
		{
			var area = ProgramKernel().Get<IMethodConstants>().GetArea("Marks/CT");
			// With nothing stored yet, the default 5 is returned, and the constant is written to
			// MethodConstants/Marks/CT.xml in the folder.
			Assert.AreEqual(5, area.GetInteger("Radius", "mark radius", 5));

			// The constant was written to its area file; a value tuned there wins over the default.
			string file = Path.Combine(folder, "MethodConstants", "Marks", "CT.xml");
			// Edits the stored value text from 5 to 7; a new kernel then reads 7 even though the
			// call still passes 5 as its default.
			File.WriteAllText(file, File.ReadAllText(file).Replace("Value=\"5\"", "Value=\"7\""));
			var tuned = ProgramKernel().Get<IMethodConstants>().GetArea("Marks/CT");
			Assert.AreEqual(7, tuned.GetInteger("Radius", "mark radius", 5));
		}

		[Test]
		public void DbHostResolvesAMammogramForPresentation()
		{
			var dataSet = new Welsario.Dicom.Lib.DicomDataSet();
			var intent = new Welsario.Dicom.Lib.DicomElement(0x00080068, Welsario.Dicom.Lib.DicomLib.VR.CS, "FOR PRESENTATION");
			dataSet.Add(new Welsario.Dicom.Lib.DicomElement(0x00080060, Welsario.Dicom.Lib.DicomLib.VR.CS, "MG"));
			dataSet.Add(intent);
			var resolver = DependencyInjection.MainKernel.Get<DbHost.IImageTypeResolver>();
			// Modality MG with the presentation intent gives both flags; after the intent element
			// is removed, only Mammography remains.
			Assert.AreEqual(DbHost.ImageType.Mammography | DbHost.ImageType.MammographyPresentation,
				resolver.ResolveImageType(new[] { dataSet }));

			dataSet.Remove(intent);
			Assert.AreEqual(DbHost.ImageType.Mammography, resolver.ResolveImageType(new[] { dataSet }));
		}

		[Test]
		public void WeakSubscriberMayUnsubscribeInsideItsHandler()
		{
			var aggregator = new EventAggregation.EventAggregator();
			var lifetime = new object();
			IDisposable subscription = null;
			int received = 0;
			// The handler disposes its own subscription on the first call, so the second Publish
			// reaches nobody. subscription is assigned before any Publish, so it is set when the
			// handler runs.
			subscription = aggregator.GetEventWeakly<string>(lifetime).Subscribe(s => { received++; subscription.Dispose(); });
			aggregator.Publish("first");
			aggregator.Publish("second");
			Assert.AreEqual(1, received);
			// Keeps lifetime reachable until here. The subscription is held weakly against it, so
			// a collection before the publishes could also leave received at 0.
			GC.KeepAlive(lifetime);
		}
	}
}
