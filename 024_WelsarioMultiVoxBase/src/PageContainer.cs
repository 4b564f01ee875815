/*
 * Hosts one page at a time, chosen by key from a dictionary of controls that callers fill.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Welsario.MultiVox.Base
{
    public class PageContainer : UserControl
    {
        private Dictionary<String, Control> dictionary = new Dictionary<String, Control>();

        public Control CurrentPage
        {
            get
            {
                // Setup keeps at most one child, so the first child is the page currently shown.
                if (Controls.Count > 0)
                    return Controls[0];
                else
                    return null;
            }
        }

        public PageContainer()
        {
            Dock = DockStyle.Fill;
        }

        public Dictionary<String, Control> Dictionary
        {
            get { return dictionary; }    
        }

        /// <summary>
        /// Clears the child controls and hides every page before showing the chosen one. An unknown
        /// key throws KeyNotFoundException after the container has already been emptied.
        /// </summary>
        public void Setup(String elem)
        {
            Controls.Clear();
            foreach (var c in dictionary.Values)
            {
                c.Visible = false;
            }
            dictionary[elem].Dock = DockStyle.Fill;
            dictionary[elem].Visible = true;
            Controls.Add(dictionary[elem]);

        }
    }
}
