/*
 * Holds two display flags, both starting true, and a factory for the view-options control that
 * works on those flags and the processor. Because the kernel binds ViewParameters as a singleton,
 * the control and the presenter's visibility tests share one instance.
 */
using System.Drawing.Imaging;
using Welsario.MultiVox.BaseControllers.Mammo.Base;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Mammo.HealperControls.Presenters;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers.Mammo.Presenters
{
    public class ViewParameters
    {
        public bool ViewColorMask = true;
        public bool ViewSpots = true;
    }

    class ViewUIFabric : ISegmMethodViewUIFabric
    {
        private readonly IMammoProcessor processor;
        private readonly ViewParameters view;

        public ViewUIFabric(ViewParameters view, IMammoProcessor processor)
        {
            this.processor = processor;
            this.view = view;
        }

        public UserControl CreateControl()
        {
            // Each call creates a new control bound to the same shared parameters and processor.
            return new ViewParametersUI(view, processor);
        }
    }
}
