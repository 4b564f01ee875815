/*
 * Adds a Tools menu command that stores a side-mark text on the frames in the active windows, and
 * paints that text as an overlay on image windows. The command reads the text from a LineForm
 * dialog. SetSideMark then stores it as a SideMark element, with a SideMark attribute, inside each
 * frame's FrameDbInfo XML. RegisterWindow hooks each window's overlay paint event. The handler
 * passes the window's metric-to-client transform to DrawSideMark, which reads the element back and
 * draws the text.
 */
using System;
using System.Collections.Generic;
using Welsario.Imaging.Windows;
using System.Drawing.Drawing2D;
using Welsario.Imaging;
using System.Windows.Forms;
using Welsario.Imaging.Base;
using Welsario.MultiVox.Base;
using System.Xml;
using WinDrawing2D = System.Drawing.Drawing2D;
using WinDrawing = System.Drawing;
using Welsario.Windows.Forms;
using Welsario.MultiVox.BaseControllers.Properties;

namespace Welsario.MultiVox.BaseControllers.SideMark
{
    public class SideMarkController : GroupController<IPaintGraphicsOverlays>
    {
        /// <summary>
        /// Holds the single Tools entry; the collection's constructor takes an owner strip, so
        /// InitMenu gives it a throwaway ToolStrip.
        /// </summary>
        private ToolStripItemCollection toolsCollection;
        
        public SideMarkController()
        {
            InitMenu();
        }

        private void InitMenu()
        {
            toolsCollection = new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[0]); 
                
            ToolStripMenuItem resetItem =
                new ToolStripMenuItem(
                    Resources.String_SideMark,
                    null,
                    new EventHandler(sideMark));

            toolsCollection.Add(resetItem);
        }

        void sideMark(object sender, EventArgs args)
        {
            SideMark();   
        }

        /// <summary>
        /// With no active image this shows a message and stops. Cancelling the dialog still calls
        /// SetSideMark with an empty string, which replaces any stored mark with empty text.
        /// </summary>
        public void SideMark()
        {
            if (ActiveImages.Length == 0)
            {
                MessageBox.Show(
                    MultiVoxInstance.MainForm,
                    Resources.String_SelectImagePlease,
                    "MultiVox");

                return;
            }

            using (LineForm dlg = new LineForm())
            {
                string res = "";

                dlg.Text = Resources.String_SideMark;

                if (dlg.ShowDialog(MultiVoxInstance.MainForm) == DialogResult.OK)
                {
                    res = dlg.Line;
                }

                SetSideMark(res);
            }
        }

        /// <summary>
        /// Acts only on active windows that are IImageSeriesContainer and have a current frame;
        /// others are skipped. A frame without FrameDbInfo gets it initialized first so the mark
        /// has somewhere to live.
        /// </summary>
        public void SetSideMark(string res)
        {
            foreach (IPaintGraphicsOverlays wnd in ActiveWindows)
            {
                if (wnd is IImageSeriesContainer)
                {
                    Image image = ((IImageSeriesContainer)wnd).Frame;

                    if (image != null)
                    {
                        if (image.FrameDbInfo == null)
                        {
                            image.InitializeFrameDbInfo();
                        }

                        // The element is built in a scratch document and imported into
                        // Image.Document before appending, because an XML node can only be
                        // appended within its own owner document.
                        XmlDocument doc = new XmlDocument();

                        XmlElement elem = doc.CreateElement("SideMark");

                        elem.SetAttribute("SideMark", res);

                        // Removing the previous SideMark child keeps one mark per frame, the one
                        // DrawSideMark selects.
                        XmlNode old = image.FrameDbInfo.SelectSingleNode("./SideMark");

                        if (old != null)
                        {
                            image.FrameDbInfo.RemoveChild(old);
                        }

                        image.FrameDbInfo.AppendChild(
                            Image.Document.ImportNode(elem, true));

                        if (wnd is IUpdateOverlaysContainer)
                        {
                            ((IUpdateOverlaysContainer)wnd).UpdateOverlays(true);
                        }
                    }
                }
            }
        }

        protected override void RegisterWindow(IPaintGraphicsOverlays window)
        {
            window.PaintGraphicsOverlays += new PaintEventHandler(window_PaintGraphicsOverlays);
        }

        void window_PaintGraphicsOverlays(object sender, PaintEventArgs e)
        {
            // Only ImageWnd supplies the metric-to-client transform needed for drawing; other
            // senders draw nothing.
            if (sender is Welsario.Imaging.Windows.ImageWnd)
            {
                Welsario.Imaging.Windows.ImageWnd wnd =
                    (Welsario.Imaging.Windows.ImageWnd)sender;

                Matrix2D transform = wnd.TransformMetricClient;

                Image image = wnd.Frame;

                if (image != null && image.FrameDbInfo != null)
                {
                    DrawSideMark(e.Graphics, transform, image);
                }
            }
        }

        protected override void UnRegisterWindow(IPaintGraphicsOverlays window)
        {
            // Removing with a fresh delegate works because delegates compare equal by target and
            // method.
            window.PaintGraphicsOverlays -= new PaintEventHandler(window_PaintGraphicsOverlays);
        }

        public override UserControl UserControl
        {
            get { return null; }
        }

        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get 
            {
                // A new dictionary is built on each get, but it always maps Tools to the same
                // collection.
                return new Dictionary<MenuCategory, ToolStripItemCollection>() 
                    { 
                        {MenuCategory.Tools , toolsCollection }
                    }; 
            }
        }

        public static void DrawSideMark(WinDrawing.Graphics graphics, Matrix2D transform, Image image)
        {
            if (image == null || image.FrameDbInfo == null)
            {
                return;
            }

            XmlElement el = 
                (XmlElement)(image.FrameDbInfo.SelectSingleNode("SideMark"));

            if (el != null)
            {
                string sideMark = el.GetAttribute("SideMark");

                // The container isolates the Transform change below; EndContainer restores the
                // caller's graphics state.
                WinDrawing2D.GraphicsContainer gcont =
                    graphics.BeginContainer();

                // Alpha 20 of 255 gives a faint dark backdrop. The font size is 10% of the metric
                // height, in metric units because the transform is set before measuring; a frame
                // 300 units high gets a 30-unit font.
                using (WinDrawing.SolidBrush br = new WinDrawing.SolidBrush(WinDrawing.Color.FromArgb(20, 0, 0, 0)))
                using (WinDrawing.Font fnt = new WinDrawing.Font(WinDrawing.SystemFonts.DefaultFont.FontFamily, image.MetricSize.Height * 0.1f))
                {
                    graphics.Transform = transform.QueryMatrix();
                    
                    WinDrawing.SizeF size = graphics.MeasureString(sideMark, fnt);

                    WinDrawing.PointF beg = new WinDrawing.PointF(0, 0);
                    // The black copy is offset by 1% of the width on both axes (Width is used for
                    // both). On a frame 200 units wide that is 2 units, so it shows as a shadow
                    // under the white text drawn at the origin.
                    WinDrawing.PointF inBeg = new WinDrawing.PointF(image.MetricSize.Width * 0.01f, image.MetricSize.Width * 0.01f);

                    graphics.FillRectangle(br, new WinDrawing.RectangleF(beg, size));

                    graphics.DrawString(sideMark, fnt, WinDrawing.Brushes.Black, inBeg);
                    graphics.DrawString(sideMark, fnt, WinDrawing.Brushes.White, beg);
                }

                graphics.EndContainer(gcont);
            }
        }
    }
}
