/*
 * Builds a vertical stack of command state views inside a user control and releases what the
 * arrangement produced once the control is disposed.
 */
namespace Welsario.MultiVox.Base.Views {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Welsario.Framework.ActionCommands;
    using Welsario.MultiVox.Base.StateViews;
    using Welsario.Windows.Controls.LinesArrange;
    using Welsario.Windows.Controls.LinesArrange.Base;

    public class CommandsStackViewControl : UserControl {
        /// <summary>
        /// Each command becomes one CommandStateView on its own line, with an empty header and unit
        /// spacing, so an empty array lays out no lines.
        /// </summary>
        public void Arrange(ICommandBase[] commands) {
            SimpleControlArrange arrange = new SimpleControlArrange(0);
            LinesView linesView = new LinesView();

            foreach (var item in commands) {
                linesView.AddLine(new Line(new LineItem() { Header = "", Space = 1.0F, StateView = new CommandStateView(item) }));
            }

            // The disposables returned by the arrangement are kept so the Disposed handler can
            // release them.
            disposables.AddRange(arrange.Arrange(this, linesView));

            // The control's height follows the height of the arranged content.
            this.Height = arrange.LastArrangeInfo.Height;
            this.Disposed += new EventHandler(CommandsStackViewControl_Disposed);
        }

        private void CommandsStackViewControl_Disposed(object sender, EventArgs e) {
            disposables.ForEach(w => w.Dispose());
            disposables.Clear();
        }

        private readonly List<IDisposable> disposables = new List<IDisposable>();
    }
}
