/*
 * One main screen layout built from controller, mode and series-info panels. It offers index,
 * visibility and docking control, and through IProcessCommandKey it also handles command keys.
 */
using System;
using Welsario.MultiVox.Base.KeyboardProcess;
using System.Windows.Forms;
namespace Welsario.MultiVox.Base
{
    public interface IMainSplitLayout : IProcessCommandKey
    {
        Panel ControllerPanel { get; }
        Panel ModePanel { get; }
        Panel SeriesInfoPanel { get; }
        int Index { get;set; }
        void Show();
        void Hide();
        bool Visible  { get; set; }
        DockStyle Dock { get; set; }
    }
}
