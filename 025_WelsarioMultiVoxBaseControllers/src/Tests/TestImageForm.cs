/*
 * Shows images in a modal WinForms window for manual inspection. Each view creates one instance of
 * every type in CONTROLLERSTYPES by reflection and attaches it through a public Add method. It
 * then sets the frames and blocks in ShowDialog. After the dialog closes it detaches each instance
 * through Remove, so the controllers act only while the form is open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.BaseControllers.Tests
{
    public static class TestImageForm
    {
        /// <summary>
        /// Each type needs a public parameterless constructor, exactly one public Add and one
        /// public Remove taking the window, and must implement IController; otherwise the
        /// reflective calls or the cast below throw.
        /// </summary>
        private static System.Type[] CONTROLLERSTYPES = new[]
      {
        typeof(ActiveWindowsController), 
        typeof(DrawBorderController), 
        typeof(SliceController),
        typeof(LutController)
      };

        /// <summary>
        /// Same as the two-argument overload, with no window callback.
        /// </summary>
        public static void Show1x1(Image f1)
        {
            Show1x1(f1, null);
        }


        public static void Show1x1(Image f1, Func<ImageWnd, IEnumerable<IDisposable>> windowProc)
        {
            // The new series is not kept, so the constructor is called only for what it does with
            // f1; an image that already has a series keeps it.
            if (f1.Series == null)
                new ImageSeries(f1);

            using (Form form = new Form() { StartPosition = FormStartPosition.CenterScreen, Size = new System.Drawing.Size(512, 512) })
            {
                ImageWnd w1 = new ImageWnd() { Dock = DockStyle.Fill };
                form.Controls.Add(w1);
                List<IController> list = new List<IController>();
                foreach (Type type in CONTROLLERSTYPES)
                {
                    IController controller = (IController)Activator.CreateInstance(type);
                    type.GetMethod("Add").Invoke(controller, new object[] { w1 });
                    list.Add(controller);
                }
                // The frame is set after every controller is attached, and windowProc runs after
                // that, so the callback gets a window that already shows f1.
                w1.Frame = f1;

                var disposableObjects = new List<IDisposable>();
                // Whatever the callback returns is collected into disposableObjects.
                if (windowProc != null)
                    disposableObjects.AddRange(windowProc(w1));

                form.ShowDialog();

                // Detaching runs after the dialog closes but before the form is disposed, looking
                // up Remove on each controller's runtime type.
                foreach (var controller in list)
                    controller.GetType().GetMethod("Remove").Invoke(controller, new object[] { w1 });
            }
        }

        /// <summary>
        /// Shows two images side by side in a vertical split. One instance of each controller type
        /// is attached to both windows and later detached from both.
        /// </summary>
        public static void Show1x2(Image f1, Image f2)
        {
            if (f1.Series == null)
                new ImageSeries(f1);
            if (f2.Series == null)
                new ImageSeries(f2);

            using (Form form = new Form() { StartPosition = FormStartPosition.CenterScreen, Size = new System.Drawing.Size(512, 512) })
            {
                SplitContainer splitContainer = new SplitContainer() { Dock = DockStyle.Fill, Orientation = Orientation.Vertical };
                form.Controls.Add(splitContainer);

                ImageWnd w1 = new ImageWnd() { Dock = DockStyle.Fill };
                splitContainer.Panel1.Controls.Add(w1);

                ImageWnd w2 = new ImageWnd() { Dock = DockStyle.Fill };
                splitContainer.Panel2.Controls.Add(w2);

                List<IController> list = new List<IController>();
                foreach (Type type in CONTROLLERSTYPES)
                {
                    IController controller = (IController)Activator.CreateInstance(type);
                    type.GetMethod("Add").Invoke(controller, new object[] { w1 });
                    type.GetMethod("Add").Invoke(controller, new object[] { w2 });
                    list.Add(controller);
                }
                w1.Frame = f1;
                w2.Frame = f2;

                form.ShowDialog();

                foreach (var controller in list)
                {
                    System.Type controllerType = controller.GetType();
                    controllerType.GetMethod("Remove").Invoke(controller, new object[] { w1 });
                    controllerType.GetMethod("Remove").Invoke(controller, new object[] { w2 });
                }
            }
        }
    }
}
