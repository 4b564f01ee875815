/*
 * Builds a private Ninject kernel loaded with OldControllerModule and resolves a measure
 * controller from it once, at construction. For each layout window, CreateViewsForWindow binds
 * that window into the kernel and attaches a group controller bounder that links the window to the
 * controller's measurements. The kernel belongs to this object, and Dispose disposes it.
 */
#region assemblies

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.EVAExpert.Controllers;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.OldController;
using MeasurementsController = Welsario.MultiVox.BaseControllers.MeasurementsController;
using Ninject;
using Ninject.Parameters;
using Ninject.Syntax;

#endregion

namespace Welsario.MultiVox.BaseControllers.Densitometry
{
    internal class DensitometryArrange : IViewModelArrange, IDisposable
    {
        public IMeasureController MeasureController
        {
            get
            {
                return measureController;
            }
        }

        private readonly IMeasureController measureController;

        #region Fields

        public IKernel Kernel
        {
            get
            {
                return kernel;
            }
        }
        private readonly IKernel kernel = new StandardKernel();

        #endregion

        #region Constructors

        public DensitometryArrange()
        {
            kernel.Load<OldControllerModule>();
            // The scope callback resolves LayoutWnd from the same kernel, so each window later
            // bound by CreateViewsForWindow serves as the scope for its own measurement
            // collection.
            kernel.Bind<ObservableCollection<IMeasurement>>().ToMethod(w => new ObservableCollection<IMeasurement>())
                .InScope(w => w.Kernel.Get<LayoutWnd>());
            // This is resolved only after the module and the collection binding are registered.
            measureController = kernel.Get<IMeasureController>();
        }

        #endregion

        #region Methods

        public IDisposable[] Arrange()
        {
            // No views are set up in advance, because all per-window work happens in
            // CreateViewsForWindow, so callers get an empty array.
            return new IDisposable[0];
        }

        public IDisposable[] CreateViewsForWindow(LayoutWnd window)
        {
            window.Active = true;
            var ret = new List<IDisposable>();
            // Rebind replaces the previous window binding, so later LayoutWnd resolutions, and the
            // collection scoped on them, refer to this window.
            kernel.Rebind<LayoutWnd>().ToConstant(window).InTransientScope();
            // The cast requires the resolved controller to implement IOldMeasurementsController,
            // and an InvalidCastException is thrown if it does not.
            ret.Add(new OldGroupControllerBounder<MeasurementsController>(window, ((IOldMeasurementsController)measureController).MeasurementsController));
            return ret.ToArray();
        }

        #endregion

        public void Dispose()
        {
            kernel.Dispose();
        }
    }
}
