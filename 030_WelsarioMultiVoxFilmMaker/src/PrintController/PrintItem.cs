/*
 * Prints an array of film pages, rendering each sheet's film elements into one bitmap and drawing
 * it inside the page margins. The constructor wires the PrintDocument events and then either
 * prints at once or runs the print dialog, a page setup dialog seeded from stored settings, and a
 * preview. Accepted orientation and margins are written back to the shared settings. BeginPrint
 * sets the page counter to zero, each PrintPage call draws that page and advances the counter, and
 * EndPrint clears it, so PrintPage only works inside a print run.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing;
using Welsario.Framework;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.Base;
using Welsario.Imaging;
using Welsario.EntLib.Logging;

namespace Welsario.MultiVox.FilmMaker.PrintController
{
    using Math = System.Math;
    public class PrintItem
    {
        /// <summary>
        /// Index of the next sheet to draw, null outside a print run; PrintPage reads its Value,
        /// which throws while it is null.
        /// </summary>
        private int? current_page;

        /// <summary>
        /// The outer index is the printed sheet, and each inner array holds the elements rendered
        /// together onto that sheet.
        /// </summary>
        private FilmElement[][] pages;

        /// <summary>
        /// The dialogs and the preview all share this one document, so settings chosen in one carry
        /// over to the next.
        /// </summary>
        private PrintDocument print = new PrintDocument();

        public PrintItem(IWin32Window parent,bool fastPrint, FilmElement[][] pages)
        {
            this.pages = pages;
            // The handlers are attached before any dialog or Print call, since both the preview
            // and a direct print raise these events.
            print.BeginPrint += new PrintEventHandler(print_BeginPrint);
            print.EndPrint += new PrintEventHandler(print_EndPrint);
            print.PrintPage += new PrintPageEventHandler(print_PrintPage);
            print.QueryPageSettings += new QueryPageSettingsEventHandler(print_QueryPageSettings);
            
            // A fast print skips every dialog and uses the default printer, with the stored
            // settings applied per page through QueryPageSettings.
            if (!fastPrint)
            {
                using (PrintDialog dlg = new PrintDialog() { UseEXDialog = true })
                {         
                    dlg.Document = print;
                    // Cancelling here ends the constructor with nothing printed, previewed or
                    // saved.
                    if (dlg.ShowDialog(parent) == DialogResult.OK)
                    {
                        using (PageSetupDialog pd = new PageSetupDialog())
                        {
                            pd.Document = print;
                            // The page setup dialog shows margins in millimetres when conv is
                            // true, so stored hundredths of an inch are converted first. Mono's
                            // dialog leaves the margins as they are, so there they stay unconverted.
                            SetupPageSettings(pd.PageSettings, Type.GetType("Mono.Runtime") == null);
                            if (pd.ShowDialog(parent) == DialogResult.OK)
                            {
                                SerializableSettings<ControllersSettings>.Instance.printOnPaperIsLandscape = pd.PageSettings.Landscape;
                                if (pd.PageSettings.Margins != null)
                                {
                                    SerializableSettings<ControllersSettings>.Instance.printOnPapaerMarginLeft = pd.PageSettings.Margins.Left;
                                    SerializableSettings<ControllersSettings>.Instance.printOnPapaerMarginRight = pd.PageSettings.Margins.Right;
                                    SerializableSettings<ControllersSettings>.Instance.printOnPapaerMarginTop = pd.PageSettings.Margins.Top;
                                    SerializableSettings<ControllersSettings>.Instance.printOnPapaerMarginBottom = pd.PageSettings.Margins.Bottom;
                                }
                                using (PrintPreviewDialog ppd = new PrintPreviewDialog())
                                {
                                
                                    // Mono's print dialog wraps the document's controller in a status
                                    // dialog, and its preview then prints through that controller in
                                    // place of drawing pages: the default controller is restored.
                                    print.PrintController = null;
                                    ppd.Document = print;
                                    // Printing on this path happens only from within the preview;
                                    // the constructor itself never calls Print here.
                                    ppd.ShowDialog(parent);
                                }
                                // Saved once page setup is accepted, even if the preview is then
                                // closed without printing.
                                SerializableSettings<ControllersSettings>.Instance.Save();
                            }
                        }
                    }
                }
                
            }
            else
            {
                print.Print();
            }
        }

        /// <summary>
        /// Stored orientation is always applied, while each margin is set only when a value is
        /// stored, so null entries leave the current margin as it is.
        /// </summary>
        private static void SetupPageSettings(PageSettings settings,bool conv)
        {
            settings.Landscape = SerializableSettings<ControllersSettings>.Instance.printOnPaperIsLandscape;
            if (settings.Margins != null)
            {
                if (SerializableSettings<ControllersSettings>.Instance.printOnPapaerMarginLeft != null)
                {
                    
                    settings.Margins.Left = ConvInchToMm(SerializableSettings<ControllersSettings>.Instance.printOnPapaerMarginLeft.Value, conv);
                }
                if (SerializableSettings<ControllersSettings>.Instance.printOnPapaerMarginRight != null)
                {
                    settings.Margins.Right = ConvInchToMm(SerializableSettings<ControllersSettings>.Instance.printOnPapaerMarginRight.Value, conv);
                }
                if (SerializableSettings<ControllersSettings>.Instance.printOnPapaerMarginTop != null)
                {
                    settings.Margins.Top = ConvInchToMm(SerializableSettings<ControllersSettings>.Instance.printOnPapaerMarginTop.Value, conv);
                }
                if (SerializableSettings<ControllersSettings>.Instance.printOnPapaerMarginBottom != null)
                {
                    settings.Margins.Bottom = ConvInchToMm(SerializableSettings<ControllersSettings>.Instance.printOnPapaerMarginBottom.Value, conv);
                }
            }
        }

        private static int ConvInchToMm(int hundrInch, bool conv)
        {
            if (conv)
            {
                // The result is in tenths of a millimetre rounded to whole millimetres, e.g. 100 →
                // 254 → 25.4 → 25 → 250; Math.Round uses banker's rounding, so 12.5 becomes 12.
                return (int)(Math.Round(hundrInch * 2.54 / 10.0) * 10.0);
            }
            else
            {
                return hundrInch;
            }
        }

        void print_BeginPrint(object sender, PrintEventArgs e)
        {
            current_page = 0;
        }

        void print_EndPrint(object sender, PrintEventArgs e)
        {
            current_page = null;
        }

        void print_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            try
            {
                // Values are applied unconverted here, in hundredths of an inch; any failure is
                // only logged, so the page keeps the settings it already had.
                SetupPageSettings(e.PageSettings, false);
            }
            catch (Exception ex)
            {
                Log.WriteError(ex);
            }
        }

        void print_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Pixel units make the destination rectangle below address device pixels, so margin
            // bounds are converted from hundredths of an inch first.
            e.Graphics.PageUnit = GraphicsUnit.Pixel;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            // SourceCopy overwrites the target pixels instead of blending with them.
            e.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

           

            int x_res = e.PageSettings.PrinterResolution.X;
            int y_res = e.PageSettings.PrinterResolution.Y;
            // Resolution values of 40 or less are treated as not real dpi, and a resolution above
            // the graphics dpi (a preview page, drawn at screen dpi under Mono) does not fit its
            // pixels: both are replaced by the graphics dpi.
            if (x_res <= 40 || x_res > e.Graphics.DpiX)
                x_res = (int)e.Graphics.DpiX;
            if (y_res <= 40 || y_res > e.Graphics.DpiY)
                y_res = (int)e.Graphics.DpiY;

            //need working with pixels
            int x_d = e.MarginBounds.X * x_res / 100;
            int y_d = e.MarginBounds.Y * y_res / 100;
            int width_d = e.MarginBounds.Width * x_res / 100;
            int height_d = e.MarginBounds.Height * y_res / 100;
            try
            {
                
                // The Bitmap wraps the buffer's memory at Pointer and Pitch without copying, so it
                // is disposed inside the buffer's using block, before the buffer itself.
                using (ImageBuffer input = Controllers.PrintController.GetPrintBuffer(GetPaperRenderSize(width_d,height_d), pages[current_page.Value]))
                {
                    using (Bitmap tmp = new Bitmap(input.Width, input.Height, input.Pitch, System.Drawing.Imaging.PixelFormat.Format32bppRgb, input.Pointer))
                    {
                        // DrawImage stretches the rendered buffer to the full margin rectangle, so
                        // a reduced-size render is scaled back up.
                        e.Graphics.DrawImage(tmp, new Rectangle(x_d, y_d, width_d, height_d));
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed sheet is logged along with its geometry and printing goes on; the
                // counter still advances, so that page is left without the image.
                Log.WriteCritical(ex);
                Log.WriteCritical(new { width_d, height_d, x_d, y_d, x_res, y_res });
            }
            current_page = current_page + 1;

            // With 3 pages, the third call leaves current_page at 3, and printing stops.
            e.HasMorePages = pages.Length>current_page;
           
        }

        private static Size GetPaperRenderSize(int width_d, int height_d)
        {
            if (SerializableSettings<ControllersSettings>.Instance.DecreaseResolutionForPaperPrinter)
            {
                // Each side is quartered, giving one sixteenth of the pixels, e.g. 4800×6400
                // becomes 1200×1600; integer division drops any remainder.
                return new Size(width_d / 4, height_d / 4);
            }
            return new Size(width_d, height_d);
        }
    }
}
