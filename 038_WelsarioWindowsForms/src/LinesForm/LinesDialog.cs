/*
 * Hosts a lines view in a form. The arrange strategy builds the controls and hands back
 * disposables, and the caption follows the view header. When the form closes, the header
 * subscription is dropped and every disposable is released, so bindings end with the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Windows.Controls.ActionCommands.Bindings;
using Welsario.Windows.Controls.LinesArrange.Base;

namespace Welsario.Windows.Forms.LinesForm
{
    public class LinesDialog : Form
    {
        private readonly ILinesView view;
        private readonly List<IDisposable> disposables = new List<IDisposable>();

        public LinesDialog(ILinesView view, Base.ILinesFormArrange arrange)
        {
            this.view = view;
            Text = view.Header.Item;
            disposables.AddRange(arrange.Arrange(this, view));

            FormClosed += new FormClosedEventHandler(LinesDialog_FormClosed);
            view.Header.ItemChanged += new EventHandler(Header_ItemChanged);
        }

        void Header_ItemChanged(object sender, EventArgs e)
        {
            Text = view.Header.Item;
        }

        void LinesDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removing a fresh delegate works because delegates compare equal by target and
            // method.
            view.Header.ItemChanged -= new EventHandler(Header_ItemChanged);
            disposables.ForEach(w => w.Dispose());
            disposables.Clear();
        }
    }
}
