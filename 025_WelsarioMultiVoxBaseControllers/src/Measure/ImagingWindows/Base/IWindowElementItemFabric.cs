/*
 * Factory that builds an item from an overlay painter and a live measurement collection, returning
 * only something disposable to release it.
 */
using System;
using System.Collections.ObjectModel;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Measure.Base;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base
{
    public interface IWindowElementItemFabric
    {
        IDisposable CreateItem(IPaintGraphicsOverlays paintGraphicsOverlays, ObservableCollection<IMeasurement> measurements);
    }
}
