using Welsario.Framework;
using Welsario.MultiVox.Base.EventAggregation.WeakReference;
using Welsario.MultiVox.Base.Math;
using System;
using Welsario.Imaging.Windows;
using Welsario.Math.Mv3DMath;
using Nailhang;

namespace Welsario.MultiVox.Base.Models
{
    /// <summary>
    /// TimeStep is an index into TimeSteps; each property has its own change event.
    /// </summary>
    public interface ITimeStepsContainer
    {
        Int32 TimeStep { get; set; }
        Single[] TimeSteps { get; }

        event EventHandler TimeStepChanged, TimeStepsChanged;
    }
}
