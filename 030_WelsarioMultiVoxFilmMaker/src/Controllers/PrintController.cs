/*
 * Adds Tools menu entries and a command that print the current film sheet on paper, on part of a
 * paper page, or on a DICOM printer. It also holds static helpers that turn a sheet into film
 * elements and render them to images. Menu clicks take the parent sheet of the first registered
 * window and collect its FilmElement array with GetFilmElements. If the user confirms, that array
 * is replaced by all auto-display pages. For paper prints, element areas may be squeezed into a
 * vertical band by TransformByTemplate before PrintItem is built, while GetPrintBuffer and
 * CreateFilmImage render elements strip by strip through FilmMaker into an ImageBuffer.
 */
using System;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.CustomCommands;
using Welsario.MultiVox.BaseControllers;
using System.Collections.Generic;
using Welsario.MultiVox.FilmMaker.Properties;
using Welsario.MultiVox.FilmMaker.PrintController;
using Welsario.MultiVox.Info;
using RectangleF = System.Drawing.RectangleF;
using Welsario.Windows.Forms;
using Welsario.Windows.Controls;
using Welsario.EntLib.Logging;


namespace Welsario.MultiVox.FilmMaker.Controllers
{
	public class PrintController : GroupController<IImageSeriesContainer>
	{
		/// <summary>
		/// The command's action clicks the DICOM menu item, so both share one handler and one
		/// enabled state, which CheckPrinterEnabled sets.
		/// </summary>
		private readonly ActionCommandWithID dicomPrinterPrintCommand;
		public ActionCommandWithID DicomPrinterPrintCommand { get { return dicomPrinterPrintCommand; } }

		#region /// fields ---

		private ToolStripMenuItem printOnPaperItem;
		private ToolStripMenuItem printOnPaperPartItem;
		private ToolStripMenuItem printOnDICOMPrinterItem;
		/// <summary>
		/// May be null; in that case, or when auto display is off, only the visible sheet is
		/// printed.
		/// </summary>
		private AutoDisplayController autoDisplayController;

		public AutoDisplayController AutoDisplayController { get { return autoDisplayController; } set { autoDisplayController = value; } }
		#endregion
		#region dictionaries ---

		/// <summary>
		/// The collection belongs to a throwaway ToolStrip, and this same instance is handed out in
		/// every MenuItems dictionary.
		/// </summary>
		private ToolStripItemCollection toolsCollection = new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[0]);

		#endregion

		public PrintController()
		{
			ParamsDialog.Add<SettingsTab.DirectPrinterSettingsTab>();
			printOnPaperItem = new ToolStripMenuItem(Resources.String_PrintOnPaper, null, PrintOnPaper);
			printOnPaperPartItem = new ToolStripMenuItem(Resources.String_PrintOnPaperTempl, null, PrintOnPaperPart);
			printOnDICOMPrinterItem = new ToolStripMenuItem(Resources.String_DICOMPrint, null, PrintOnDICOMPrinter);
			
			toolsCollection.Add(printOnPaperItem);
			toolsCollection.Add(printOnPaperPartItem);
			toolsCollection.Add(new ToolStripSeparator());
			toolsCollection.Add(printOnDICOMPrinterItem);

			// The command is created after the menu item so the lambda can click it, and
			// CheckPrinterEnabled must run after both exist because it writes to both.
			var printer = new ActionCommandWithID(() => printOnDICOMPrinterItem.PerformClick(), "DicomPrint_Print")
			{ Name = Resources.String_DICOMPrint, Icon = Resources.film };
			dicomPrinterPrintCommand = printer;

			CheckPrinterEnabled();
			// Subscribes only while RIS is not yet connected, so availability is checked again
			// once RIS appears.
			if (!RisConnector.RisConnected)
				RisConnector.Connected += RisConnector_Connected;
		}

		private void CheckPrinterEnabled()
		{
			// Enabled when RIS is connected and reports at least one printer, or when at least one
			// direct DICOM printer is stored. For example, RIS offline with two direct printers
			// still enables it.
			if ((RisConnector.RisConnected && RisInstance.PrintFilmRis != null 
				&& RisInstance.PrintFilmRis.GetPrinters().Length > 0)
				|| SerializableSettings<DirectDICOMPrinters>.Instance.Printers.Length > 0)
			{
				printOnDICOMPrinterItem.Enabled = dicomPrinterPrintCommand.CanExecute = true;
			}
			else
			{
				printOnDICOMPrinterItem.Enabled = dicomPrinterPrintCommand.CanExecute = false;
			}
		}

		private void RisConnector_Connected(object sender, EventArgs e)
		{
			// The check is posted to the main synchronization context, so the menu item is updated
			// there rather than on the thread raising the event.
			MultiVoxInstance.MainContext.Post(p => CheckPrinterEnabled(), null);
		}

		private void PrintOnDICOMPrinter(object sender, EventArgs args)
		{
			// Only the parent sheet of the first registered window is printed. Without registered
			// windows there is no sheet to print, so nothing happens.
			if (WindowList.Count == 0) return;
			var sheetView = (WindowList[0] as ICommonControl).Parent as ISheetView;
			if (sheetView != null)
			{
				var elements = GetFilmElements(sheetView);
				// By default there is a single page holding the current sheet's elements.
				var pages = new[] {elements};
				if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive && autoDisplayController != null)
				{
					var allPages = autoDisplayController.GetFilmSheets(sheetView);
					if (allPages.Length > 1)
					{
						var link = string.Format(Resources.String_AutoDisplaySendAllPages, allPages.Length);
						// The default answer is No, so only an explicit Yes sends every
						// auto-display page. With one page or fewer, no question is asked.
						if (MessageBox.Show((sheetView as IWin32Window), link, "",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question,
							MessageBoxDefaultButton.Button2) == DialogResult.Yes)
						{
							pages = allPages;
						}
					}
				}
				var dlg = new DICOMPrintForm(pages);
				// DICOM printer settings are saved only on OK, and before printing starts.
				if (dlg.ShowDialog(sheetView as Control) == DialogResult.OK)
				{
					SerializableSettings<DICOMPrinterSettings>.Instance.Save();
					dlg.ProcessPrinting();
				}
			}
		}

		/// <summary>
		/// Overload without a part template, so the film fills the whole paper page.
		/// </summary>
		public static void PrintOnPaper(ISheetView sheetView, AutoDisplayController autoDisplayController, bool fastPrint)
		{
			PrintOnPaper(sheetView, autoDisplayController, fastPrint, null);
		}

		public static void PrintOnPaper(ISheetView sheetView, AutoDisplayController autoDisplayController, bool fastPrint, PartTemplate? template)
		{
			if (sheetView != null)
			{
				var elements = GetFilmElements(sheetView);
				var pages = new [] { elements};
				if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive && autoDisplayController != null)
				{
					var allPages = autoDisplayController.GetFilmSheets(sheetView);
					if (allPages.Length > 1)
					{
						var link = string.Format(Resources.String_AutoDisplaySendAllPages, allPages.Length);
						if (MessageBox.Show((sheetView as IWin32Window), link, "",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question,
							MessageBoxDefaultButton.Button2) == DialogResult.Yes)
						{
							pages = allPages;
						}
					}
				}

				// Areas are changed in place, so the FilmElement objects inside pages are
				// modified.
				if (template.HasValue)
					TransformByTemplate(pages, template.Value);

				var item = new PrintItem(sheetView as IWin32Window, fastPrint, pages);
			}
		}

		private static void TransformByTemplate(FilmElement[][] pages, PartTemplate template)
		{
			foreach (var page in pages)
			{
				foreach (var el in page)
					el.Area = TransformArea(el.Area, template);
			}
		}

		/// <summary>
		/// Squeezes a normalized rectangle vertically into the band chosen by the template, keeping
		/// X and width. For BottomThird, height is 1/3 and offset is 2/3, so Top 0.5 with Height
		/// 0.5 becomes Top about 0.833 and Height about 0.167. Any other template keeps height 1
		/// and offset 0, leaving the area unchanged.
		/// </summary>
		private static RectangleF TransformArea(RectangleF src, PartTemplate template)
		{
			float height = 1f;
			switch (template)
			{
				case PartTemplate.TopHalf:
				case PartTemplate.BottomHalf:
					height = 0.5f;
					break;
				case PartTemplate.TopThird:
				case PartTemplate.BottomThird:
					height = 1.0f / 3.0f;
					break;
				case PartTemplate.TopTwoThirds:
				case PartTemplate.BottomTwoThirds:
					height = 2.0f / 3.0f;
					break;
			}

			float yoffs = 0;
			switch (template)
			{
				case PartTemplate.TopThird:
				case PartTemplate.TopHalf:
				case PartTemplate.TopTwoThirds:
					yoffs = 0;
					break;
				case PartTemplate.BottomHalf:
					yoffs = 0.5f;
					break;
				case PartTemplate.BottomTwoThirds:
					yoffs = 1.0f / 3.0f;
					break;
				case PartTemplate.BottomThird:
					yoffs = 2.0f / 3.0f;
					break;
			}

			return new RectangleF(src.Left, src.Top * height + yoffs,
				src.Width, src.Height * height);
		}

		/// <summary>
		/// Prints the full page without fast print, and does nothing when no window is registered.
		/// </summary>
		private void PrintOnPaper(object sender, EventArgs args)
		{
			if (WindowList.Count == 0) return;
			Print(false);
		}

		private void PrintOnPaperPart(object sender, EventArgs args)
		{
			if (WindowList.Count == 0) return;
			// Cancelling the dialog returns null, so nothing is printed.
			var t = ShowTemplateDialog(MultiVoxInstance.MainForm);
			if (t.HasValue)
				Print(false, t.Value);
		}

		public PartTemplate? ShowTemplateDialog(IWin32Window parent)
		{
			using (var dlg = new PartDialog())
			{
				// The dialog is prefilled with the last chosen part, and the choice is saved only
				// on OK.
				dlg.Template = SerializableSettings<ControllersSettings>.Instance.LastPrintPart;
				if (dlg.ShowDialog(parent) == DialogResult.OK)
				{
					SerializableSettings<ControllersSettings>.Instance.LastPrintPart = dlg.Template;
					SerializableSettings<ControllersSettings>.Instance.Save();
					return dlg.Template;
				}
				return null;
			}
		}

		public void Print(bool fastPrint)
		{
			Print(fastPrint, null);
		}

		public void Print(bool fastPrint, PartTemplate? template)
		{
			try
			{
				// Exceptions from the sheet lookup, page collection or printing are logged as
				// critical and shown as a generic error box instead of being passed on.
				PrintOnPaper((WindowList[0] as ICommonControl).Parent as ISheetView, autoDisplayController, fastPrint, template);
			}
			catch (Exception ex)
			{
				Log.WriteCritical(ex.ToString());
				MessageBox.Show(MultiVoxInstance.MainForm, Resources.String_PrintError, 
					"MultiVox", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Renders into a BGRA buffer of renderSize in 500-row strips. For example, yres 1200 gives
		/// strips at 0 (500 rows), 500 (500 rows) and 1000 (200 rows). Element gap is 1, rulers
		/// follow the settings, and WhiteElements is set.
		/// </summary>
		internal static ImageBuffer GetPrintBuffer(System.Drawing.Size renderSize, FilmElement[] elements)
		{
			int xres = renderSize.Width;
			int yres = renderSize.Height;
			var buffer = new ImageBuffer(xres, yres, PixelFormat.BGRA);
			var filmMaker = new FilmMaker(new System.Drawing.Size(xres, yres), elements,
				gap: 1)
			{
				PrintRulers = SerializableSettings<ControllersSettings>.Instance.ShowRulers,
				WhiteElements = true
			};
			for (int i = 0; i < yres; i += 500)
			{
				int blockSize = (yres - i > 500) ? 500 : yres - i;
				using (var imageBlock = filmMaker.GetBlock(i, blockSize, PixelFormat.BGRA))
				{
					using (var part = buffer.GetSubImage(new System.Drawing.Rectangle(0, i, xres, blockSize)))
						ImageBuffer.Copy(imageBlock, part);
				}
			}
			return buffer;
		}

		public static ImageBuffer CreateFilmImage(System.Drawing.Size destSize, 
			FilmElement[] elements, bool isLandscape, int gap, 
			PrinterMode mode, IProgress progress, float? filmFontSize,
			bool printRulers, bool drawOverlays)
		{
			// In landscape the film is composed with width and height swapped, and each strip is
			// then turned into the destSize buffer.
			var destSizeCorrected = destSize;
			if (isLandscape)
				destSizeCorrected = new System.Drawing.Size(destSize.Height, destSize.Width);

			FilmMaker maker = new FilmMaker(destSizeCorrected, elements, gap);
			maker.ShowOverlays = drawOverlays;
			maker.PrintRulers = printRulers;

			PixelFormat pixelFormat = PixelFormat.Undefined;
			if (mode.IsColor)
			{
				// Color modes throw before any rendering. Modes storing more than 8 bits use Y2,
				// otherwise Y.
				throw new ColorPrinterNotSupportedException();
			}
			else
			{
				if (mode.BitsStored > 8)
					pixelFormat = PixelFormat.Y2;
				else
					pixelFormat = PixelFormat.Y;
			}

			int yres = destSizeCorrected.Height;
			if (progress != null)
			{
				progress.StatusText = Resources.String_GenerateFilm;
				progress.Value = 0;
			}
			ImageBuffer buffer = new ImageBuffer(destSize.Width,
				destSize.Height, pixelFormat);
			// Works in 100-row blocks and checks for cancel before each one. Progress is
			// i*Maximum/yres, so with yres 1000 and Maximum 100 the last block at i=900 reports
			// 90.
			int blockStep = 100;
			for (int i = 0; i < yres; i += blockStep)
			{
				if (progress != null && progress.Cancel)
					throw new CancelException();
				int blockSize = (yres - i > blockStep) ? blockStep : yres - i;
				using (var imageBlock = maker.GetBlock(i, blockSize, pixelFormat))
				{
					if (!isLandscape)
					{
						using (var part = buffer.GetSubImage(
							new System.Drawing.Rectangle(0, i, buffer.Width, blockSize)))
							ImageBuffer.Copy(imageBlock, part);
					}
					else
					{
						// The block covering film rows i to i+blockSize lands in buffer columns i
						// onward, and SwapWidthHeight transposes it.
						using (var part = buffer.GetSubImage(
							new System.Drawing.Rectangle(i, 0, blockSize, buffer.Height)))
							ImageConverters.SwapWidthHeight(imageBlock, part);
					}
				}
				if (progress != null)
					progress.Value = i * progress.Maximum / yres;
			}
			return buffer;
		}

		public static FilmElement[] GetFilmElements(ISheetView sheetView)
		{
			if (sheetView.X1x1)
			{
				// For film contains only one active window
				FilmElement el = new FilmElement();
				el.Area = new RectangleF(0, 0, 1, 1);
				// If several windows are Normal, the last one supplies the image; if none is, the
				// element has no image.
				foreach(LayoutWnd w in sheetView.Windows)
					if (w.SheetMode == SheetWindowMode.Normal)
					{
						el.Image = w.Frame;
						el.ShowOverlay = SerializableSettings<
							ControllersSettings>.Instance.ShowOverlays;
					}
				return new FilmElement[] { el };
			}
			else
			{
				// For film contains many windows
				List<FilmElement> elements = new List<FilmElement>();
				// Areas and Windows are indexed together, so Windows needs at least as many
				// entries as Areas. Hidden windows are dropped, while a window that is not an
				// IImageSeriesContainer still adds an empty element that keeps its area.
				for (int i = 0; i < sheetView.SheetLayout.Areas.Length; i++)
				{
					if (sheetView.Windows[i].SheetMode != SheetWindowMode.Hidden)
					{
						FilmElement el = new FilmElement();
						el.Area = sheetView.SheetLayout.Areas[i];
						var dw = sheetView.Windows[i] as IImageSeriesContainer;
						if (dw != null)
						{
							el.Image = dw.Frame;
							el.ShowOverlay = SerializableSettings<
							ControllersSettings>.Instance.ShowOverlays;
						}
						elements.Add(el);
					}
				}
				return elements.ToArray();
			}
		}

		public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
		{
			get
			{
				// A new dictionary is built on every read, but its Tools entry is always the
				// shared toolsCollection.
				var res = new Dictionary<MenuCategory, ToolStripItemCollection>();
				FillMenuDictionary(res);
				return res;
			}
		}

		private void FillMenuDictionary(Dictionary<MenuCategory, ToolStripItemCollection> res)
		{
			res[MenuCategory.Tools] = toolsCollection;
		}

		/// <summary>
		/// Nothing extra is tracked per window here; the print handlers read WindowList directly.
		/// </summary>
		protected override void RegisterWindow(IImageSeriesContainer window)
		{
		}

		protected override void UnRegisterWindow(IImageSeriesContainer window)
		{
		}

		public override UserControl UserControl
		{
			// This controller supplies no panel.
			get { return null; }
		}
	}
}
