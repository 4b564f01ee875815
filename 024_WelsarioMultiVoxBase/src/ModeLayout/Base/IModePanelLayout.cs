using System.Windows.Forms;

namespace Welsario.MultiVox.Base.ModeLayout.Base
{
    /// <summary>
    /// Layout для размещения кнопок в режиме (2D или 2D+3D)
    /// </summary>
    public interface IModePanelLayout
    {
        /// <summary>
        /// Panel режима (2D или 2D+3D) в котором находятся кнопки
        /// </summary>
        Panel ModePanel { get; }
    }
}
