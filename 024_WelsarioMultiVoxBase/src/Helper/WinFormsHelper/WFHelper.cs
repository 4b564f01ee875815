/*
 * Places command buttons on a layout window from left to right and binds each one to its command.
 * Dispose removes the buttons again and releases their bindings.
 */
using Welsario.Framework.ActionCommands;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base.Helper.Base;
using System.Collections.Generic;
using System;
using System.Linq;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using System.Drawing;
using Welsario.MultiVox.Base.Views;

namespace Welsario.MultiVox.Base.Helper.WinFormsHelper
{
    class WFHelper : IHelper, IDisposable
    {
        public WFHelper(LayoutWnd window)
        {
            this.window = window;
        }

        /// <summary>
        /// A null command adds no button and only widens the gap by 5 pixels. Each button starts
        /// where the previous one ended, on the fixed top offset.
        /// </summary>
        public void AddCommand(ICommandBase command)
        {
            if (command != null)
            {
                var button = new RadButton
                {
                    Location = new Point(offset_x, offset_y),
                    Cursor = System.Windows.Forms.Cursors.Arrow,
                    Focusable = false,
                    TabIndex = 100 + buttons.Count,
                    TabStop = false,
                };
                buttons.Add(button);
                window.Controls.Add(button);
                // The binder ties the button to its command and is kept in disposables so Dispose
                // can release it later.
                disposables.Add(new RadButtonCommandBinder(button, command));
                offset_x += button.Width;
            }
            else
                offset_x += 5;
        }

        #region Disposable

        private readonly LayoutWnd window;

        private readonly List<RadButton> buttons = new List<RadButton>();
        private readonly List<IDisposable> disposables = new List<IDisposable>();

        #endregion

        /// <summary>
        /// Buttons are removed from the window before their binders are disposed. The offsets are
        /// not reset, so buttons added after Dispose continue from the old position.
        /// </summary>
        public void Dispose()
        {
            buttons.ForEach(w => { window.Controls.Remove(w); });
            buttons.Clear();

            disposables.ForEach(w => w.Dispose());
            disposables.Clear();
        }
        private int offset_x = 5;
        private int offset_y = 5;
    }
}
