/*
 * A modal dialog that lets the user pick a DICOM printer and print mode, previews one page of film
 * elements, and can render every page to a film image, write it as a DICOM file and send it either
 * straight to the printer in a DICOM print session or through the RIS print service, optionally
 * also saving it into an exam. Choosing a printer fills the mode list, and choosing a mode sets
 * CurrentPrinterMode, which sizes the preview and starts a background render. Render threads check
 * the renderThread field so that only the newest result is shown. Printer, mode, gap, copies and
 * orientation choices are read from and written back to the shared DICOMPrinterSettings singleton.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Info;
using Welsario.Windows.Forms;
using System.Threading;
using Welsario.Imaging;
using Welsario.Windows.Controls;
using Welsario.Imaging.Windows;
using Welsario.Imaging.Overlay;
using Welsario.Framework;
using Welsario.MultiVox.Configuration;
using Welsario.EntLib.Logging;
using Welsario.EntLib.Configuration;
using Welsario.MultiVox.BaseControllers;
using System.Drawing;
using Welsario.Imaging.Store;
using Welsario.EntLib;
using Welsario.MultiVox.FilmMaker.PrintController;
using Ninject;
using System.Xml;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.FilmMaker.PrintController
{
    using Math = System.Math;
	public partial class DICOMPrintForm : Form
	{
	  /// <summary>
	  /// Placeholder series shown while a preview renders. It is static and shared, and
	  /// BeginPregenerate checks for it by reference so that it is never disposed.
	  /// </summary>
	  static readonly ImageSeries RefreshImageSeries = new ImageSeries(Image.FromBitmap(FrameThumbnailControl.RefreshImage));

	  /// <summary>
	  /// Preview window placed inside panel_Preview and sized to the mode's aspect ratio by
	  /// UpdateImageWndPosition.
	  /// </summary>
	  readonly ImageWnd imageWnd = new ImageWnd();
		/// <summary>
		/// Each inner array is one film page. currentPage indexes the outer array.
		/// </summary>
		readonly FilmElement[][] pages;
	  /// <summary>
	  /// Configured direct printers first, then any printers the RIS print service reports. Fixed
	  /// at construction.
	  /// </summary>
	  readonly DicomPrinter[] printers;
	  /// <summary>
	  /// Ticks every 500 ms and starts a regeneration only when __needRegenerate is set.
	  /// </summary>
	  readonly System.Windows.Forms.Timer updatePreviewTimer;
    /// <summary>
    /// Lets at most two render threads run PreviewGeneration at once. Further threads block in
    /// WaitOne until one releases.
    /// </summary>
    readonly Semaphore threadSemaphor = new Semaphore(2, 2);

	  /// <summary>
	  /// Polled by the timer. It is cleared before regenerating, so each time it is set it causes
	  /// exactly one regeneration.
	  /// </summary>
	  bool __needRegenerate;
    /// <summary>
    /// Pixel size of the preview render. It is assigned only when a mode is known, so it stays
    /// Size.Empty until then.
    /// </summary>
    Size currentGenerationSize;
    /// <summary>
    /// Zero-based, while the page spinner and label show one-based numbers.
    /// </summary>
    int currentPage;
    PrinterMode currentPrinterMode;
	  Exam exam;
    Patient patient;
    /// <summary>
    /// The most recently started render thread. Older threads compare themselves with it and
    /// discard their work once superseded.
    /// </summary>
    Thread renderThread;
    bool saveToExam;
    private IContainer components;
    private GroupBox groupBox_Printer;
    private ComboBox comboBox_Printer;
    private Label label_PrintMode;
    private ComboBox comboBox_PrintMode;
    private GroupBox groupBox_Preview;
    private NumericUpDown numericUpDown_Copies;
    private GroupBox groupBox_Parameters;
    private Label label_Copies;
    private Button button_OK;
    private Button button_Cancel;
    private Panel panel_Preview;
    private Label label_Gap;
    private NumericUpDown numericUpDown_Gap;
    private Label label_Info;
    private CheckBox checkBox_IsLandscape;
    private GroupBox groupBox_SaveFilmImageToExam;
    private CheckBox checkBox_StoreAsImage;
    private Label label_ExamName;
    private Label label1;
    private Label label_Page;
    private NumericUpDown numericUpDown_Page;
    private CheckBox checkBox_PrintRealScaleSizeOnMainItems;

		/// <summary>
		/// InitializeComponent must run first because every following step touches designer
		/// controls.
		/// </summary>
		public DICOMPrintForm(FilmElement[][] pages)
		{
			this.pages = pages;

			InitializeComponent();

			if (SerializableSettings<UISettings>.Instance.UseDarkScheme)
				new BackColorOperator(this);

      updatePreviewTimer = new System.Windows.Forms.Timer { Interval = 500 };
      updatePreviewTimer.Start();
      updatePreviewTimer.Tick += updatePreviewTimer_Tick;

      // Printer list order is configured direct printers, then RIS printers. That order is also
      // the order of the combo box items.
      List<DicomPrinter> setPrinters = new List<DicomPrinter>();
      setPrinters.AddRange(SerializableSettings<DirectDICOMPrinters>.Instance.Printers);
      if (RisInstance.PrintFilmRis != null)
        setPrinters.AddRange(RisInstance.PrintFilmRis.GetPrinters());
      printers = setPrinters.ToArray();

      // The handler is attached before the items are added, so selecting the saved printer GUID in
      // the loop immediately fills the mode list and can select the saved mode, which sets
      // CurrentPrinterMode and starts a preview.
      comboBox_Printer.SelectedIndexChanged += comboBox_Printer_SelectedIndexChanged;
      foreach (DicomPrinter printer in printers)
      {
        comboBox_Printer.Items.Add(printer);
        if (printer.Guid == SerializableSettings<DICOMPrinterSettings>.Instance.PrinterGuid)
          comboBox_Printer.SelectedItem = printer;
      }
      panel_Preview.Controls.Add(imageWnd);

      // Assigning these values raises their ValueChanged handlers, which write the same values
      // back to settings. NumericUpDown throws if a saved value is outside the control's range;
      // Copies allows 1 to 5.
      numericUpDown_Gap.Value = SerializableSettings<DICOMPrinterSettings>.Instance.Gap;
      numericUpDown_Copies.Value = SerializableSettings<DICOMPrinterSettings>.Instance.CopiesCount;

      // The page handler is detached while range and value are set, so this setup does not change
      // the page or start a render. A single page leaves the spinner disabled at 1.
      numericUpDown_Page.ValueChanged -= numericUpDown_Page_ValueChanged;            
      numericUpDown_Page.Maximum = pages.Length;
      numericUpDown_Page.Minimum = 1;
      numericUpDown_Page.Value = 1;
      if (pages.Length == 1)
      {
        numericUpDown_Page.Enabled = false;
      }
      numericUpDown_Page.ValueChanged += numericUpDown_Page_ValueChanged;
      
      // CheckedChanged fires only if the saved value differs from the current state; it then
      // stores the value and regenerates if a mode is set.
      checkBox_IsLandscape.Checked = SerializableSettings<DICOMPrinterSettings>.Instance.IsLandscape;
      UpdateOKEnabled();
      // Called again here because a mode selected during the printer loop sized the preview before
      // imageWnd was added to the panel.
      UpdateImageWndPosition();
      Disposed += DICOMPrintForm_Disposed;
      UpdateStoreEnabled();
      UpdatePageLabel();
		}

    /// <summary>
    /// Only enables or disables the combo box; the current selection is kept.
    /// </summary>
    public bool CanChangePrinter
    {
      get
      {
        return comboBox_Printer.Enabled;
      }
      set
      {
        comboBox_Printer.Enabled = value;
      }
    }

    public bool CanChangeMode
    {
      get
      {
        return comboBox_PrintMode.Enabled;
      }
      set
      {
        comboBox_PrintMode.Enabled = value;
      }
    }

    /// <summary>
    /// Read from settings rather than from the spinner; the spinner's ValueChanged handler keeps
    /// the two equal.
    /// </summary>
    public int Gap
    {
      get
      {
        return SerializableSettings<DICOMPrinterSettings>.Instance.Gap;
      }
    }

    /// <summary>
    /// The elements of the page currently previewed.
    /// </summary>
    public FilmElement[] Elements
    {
      get
      {
        return pages[currentPage];
      }
    }

    /// <summary>
    /// A non-null mode is saved as the preferred mode GUID, resizes the preview and starts a
    /// render. A null mode is only stored, and the old preview stays.
    /// </summary>
    public PrinterMode CurrentPrinterMode
    {
      get
      {
        return currentPrinterMode;
      }
      set
      {
        currentPrinterMode = value;
        if (currentPrinterMode != null)
        {
          SerializableSettings<DICOMPrinterSettings>.Instance.PrinterModeGuid = currentPrinterMode.Guid;
          UpdateImageWndPosition();
          BeginPregenerate();
        }
      }
    }

    public Patient Patient
    {
      get
      {
        return patient;
      }
    }

    public Exam Exam
    {
      get
      {
        return exam;
      }
    }
   
    /// <summary>
    /// Each access builds the path under local application data and creates the folder if it is
    /// missing. Refresh makes the returned object's Exists reflect the creation.
    /// </summary>
    public DirectoryInfo PrintDirectoryInfo
    {
      get
      {
        DirectoryInfo info = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Welsario\DicomPrint"));
        if (!info.Exists)
        {
          info.Create();
          info.Refresh();
        }
        return info;
      }
    }

    void UpdatePageLabel()
    {
      // For the second of three pages this gives String_Page followed by ": 2/3".
      label_Page.Text = string.Format("{0}: {1}/{2}", Properties.Resources.String_Page, currentPage + 1, pages.Length);
    }

    /// <summary>
    /// Scans pages and elements in order. The first image whose overlay carries Information with an
    /// exam and a patient that the RIS can both look up supplies patient and exam and enables
    /// saving. If no image qualifies, the save controls are disabled.
    /// </summary>
    void UpdateStoreEnabled()
    {
      foreach (FilmElement[] page in pages)
      {
        foreach (FilmElement element in page)
        {
          if (element.Image != null)
          {
            if (element.Image.InfoEx is ImageOverlayInfo)
            {
              ImageOverlayInfo overlayInfo = (ImageOverlayInfo) element.Image.InfoEx;
              if (overlayInfo.Information is Information)
              {
                Information information = (Information) overlayInfo.Information;
                if (information != null
                  && information.Exam != null && information.IsFromDB
                  && RisInstance.Ris.GetExam(information.Exam.Guid) != null
                  && information.Patient != null && information.IsFromDB
                  && RisInstance.Ris.GetPatient(information.Patient.Guid) != null)
                {
                  patient = information.Patient;
                  exam = information.Exam;
                  groupBox_SaveFilmImageToExam.Enabled = true;
                  checkBox_StoreAsImage.Enabled = true;
                  UpdateExamName();
                  return;
                }
              }
            }
          }
        }
      }
      groupBox_SaveFilmImageToExam.Enabled = false;
      checkBox_StoreAsImage.Enabled = false;
      UpdateExamName();
    }

    /// <summary>
    /// Shows nothing when there is no exam; otherwise shows the patient's short name, " : ", then
    /// the exam's string form.
    /// </summary>
    void UpdateExamName()
    {
      if (exam == null)
      {
        label_ExamName.Text = "";
        return;
      }
      StringBuilder buffer = new StringBuilder();
      buffer.AppendFormat("{0} : {1}", patient.ShortName, exam);
      label_ExamName.Text = buffer.ToString();
    }

    void updatePreviewTimer_Tick(object sender, EventArgs e)
    {
      if (__needRegenerate)
      {
        __needRegenerate = false;
        BeginPregenerate();
      }
    }

    /// <summary>
    /// Clearing renderThread means a render still running sees it is no longer current and skips
    /// posting its result.
    /// </summary>
    void DICOMPrintForm_Disposed(object sender, EventArgs e)
    {
      updatePreviewTimer.Dispose();
      renderThread = null;
    }

    /// <summary>
    /// The placeholder is swapped in before the previous preview series is disposed, so the window
    /// never holds a disposed series. A new thread then becomes renderThread, which makes any
    /// earlier thread stale.
    /// </summary>
    void BeginPregenerate()
    {
      ImageSeries currImageSeries = null;
      if (imageWnd.Series != null && imageWnd.Series != RefreshImageSeries)
        currImageSeries = imageWnd.Series;

      imageWnd.Series = RefreshImageSeries;
      if (currImageSeries != null)
        currImageSeries.Dispose();

      // Background, so an unfinished render does not keep the process alive.
      renderThread = new Thread(PreviewGeneration) { IsBackground = true };
      renderThread.SetApartmentState(ApartmentState.STA);
      renderThread.Start();
    }

    /// <summary>
    /// Renders the current page with no gap at currentGenerationSize. The semaphore is released in
    /// finally, also on the early return and on a color-printer error. Other exceptions are not
    /// caught here.
    /// </summary>
    void PreviewGeneration(object state)
    {
      threadSemaphor.WaitOne();
      try
      {
        // A thread superseded while it waited on the semaphore returns without rendering.
        if (Thread.CurrentThread != renderThread)
          return;
        ImageBuffer buffer = Controllers.PrintController.CreateFilmImage(
          currentGenerationSize, ElementsPostProcessing(Elements),
          SerializableSettings<DICOMPrinterSettings>.Instance.IsLandscape,
          0, CurrentPrinterMode, null, 3f, false, false);
        Image previewImage = new Image(buffer);

        // Checked again because another BeginPregenerate may have started during the render. The
        // result is posted to the UI thread through MainContext.
        if (Thread.CurrentThread == renderThread)
          MultiVoxInstance.MainContext.Post(
            delegate
            {
                imageWnd.Series = new ImageSeries(previewImage);
            }, null);
      }
      catch (ColorPrinterNotSupportedException exception)
      {
        Log.WriteCritical(exception);
        MultiVoxInstance.MainContext.Post(delegate
        {
          MessageBox.Show(MultiVoxInstance.MainForm, Welsario.MultiVox.FilmMaker.Properties.Resources.String_ColorDICOMPrintersNotSupported);
        }, null);
      }
      finally
      {
        threadSemaphor.Release();
      }
    }

    /// <summary>
    /// With the box unchecked the same array is returned unchanged. Otherwise the largest width and
    /// largest height are found separately, and only elements that reach both maxima get real-size
    /// copies. Example: areas 0.5×1 and 0.5×0.5 give maxima 0.5×1, so only the first is replaced;
    /// with 0.6×0.4 and 0.4×0.6 none is.
    /// </summary>
    FilmElement[] ElementsPostProcessing(FilmElement[] elements)
    {
      if (!checkBox_PrintRealScaleSizeOnMainItems.Checked)
      {
        return elements;
      }

      float maxWidth = float.MinValue;
      float maxHeight = float.MinValue;
      foreach (FilmElement element in elements)
      {
        if (maxHeight < element.Area.Height)
        {
          maxHeight = element.Area.Height;
        }
        if (maxWidth < element.Area.Width)
        {
          maxWidth = element.Area.Width;
        }
      }

      List<FilmElement> result = new List<FilmElement>();

      foreach (FilmElement element in elements)
      {
        if (element.Area.Width < maxWidth
            || element.Area.Height < maxHeight)
        {
          result.Add(element);
        }
        else
        {
          result.Add(RealSizeElement(element));
        }
      }

      return result.ToArray();
    }

    /// <summary>
    /// Elements without an image are returned as they are. For the rest, the frame at the same
    /// index is taken from a clone of the series, gets the info and dataset of the original, and
    /// receives the new transform instead of element.Image.
    /// </summary>
    FilmElement RealSizeElement(FilmElement element)
    {
      if (element.Image == null)
      {
        return element;
      }

      ImageSeries tempSeries =
        (ImageSeries) element.Image.Series.Clone();
      tempSeries.InfoEx = element.Image.Series.InfoEx;
      Image tempImage = tempSeries[element.Image.FrameIndex];                  
      tempImage.InfoEx = element.Image.InfoEx;
      tempImage.DataSet = element.Image.DataSet;

      Matrix2D matrix = tempImage.Transform;

      // A unit x-vector is passed through the current transform; its length is the current scale,
      // so its reciprocal undoes it. A transform that scales by 2 gives a length of 2 and a
      // realScale of 0.5 on both axes.
      Vector vect = new Vector(1f, 0f);
      vect.Transform(matrix);
      SizeF realScale = new SizeF(1f / vect.Scalar, 1f / vect.Scalar);


      // Area is multiplied by the mode size, so Area is expressed relative to the film.
      float elementWidth = element.Area.Width * currentPrinterMode.Size.Width;
      float elementHeight = element.Area.Height * currentPrinterMode.Size.Height;

      // The larger ratio of the image's metric size to the element size is used. Example: an image
      // of 200×100 in an element of 100×100 gives factors 2 and 1, so the factor is 2.
      float factorWidth = tempImage.MetricSize.Width / elementWidth;
      float factorHeight = tempImage.MetricSize.Height / elementHeight;

      float factor = Math.Max(factorWidth, factorHeight);

      realScale.Width *= factor;
      realScale.Height *= factor;

      // Divided per axis by the mode's Scale, converting into the mode's units.
      realScale.Width = realScale.Width / currentPrinterMode.Scale.Width;
      realScale.Height = realScale.Height / currentPrinterMode.Scale.Height;

      // The scale sits between two opposite translations by the image's metric centre, so the
      // centre is the fixed point of the scaling.
      matrix.Translate(tempImage.MetricCenter.X, tempImage.MetricCenter.Y);
      matrix.Scale(realScale.Width, realScale.Height);
      matrix.Translate(-tempImage.MetricCenter.X, -tempImage.MetricCenter.Y);

      tempImage.Transform = matrix;

      // Keeps the original area and overlay flag and replaces only the image.
      return new FilmElement
               {
                 Area = element.Area,
                 Image = tempImage,
                 ShowOverlay = element.ShowOverlay
               };
    }

    /// <summary>
    /// The mode list is rebuilt for each printer selection. With no printer, OK is only updated. A
    /// chosen printer is saved, and its mode matching the saved mode GUID is reselected, which runs
    /// the mode handler. If no mode matches, OK stays disabled.
    /// </summary>
    void comboBox_Printer_SelectedIndexChanged(object sender, EventArgs e)
    {
      comboBox_PrintMode.Items.Clear();
      DicomPrinter printer = comboBox_Printer.SelectedItem as DicomPrinter;
      if (printer == null)
      {
        UpdateOKEnabled();
        return;
      }
      SerializableSettings<DICOMPrinterSettings>.Instance.PrinterGuid = printer.Guid;
      foreach (PrinterMode mode in printer.Modes)
      {
        comboBox_PrintMode.Items.Add(mode);
        if (mode.Guid == SerializableSettings<DICOMPrinterSettings>.Instance.PrinterModeGuid)
          comboBox_PrintMode.SelectedItem = mode;
      }
      UpdateOKEnabled();
    }

    /// <summary>
    /// Printing needs a mode, so OK follows the mode selection only.
    /// </summary>
    void UpdateOKEnabled()
    {
      button_OK.Enabled = (comboBox_PrintMode.SelectedItem != null);
    }

    /// <summary>
    /// A null selection passes through the setter, which then only stores null.
    /// </summary>
    void comboBox_PrintMode_SelectedIndexChanged(object sender, EventArgs e)
    {
      PrinterMode mode = comboBox_PrintMode.SelectedItem as PrinterMode;
      CurrentPrinterMode = mode;
      UpdateOKEnabled();
    }

    /// <summary>
    /// Setting DialogResult on a modally shown form closes it with OK.
    /// </summary>
    void button_OK_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Without a mode the preview fills the panel and the generation size is left as it is. With a
    /// mode it is fitted and centred. Example: a panel of 400×300 and a mode of 1000×2000 give
    /// ratios 0.4 and 0.15, so 0.15 is used, making the preview 150×300 at (125,0).
    /// </summary>
    void UpdateImageWndPosition()
    {
      Size panelSize = panel_Preview.Size;
      if (CurrentPrinterMode == null)
      {
        imageWnd.Location = new Point();
        imageWnd.Size = panelSize;
      }
      else
      {
        float widthRatio = (float)panelSize.Width / (float)currentPrinterMode.Size.Width;
        float heightRatio = (float)panelSize.Height / (float)currentPrinterMode.Size.Height;
        float ratio = Math.Min(widthRatio, heightRatio);
        imageWnd.Size = new Size((int)(currentPrinterMode.Size.Width * ratio), (int)(currentPrinterMode.Size.Height * ratio));
        imageWnd.Location = new Point((panel_Preview.Width - imageWnd.Width) / 2, (panel_Preview.Height - imageWnd.Height) / 2);
        this.currentGenerationSize = imageWnd.Size;
      }
    }

    void numericUpDown_Gap_ValueChanged(object sender, EventArgs e)
    {
      SerializableSettings<DICOMPrinterSettings>.Instance.Gap = (int)numericUpDown_Gap.Value;
    }

    void numericUpDown_Copies_ValueChanged(object sender, EventArgs e)
    {
      SerializableSettings<DICOMPrinterSettings>.Instance.CopiesCount = (int)numericUpDown_Copies.Value;
    }

    /// <summary>
    /// Strips spaces and the characters - / \ * ^ _ but keeps the parentheses. A printer named
    /// "Main Film/2" gives "DICOMPrinting(MainFilm2)".
    /// </summary>
    static string SafeNameBuilder(DicomPrinter printer)
    {
      return ("DICOM-Printing(" + printer.Name + ")")
        .Replace(" ", "").Replace("-", "")
        .Replace(@"/", "").Replace(@"\", "")
        .Replace(@"*", "").Replace(@"^", "")
        .Replace(@"_", "");
    }

    /// <summary>
    /// Every registered IMachineConstants provider is asked in turn. Each one reads the CanPrint
    /// entry of every listed printer, and any provider returning false for the selected printer
    /// logs the denial, shows an error and stops before anything is rendered.
    /// </summary>
    public void ProcessPrinting()
    {
      DicomPrinter currentDicomPrinter = (DicomPrinter)comboBox_Printer.SelectedItem;
      //Check printer access
      foreach(IMachineConstants constants in DependencyInjection.MainKernel.GetAll<IMachineConstants>())
      {
        foreach (DicomPrinter printer in comboBox_Printer.Items.OfType<DicomPrinter>())
        {
          constants.GetArea(SafeNameBuilder(printer)).GetBoolean("CanPrint", "Can send films to DICOM printer", true);
        }
        if (constants.GetArea(SafeNameBuilder(currentDicomPrinter)).GetBoolean("CanPrint", "Can send films to DICOM printer", true) == false)
        {
          Log.WriteInformation(string.Format("DICOM Printing access denied on '{0}'", currentDicomPrinter.Name));
          ErrorBox.Show(MultiVoxInstance.MainForm, Properties.Resources.String_DicomPrintAccessDenied);
          return;
        }
        else
        {
          Log.WriteInformation(string.Format("DICOM Printing access granted on '{0}'", currentDicomPrinter.Name));
        }
      }
      // Pages are rendered and sent inside bpr.Process, with progress shown on the progress form.
      using (ProgressForm progressForm = new ProgressForm())
      {
        BackProgressProcess bpr = new BackProgressProcess(progressForm);
        // Only the general exception handler clears isOK. Cancellation and color-printer errors
        // leave it true, so they show no failure box.
        bool isOK = true;
        bpr.Process(delegate
        {
          try
          {
            IProgress bprProgress = bpr.SynchronizedProgress;
            bprProgress.Maximum = 100;
            bprProgress.Value = 80;
            int pageIndex = 0;
            foreach (FilmElement[] page in pages)
            {
              // Each page gets an equal slice of the 0 to 100 range. With 4 pages, page index 1
              // reports between 25 and 50.
              IProgress prn = new PartialProgress(bprProgress, ((float)(pageIndex * 100)) / pages.Length, ((float)((pageIndex + 1) * 100)) / pages.Length);
              // Unlike the preview, this renders at the mode's full size with the configured gap
              // and the ruler setting.
              ImageBuffer buffer = Controllers.PrintController.CreateFilmImage(
                CurrentPrinterMode.Size,
                ElementsPostProcessing(page),
                SerializableSettings<DICOMPrinterSettings>.Instance.IsLandscape,
                SerializableSettings<DICOMPrinterSettings>.Instance.Gap,
                CurrentPrinterMode,
                prn,
                null,
                SerializableSettings<ControllersSettings>.Instance.ShowRulers,
                true);
              prn.StatusText = Welsario.MultiVox.FilmMaker.Properties.Resources.String_DICOMFileCreation;
              Image image = new Image(buffer);
              ImageSeries series = new ImageSeries(image);
              PartialProgress pps = new PartialProgress(80, 90, prn);
              // Writes the page as a DICOM file into the print directory. files[0][0] is that
              // single series' first file.
              FileInfo[][] files = Dicom.Imaging.DicomImageWriter.WriteImageSeries(new ImageSeries[] { series }
                , PrintDirectoryInfo
                , new FilmToDCMContext(pps));
              
              prn.StatusText = Welsario.MultiVox.FilmMaker.Properties.Resources.String_SendToPrintServer;
              Log.WriteInformation(string.Format("DICOM Printing on '{0}' with mode '{1}'",
                currentDicomPrinter.Name, CurrentPrinterMode.Name));
              // The file is stored in the RIS only for non-direct printers or when saving to the
              // exam; otherwise the reference stays Guid.Empty.
              Guid guid = Guid.Empty;
              if (currentDicomPrinter.DirectInfo == null
                || saveToExam)
              {
                using (FileStream stream = new FileStream(files[0][0].FullName, FileMode.Open, FileAccess.Read, FileShare.Read))
                  guid = RisInstance.Ris.FileStoreToGuid(stream, stream.Length, null);
              }

              // FilmPrinting and FilmElement are assigned field by field without new, which C#
              // allows only for structs. The film is one by one, and its single element refers to
              // the stored file.
              Welsario.Dicom.Services.FilmPrinting film;
              film.ColumnsCount = 1;
              film.RowsCount = 1;
              Welsario.Dicom.Services.FilmElement felement;
              felement.ColumnIndex = 0;
              felement.RowIndex = 0;
              felement.FileReference = guid;

              film.Elements = new Dicom.Services.FilmElement[]{felement};

              // Saving creates an image record in the exam from the header XML, the stored file
              // and a 128-pixel thumbnail, then asks the main window, on the UI thread, to load
              // it.
              if (saveToExam)
              {
                film.SharedFiles = true;
                Welsario.MultiVox.Info.Image dbImage =  RisInstance.Ris.SaveImage(
                  exam.Guid,
                  GetFilmImageHeader(exam, felement, guid),
                  new Guid[] { guid },
                  Thumbnail.MakeThumbnail(image, 128, 1.0f)
                                                      );
                MultiVoxInstance.MainContext.Post(delegate
                                                    {
                                                      MultiVoxInstance.Multivox.LoadDBImages(dbImage.Guid);
                                                    }, null);
              }
              else
              {
                film.SharedFiles = false;
              }
              // The temporary DICOM file is deleted whether sending succeeds or throws.
              try
              {
                // Direct printers get a DICOM print session with the file. Other printers receive
                // the film XML through the RIS; the copies count is passed only on this path.
                if (currentDicomPrinter.DirectInfo != null)
                {
                  PrintDirectWithFile(currentDicomPrinter, CurrentPrinterMode, files[0][0]);
                }
                else
                {
                  RisInstance.PrintFilmRis.SendToPrinter(currentDicomPrinter.Guid,
                    CurrentPrinterMode,
                    film.ToXmlString(), SerializableSettings<DICOMPrinterSettings>.Instance.CopiesCount);
                }

                prn.StatusText = Welsario.MultiVox.FilmMaker.Properties.Resources.String_Complete;
              }
              finally
              {
                files[0][0].Delete();
              }
              pageIndex++;
            }

          }
          catch (CancelException) { }
          catch (ColorPrinterNotSupportedException exception)
          {
            Log.WriteCritical(exception);
            MultiVoxInstance.MainContext.Post(delegate
            {
              MessageBox.Show(MultiVoxInstance.MainForm, Welsario.MultiVox.FilmMaker.Properties.Resources.String_ColorDICOMPrintersNotSupported);
            }, null);
          }
          catch (Exception exception)
          {
            Log.WriteCritical(exception);
            isOK = false;
          }
        }, null, this);
        // isOK is read after bpr.Process returns.
        if (!isOK)
        {
          MessageBox.Show(MultiVoxInstance.MainForm, "Printing fail");
        }
      }
    }

    /// <summary>
    /// Builds an ImageSeries element with a new GUID, a version and the exam's modality. It holds
    /// one Image with a new GUID, whose ModuleDataSource points to frame 0 of the stored file and
    /// names the DCM image buffer store module.
    /// </summary>
    private string GetFilmImageHeader(Exam exam, Welsario.Dicom.Services.FilmElement element, Guid fileGuid)
    {
      XmlDocument doc = new XmlDocument();
      XmlElement seriesElement = doc.CreateElement("ImageSeries");
      doc.AppendChild(seriesElement);
      seriesElement.SetAttribute("Guid", Guid.NewGuid().ToString());
      seriesElement.SetAttribute("Version", "1.0");
      seriesElement.SetAttribute("Modality", exam.Modality);
      XmlElement imageElement = doc.CreateElement("Image");
      imageElement.SetAttribute("Guid", Guid.NewGuid().ToString());
      seriesElement.AppendChild(imageElement);
      XmlElement dataSourceElement = doc.CreateElement("ModuleDataSource");
      dataSourceElement.SetAttribute("FileGuid", fileGuid.ToString());
      dataSourceElement.SetAttribute("FrameIndex", "0");
      dataSourceElement.SetAttribute("ModuleAssemblyName","Welsario.Dicom.Imaging");
      dataSourceElement.SetAttribute("ModuleTypeName", "Welsario.Dicom.Imaging.DCMImageBufferStore");
      imageElement.AppendChild(dataSourceElement);
      return doc.OuterXml;
    }

    /// <summary>
    /// The session configuration comes from the global AE title and magnification, the printer's AE
    /// title and endpoint, and the mode's color flag. The mode's FilmSizeID string is parsed into
    /// the film size enum. Errors are logged by message and then rethrown.
    /// </summary>
    void PrintDirectWithFile(DicomPrinter printer, PrinterMode mode, FileInfo info)
    {
      Welsario.Dicom.Services.PrintClient.Config cfg = new Welsario.Dicom.Services.PrintClient.Config()
      {
        TestMode = false,
        IgnoreDeleteStatus = true,
        CallingAETitle = SerializableSettings<DirectDICOMPrinters>.Instance.MultiVoxAETitle,
        CalledAETitle = printer.DirectInfo.AEtitle,
        MaxPDataLen = 0x00000000,
        IsColor = mode.IsColor,
        FilmSizeID = Welsario.Framework.TypeExtensions.Enum2String<Welsario.Dicom.Lib.BasicFilmBoxModule.FilmSizeIDEnum>.Parse(mode.FilmSizeID),
        MagnificationType = SerializableSettings<DirectDICOMPrinters>.Instance.Magnification,
        EndPoint = printer.DirectInfo.IpEndPoint
      };

      Welsario.Dicom.Services.PrintClient printClient = new Welsario.Dicom.Services.PrintClient(cfg);
      // The callback ignores the index and returns the pixel module of the same file, reading it
      // again on each call.
      printClient.OnImagePixelModule = delegate(int index)
        {
          return GetImageNumberFromFile(info);
        };
      try
      {
        printClient.ExecuteSession();
      }
      catch (System.Net.Sockets.SocketException ex)
      {
        Log.WriteError(ex.Message);
        throw ex;
      }
      catch (Welsario.Dicom.Services.DimseApplicationException ex)
      {
        Log.WriteError(ex.Message);
        throw ex;
      }
      catch (Exception ex)
      {
        Log.WriteError(ex.Message);
        throw ex;
      }
    }
    
    /// <summary>
    /// Each pixel-data container is loaded while the file stream and reader are still open inside
    /// the using blocks.
    /// </summary>
    Welsario.Dicom.Lib.ImagePixelModule GetImageNumberFromFile(FileInfo info)
    {
      using (FileStream fileStream = new FileStream(info.FullName, FileMode.Open, FileAccess.Read))
        using (Welsario.Dicom.Lib.DicomFileReader reader = new Welsario.Dicom.Lib.DicomFileReader(fileStream))
     {
       Welsario.Dicom.Lib.ImagePixelModule imagePixelModule = new Welsario.Dicom.Lib.ImagePixelModule(reader.ReadDataSet());
       foreach (Welsario.Dicom.Lib.DicomDataSet.PixelDataContainer container in imagePixelModule.PixelData)
       {
         container.LoadFromPixelDataPointer();
       }
       return imagePixelModule;
     }
    }

    /// <summary>
    /// Orientation is saved at once and regenerates the preview only when a mode is set.
    /// </summary>
    void checkBox_IsLandscape_CheckedChanged(object sender, EventArgs e)
    {
      SerializableSettings<DICOMPrinterSettings>.Instance.IsLandscape = checkBox_IsLandscape.Checked;
      if (CurrentPrinterMode != null)
      {
        BeginPregenerate();
      }
    }

    void checkBox_StoreAsImage_CheckedChanged(object sender, EventArgs e)
    {
      // Read by ProcessPrinting to decide whether to store the file and save it into the exam.
      saveToExam = checkBox_StoreAsImage.Checked;
    }

    /// <summary>
    /// Converts the one-based spinner value to currentPage, then refreshes the label and the
    /// preview.
    /// </summary>
    void numericUpDown_Page_ValueChanged(object sender, EventArgs e)
    {
      this.currentPage = (int)numericUpDown_Page.Value - 1;
      UpdatePageLabel();
      if (CurrentPrinterMode != null)
      {
        BeginPregenerate();
      }
    }

    /// <summary>
    /// The box itself is read during rendering in ElementsPostProcessing, so only a new render is
    /// needed here.
    /// </summary>
    void checkBox_PrintRealScaleSizeOnMainItems_CheckedChanged(object sender, EventArgs e)
    {
      if (CurrentPrinterMode != null)
      {
        BeginPregenerate();
      }
    }
	}
}
