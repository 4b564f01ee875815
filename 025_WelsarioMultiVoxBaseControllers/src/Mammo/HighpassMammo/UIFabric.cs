/*
 * Keeps a parameters object and a processor given at construction, and passes both to every
 * control it builds.
 */
using System.Windows.Forms;
using Welsario.MultiVox.BaseControllers.Mammo.Base;

namespace Welsario.MultiVox.BaseControllers.Mammo.HighpassMammo
{
    class UIFabric:ISegmMethodUIFabric
    {
        HighpassParameters parameters;
        IMammoProcessor processor;

        public UIFabric(HighpassParameters parameters, IMammoProcessor processor)
        {
            this.parameters = parameters;
            this.processor = processor;
        }
        #region ISegmMethodUIFabric Members

        /// <summary>
        /// Each call makes a new HighpassMethodUI, and every such control receives the same
        /// parameters reference.
        /// </summary>
        public UserControl CreateControl()
        {
            return new HighpassMethodUI(this.parameters, processor);
        }

        #endregion
    }
}
