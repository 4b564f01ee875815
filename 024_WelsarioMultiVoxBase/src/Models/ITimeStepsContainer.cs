/*
 * Holds an integer current time step and an array of single-precision time step values, with a
 * change event for each.
 */
using Welsario.Framework;
using System;
using Welsario.Imaging.Windows;
using Nailhang;

namespace Welsario.MultiVox.Base.Models
{
    public interface ITimeStepsContainer
    {
        Int32 TimeStep { get; set; }
        Single[] TimeSteps { get; }

        event EventHandler TimeStepChanged, TimeStepsChanged;
    }
}
