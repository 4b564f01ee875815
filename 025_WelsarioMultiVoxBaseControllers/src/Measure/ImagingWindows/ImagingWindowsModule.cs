/*
 * Registers the measurement drawing services with Ninject. The invisible list is a single shared
 * instance, each drawer is bound per thread to IDraw of its measurement type, and two factories
 * resolve from the kernel at run time: one builds the drawer for a measurement's runtime type, the
 * other builds the overlay view for a window and its measurement collection.
 */
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Draws;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.View;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;
using Ninject;
using Ninject.Modules;
using Ninject.Parameters;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows
{
	public class ImagingWindowsModule : NinjectModule
	{
		public override void Load()
		{
			// One instance so that every overlay view reads the same set of hidden measurements.
			Bind<MeasurementInvisibleList>().ToSelf().InSingletonScope();
			
			Bind<IDrawFabric>().To<KernelDrawFabric>();
			Bind<IWindowElementItemFabric>().To<KernelWindowElementFabric>();
			Bind<IMeasurementDraw>().To<MeasurementDraw>();
			// Thread scope gives each thread its own drawer objects, so pens held in drawer fields
			// are not shared across threads.
			Bind<IDraw<ClosedCurveMeasurement>>().To<ClosedCurveDraw>().InThreadScope();
			Bind<IDraw<LineMeasurement>>().To<LineDraw>().InThreadScope();
			Bind<IDraw<PolygonMeasurement>>().To<PolygonDraw>().InThreadScope();
			Bind<IDraw<RectangleMeasurement>>().To<RectangleDraw>().InThreadScope();
            Bind<IDraw<CurveMeasurement>>().To<CurveDraw>().InThreadScope();
            Bind<IDraw<DotMeasurement>>().To<DotDraw>().InThreadScope();
            Bind<IDraw<VLinesMeasurement>>().To<VLinesDraw>().InThreadScope();
            Bind<IDraw<MarkerCircleMeasurement>>().To<MarkerCircleDraw>().InThreadScope();
            Bind<IDraw<EllipseMeasurement>>().To<EllipseDraw>().InThreadScope();
            Bind<IDraw<TemplateMeasurement>>().To<TemplateDraw>().InThreadScope();
		}

		private class KernelDrawFabric : IDrawFabric
		{
			private readonly IKernel kernel;

			public KernelDrawFabric(IKernel kernel)
			{
				this.kernel = kernel;
			}

			public IRawDraw Create(System.Type measurementType)
			{
				// Closes IDraw<> over the runtime type, e.g. DotMeasurement resolves
				// IDraw<DotMeasurement> and so DotDraw; the cast needs the bound drawer to
				// implement IRawDraw too.
				return (IRawDraw) kernel.Get(typeof(IDraw<>).MakeGenericType(measurementType));
			}
		}

		private class KernelWindowElementFabric : IWindowElementItemFabric
		{
			[Inject] public IKernel Kernel { get; set; }

			public System.IDisposable CreateItem(IPaintGraphicsOverlays paintGraphicsOverlays,
				System.Collections.ObjectModel.ObservableCollection<IMeasurement> measurements)
			{
				// Ninject matches these arguments by parameter name, so the strings must match the
				// view's constructor; its other parameters come from the kernel.
				return
					Kernel.Get<PaintGraphicsOverlayContoursCollectionView>(new ConstructorArgument("paintGraphicsOverlays", paintGraphicsOverlays),
						new ConstructorArgument("measurements", measurements));
			}
		}
	}
}
