/*
 * Small tool window that shows one image frame in a docked ImageWnd. Its constructor creates one
 * controller per entry in the type table and attaches each to that window through a reflected
 * "Add" call. When the form closes, the same list is walked and "Remove" is called on each. Frame
 * reads and writes the window's frame directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.Imaging.Base;
using Telerik.WinControls.UI;
using Welsario.Dicom.Lib;
using Welsario.Framework;

using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.PreviewForm
{
    public class PreviewForm : RadForm
    {
        /// <summary>
        /// Fills the form and is the only window the controllers are attached to.
        /// </summary>
        private readonly ImageWnd window = new ImageWnd()
        {
            Dock = System.Windows.Forms.DockStyle.Fill,
            Active = true,
            UsePrefiltering = true,
        };

        public Image Frame {
            get { return window.Frame; }
            set { window.Frame = value; }
        }

        private List<IController> controllerList = new List<IController>();

        /// <summary>
        /// An entry listed twice gives two separate instances, because the constructor creates one
        /// object per array entry.
        /// </summary>
        private static Type[] CONTROLLERSTYPES = new Type[] 
        {
            typeof(DrawBorderController),
            typeof(SliceController),
            typeof(LutController),
            typeof(TransformController),
            typeof(SimpleArrange.SimpleArrangeController),
            typeof(LutController),
        };

        public PreviewForm()
        {
            Width = 400;
            Height = 400;
            ShowInTaskbar = false;
            this.Text = "";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            Controls.Add(window);
            foreach (Type t in CONTROLLERSTYPES)
            {
                // Each type needs a public parameterless constructor, or Activator throws here.
                IController c = (IController)Activator.CreateInstance(t);
                // "Add" is looked up by name on the concrete type, so each listed type must expose
                // a public method with that name taking the window.
                t.GetMethod("Add").Invoke(c, new object[] { window });
                controllerList.Add(c);
            }
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(PreviewForm_FormClosing);
        }

        private void PreviewForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Detaches in the same order the controllers were attached, with the same window
            // instance.
            foreach (IController c in controllerList)
                c.GetType().GetMethod("Remove").Invoke(c, new object[] { window });
        }
    }
}
