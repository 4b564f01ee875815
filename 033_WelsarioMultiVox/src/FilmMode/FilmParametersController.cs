/*
 * Builds, saves, loads and prints a film sheet: a layout of rectangular areas, each optionally
 * showing one frame of an image series. SaveFilm writes the sheet into an XML "Film" document and
 * hands it to the print-film service. LoadFilm reads such a document back, rebuilding the layout
 * and frames. Frames and layout rectangles are both read in document order, so the i-th frame
 * belongs to the i-th area. The current film record lives in FilmMakerContext.CurrentFilm;
 * NewFilm, LoadFilm and SaveFilm replace it or its Guid, and the windows of this group controller
 * display the frames.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Store;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Context;
using Welsario.MultiVox.FilmMaker;
using Welsario.MultiVox.FilmMaker.Controllers;
using Welsario.MultiVox.Info;
using Welsario.MultiVox.LocalCache;
using Welsario.MultiVox.Measurements;
using Welsario.Windows.Controls;
using Welsario.Windows.Forms;
using Welsario.MultiVox.Mode2D.Properties;
using Welsario.MultiVox.Mode2D.Film;
using Welsario.MultiVox.Mode2D.Film.Controllers;
using MeasurementsStore = Welsario.MultiVox.Measurements.MeasurementsStore;

namespace Welsario.MultiVox.FilmMode
{
    /// <summary>
    /// Group controller whose windows are the sheet cells; it exposes the film actions to
    /// FilmParametersControl and keeps the auto-display group in step with the cells.
    /// </summary>
    public class FilmParametersController : GroupController<IImageSeriesContainer>
    {
        #region fields

        private readonly FilmMode mode;
        private readonly FilmModeControl modeControl;
        private readonly FilmParametersControl control;

        /// <summary>
        /// Shared with the auto-display view; its Group is cleared and refilled alongside the cell
        /// windows so both show the same frames.
        /// </summary>
        private readonly FilmAutoDisplayController filmAutoDisplayController;

        #endregion

        #region Properties

        public FilmAutoDisplayController FilmAutoDisplayController
        {
            get { return filmAutoDisplayController; }
        }

        #endregion

        #region initialize
        public FilmParametersController( FilmMode mode, FilmAutoDisplayController filmAutoDisplayController )
        {
            this.mode = mode;
            
            this.filmAutoDisplayController = filmAutoDisplayController;
            // The mode's user control is assumed to be a FilmModeControl, since its SheetView
            // supplies both the film elements and the layout.
            modeControl = (FilmModeControl)mode.UserControl;
            control = new FilmParametersControl( this );
            // The subscription to the global series list is removed again in Dispose.
            ImageSeriesList.Default.SeriesRemoved += new EventHandler<SeriesEventArgs>( Default_SeriesRemoved );
        }

        /// <summary>
        /// Resets to an empty film when a removed series is the parent of any frame on the sheet,
        /// so no cell keeps a frame whose source series is gone.
        /// </summary>
        void Default_SeriesRemoved( object sender, SeriesEventArgs e )
        {
            if ( FilmElements.Where( w => w.Image != null && w.Image.Series != null && SeriesDbInfoHelper.ParentSeriesGuid( w.Image.Series ) == e.Series.Guid ).FirstOrDefault() != null )
            {
                NewFilm();
            }
        }
        public override void Dispose()
        {
            ImageSeriesList.Default.SeriesRemoved -= new EventHandler<SeriesEventArgs>( Default_SeriesRemoved );
            base.Dispose();
        }

        #endregion

        #region MenuItems
        /// <summary>
        /// Contributes no menu items.
        /// </summary>
        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get { return null; }
        }
        #endregion

        #region GroupControllerBase Members

        /// <summary>
        /// Windows need no extra wiring when added or removed.
        /// </summary>
        protected override void RegisterWindow( IImageSeriesContainer window )
        {
        }

        protected override void UnRegisterWindow( IImageSeriesContainer window )
        {
        }

        #endregion
        
        #region ModeControllerBase Members

        public override UserControl UserControl
        {
            get { return control; }
        }

        #endregion

        #region public methods - log state
        /// <summary>
        /// Puts successive frames of the series into empty cells only, in ascending window Index;
        /// occupied cells are skipped without using up a frame. Example: windows 0, 1, 2 where
        /// window 1 already has a frame and the series holds 2 images gives window 0 image 0 and
        /// window 2 image 1. Filling stops as soon as the series runs out.
        /// </summary>
        public void FillBySeries( ImageSeries imageSeries )
        {
            List<IImageSeriesContainer> windows = new List<IImageSeriesContainer>();
            foreach ( IControllerWindow w in Windows )
            {
                windows.Add( w as IImageSeriesContainer );
            }
            // Windows arrive in registration order, so they are sorted to fill cells in their
            // sheet order.
            windows.Sort( ( w1, w2 ) => w1.Index.CompareTo( w2.Index ) );
            int i = 0;
            foreach ( IImageSeriesContainer w in windows )
            {
                if ( w.Frame == null )
                {
                    if ( i >= imageSeries.Count )
                    {
                        return;
                    }
                    w.Frame = imageSeries[ i ];
                    ++i;
                }
            }
        }

        /// <summary>
        /// Builds a fresh file path in the local cache folder on each read, because every call
        /// produces a new Guid; StoreImageSeries uses it as the target file for a series.
        /// </summary>
        public string NewToDbFile
        {
            get
            {
                return String.Format( "{0}\\{1}.abb", SerializableSettings<Welsario.MultiVox.LocalCache.Settings>.Instance.CachePath, Guid.NewGuid() );
            }
        }

        /// <summary>
        /// Requires a logged-on employee, serializes the sheet to XML, sends it to the print-film
        /// service, then lets the user edit the returned film record.
        /// </summary>
        public void SaveFilm()
        {
            if ( !CheckLogon() )
            {
                return;
            }
            var document = new XmlDocument();
            XmlElement filmElem = document.CreateElement( "Film" );
            document.AppendChild( filmElem );
            // Collects the patient of each image (with repeats) so a default comment can be built
            // from last names.
            var list = new List<Patient>();
            // The preferred printer and mode are written on the root so a loaded film can refer
            // back to them.
            filmElem.SetAttribute( "PreferredPrinter", FilmMakerContext.Printer.Guid.ToString() );
            filmElem.SetAttribute( "PreferredPrinterMode", FilmMakerContext.PrinterMode.Guid.ToString() );
            foreach ( FilmElement element in FilmElements )
            {
                XmlElement elem = document.CreateElement( "FilmElement" );
                // Area values use invariant culture so GetSheetLayout can parse them whatever the
                // locale.
                elem.SetAttribute( "AreaX", element.Area.X.ToString( CultureInfo.InvariantCulture ) );
                elem.SetAttribute( "AreaY", element.Area.Y.ToString( CultureInfo.InvariantCulture ) );
                elem.SetAttribute( "AreaWidth", element.Area.Width.ToString( CultureInfo.InvariantCulture ) );
                elem.SetAttribute( "AreaHeight", element.Area.Height.ToString( CultureInfo.InvariantCulture ) );
                if ( element.Image != null )
                {
                    var infoBase = element.Image.Series.InfoEx as Welsario.MultiVox.Info.Information;
                    if ( infoBase != null && infoBase.Patient != null )
                    {
                        list.Add( infoBase.Patient );
                    }
                    // FrameIndex picks the frame inside the stored series; GetFrames reads it back
                    // with series[index].
                    elem.SetAttribute( "FrameIndex", element.Image.FrameIndex.ToString( CultureInfo.InvariantCulture ) );
                    //get image series for save it to database (if it is not)
                    XmlElement imageSeriesXml = StoreImageSeries( document, element.Image.Series );
                    // Null when the series has no measurements to store; the Measurements child is
                    // then left out.
                    XmlElement measurementsXml = StoreMeasurements( document, element.Image.Series );
                    var info = element.Image.Series.InfoEx as Info.Information;
                    // Patient and Exam Guids go on the series node; GetFrames uses them to look
                    // the records up again on load.
                    if ( info != null )
                    {
                        if ( info.Patient != null )
                        {
                            imageSeriesXml.SetAttribute( "Patient", info.Patient.Guid.ToString() );
                        }
                        if ( info.Exam != null )
                        {
                            imageSeriesXml.SetAttribute( "Exam", info.Exam.Guid.ToString() );
                        }
                    }
                    elem.AppendChild( imageSeriesXml );
                    if ( measurementsXml != null )
                    {
                        elem.AppendChild( measurementsXml );
                    }
                }
                filmElem.AppendChild( elem );
            }

            // TemporaryElement children of each frame's database info are stripped so they are not
            // sent with the saved film.
            foreach ( XmlElement framedbinfoNode in document.DocumentElement.SelectNodes("FilmElement/ImageSeries/Image/FrameDbInfo") )
            {
                XmlElement temporaryElementNode = (XmlElement)framedbinfoNode.SelectSingleNode( "TemporaryElement" );
                if ( temporaryElementNode != null )
                {
                    framedbinfoNode.RemoveChild( temporaryElementNode );
                }
            }

            using ( var stream = new MemoryStream( 100000 ) )
            {
                document.Save( stream );
                stream.Seek( 0, SeekOrigin.Begin );
                // The service receives the current film Guid and returns the stored film record.
                FilmDocument film = RisInstance.PrintFilmRis.SaveFilm( Welsario.MultiVox.Context.Context.GetContext().Employee, FilmMakerContext.CurrentFilm.Guid, stream );
                film.Comment = FilmMakerContext.CurrentFilm.Comment;
                // With no comment set, the distinct patient last names become the default.
                if ( film.Comment == null || film.Comment == String.Empty )
                {
                    film.Comment = GetComment( list.ToArray() );
                }
                using ( EditFilmDocumentDialog dialog = new EditFilmDocumentDialog( film ) )
                {
                    if ( dialog.ShowDialog( control ) == DialogResult.OK )
                    {
                        RisInstance.PrintFilmRis.UpdateFilmParameters( film );
                    }
                }
                // The Guid returned by the service becomes the current film's Guid, so a later
                // save goes out with it.
                FilmMakerContext.CurrentFilm.Guid = film.Guid;
            }
        }

        /// <summary>
        /// Joins distinct last names in first-seen order with "; ". Example: Smith, Jones, Smith
        /// gives "Smith; Jones". Returns an empty string for an empty array.
        /// </summary>
        private String GetComment( Welsario.MultiVox.Info.Patient[] patient )
        {
            StringBuilder result = new StringBuilder();
            List<String> lastnames = new List<String>();
            foreach ( var filmElem in patient )
            {
                if ( !lastnames.Contains( filmElem.LastName ) )
                {
                    lastnames.Add( filmElem.LastName );
                    if ( result.Length != 0 )
                    {
                        result.Append( "; " );
                    }
                    result.Append( filmElem.LastName );
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Returns the series measurements as a node of the target document, or null when the
        /// measurements store throws InvalidOperationException.
        /// </summary>
        private static XmlElement StoreMeasurements( XmlDocument document, ImageSeries imageSeries )
        {
            try
            {
                var storeDocument = MeasurementsStore.StoreMeasurements( imageSeries );
                return (XmlElement)document.ImportNode( storeDocument.DocumentElement, true );
            }
            catch ( InvalidOperationException )
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the series to a new cache file, reporting to the main progress bar, and imports
        /// the resulting XML root into the film document.
        /// </summary>
        private XmlElement StoreImageSeries( XmlDocument document, ImageSeries imageSeries )
        {
            string fileDb = NewToDbFile;
            XmlDocument storeDocument = new ImageSeriesStore( imageSeries, fileDb, RisInstance.Ris ).Save( mode.InitParams.MainProgress );
            return (XmlElement)document.ImportNode( storeDocument.DocumentElement, true );
        }

        public void ShowLoadFilmDialog()
        {
            if ( !CheckLogon() )
            {
                return;
            }
            using ( FilmDocumentsFolderDialog dialog = new FilmDocumentsFolderDialog() )
            {
                if ( dialog.ShowDialog( control ) == DialogResult.OK )
                {
                    LoadFilm( dialog.FilmDocument );
                }
            }
        }

        /// <summary>
        /// Throws InvalidOperationException when there is no service context; otherwise warns and
        /// returns false if no employee is logged on.
        /// </summary>
        private bool CheckLogon()
        {
            if ( RisInstance.Context == null )
            {
                throw new InvalidOperationException( "MultiVox service must be started" );
            }
            if ( RisInstance.Context.Employee == Guid.Empty )
            {
                MessageBox.Show( control, Resources.String_UserMustBeLogoned, "MultiVox", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return false;
            }
            return true;
        }

        /// <summary>
        /// Read anew from the sheet view on every access, so it reflects the current layout and
        /// cells.
        /// </summary>
        public FilmElement[] FilmElements
        {
            get { return PrintController.GetFilmElements( modeControl.SheetView ); }
        }

        /// <summary>
        /// Shows a buffer full-screen in a modal window for inspection; the form is disposed when
        /// closed.
        /// </summary>
        public static void ShowImage( ImageBuffer buffer, string caption )
        {
            using ( Form form = new Form() )
            {
                ImageWndGDI imageWnd = new ImageWndGDI();
                imageWnd.Active = true;
                imageWnd.Dock = DockStyle.Fill;
                form.Controls.Add( imageWnd );
                form.Text = caption;
                form.WindowState = FormWindowState.Maximized;
                imageWnd.Series = new ImageSeries( new Welsario.Imaging.Image( buffer ) );
                form.ShowDialog();
            }
        }

        #endregion

        #region public methods - print
        /// <summary>
        /// Prints the sheet view on a paper printer instead of through DICOM printing.
        /// </summary>
        internal void PrintFilmOnPrinter()
        {
            PrintController.PrintOnPaper( modeControl.SheetView, null, false );
        }
        /// <summary>
        /// Gives the current film a new Guid before saving, so the save goes out under that Guid,
        /// after the user confirms.
        /// </summary>
        internal void SaveFilmAsAnother()
        {
            if ( QuestionBox.Show( Resources.String_SaveFilmNew ) == DialogResult.Yes )
            {
                FilmMakerContext.CurrentFilm.Guid = Guid.NewGuid();
                SaveFilm();
            }
        }
        #endregion

        #region public methods - new/print/load
        /// <summary>
        /// Empties every cell and the auto-display group, starts a new film record on the current
        /// printer and mode, and resets to a 2x2 layout.
        /// </summary>
        public void NewFilm()
        {
            foreach ( IControllerWindow w in Windows )
            {
                ( w as IFrameSeriesContainer ).Frame = null;
            }
            filmAutoDisplayController.Group.ClearFrames();
            FilmMakerContext.CurrentFilm = new DBFilm()
                                               {
                                                   DicomPrinter = FilmMakerContext.Printer,
                                                   PrinterMode = FilmMakerContext.PrinterMode
                                               };
            modeControl.SheetView.SheetLayout = new SheetLayout( 2, 2 );
        }

        /// <summary>
        /// Sends the sheet as one film to the DICOM print form with printer and mode locked. Any
        /// exception, including from the dialog, is shown as a printer-sending error.
        /// </summary>
        public void PrintFilm()
        {
            try
            {
                using ( var printForm = new FilmMaker.PrintController.DICOMPrintForm( new[] { FilmElements } ) )
                {
                    printForm.CanChangeMode = false;
                    printForm.CanChangePrinter = false;

                    if ( printForm.ShowDialog( mode.InitParams.MainPanel ) == DialogResult.OK )
                    {
                        printForm.ProcessPrinting();
                    }
                }
            }
            catch
            {
                ErrorBox.Show( Resources.String_SendingToPrinterError );
            }
        }

        /// <summary>
        /// Fetches the stored film by Guid and parses it, then delegates to the overload that
        /// rebuilds the sheet.
        /// </summary>
        public void LoadFilm( FilmDocument filmDocument )
        {
            using ( Stream stream = RisInstance.PrintFilmRis.GetFilm( filmDocument.Guid ) )
            using ( Stream file = new MemoryStream( (int)stream.Length ) )
            {
                // The service stream is copied in full into memory before parsing.
                BinaryBoxCopier.CopyStreams( stream, file, (int)stream.Length );
                file.Position = 0;
                var doc = new XmlDocument();
                // A null resolver keeps the loader from fetching external DTDs or entities.
                doc.XmlResolver = null;
                doc.Load( file );
                LoadFilm( filmDocument, doc );
            }
        }

        /// <summary>
        /// Replaces the current film record, carrying over only CopiesNumber from the previous one,
        /// then rebuilds the layout and loads frames under a cancellable progress form.
        /// </summary>
        public void LoadFilm( FilmDocument film, XmlDocument doc )
        {
            Guid guid = film.Guid;
            FilmMakerContext.CurrentFilm = new DBFilm
                                               {
                                                   Guid = guid,
                                                   CopiesNumber = FilmMakerContext.CurrentFilm.CopiesNumber,
                                                   DicomPrinter = FilmMakerContext.Printer,
                                                   PrinterMode = FilmMakerContext.PrinterMode,
                                                   Comment = film.Comment
                                               };


            SheetLayout sheetLayout = GetSheetLayout( doc );
            // Cells and the auto-display group are cleared before the layout changes, so no frame
            // from the previous film remains.
            foreach ( IControllerWindow w in Windows )
            {
                ( w as IFrameSeriesContainer ).Frame = null;
            }
            filmAutoDisplayController.Group.ClearFrames();
            mode.ModeControl.SheetView.SheetLayout = sheetLayout;
            Welsario.Imaging.Image[] frames = new Welsario.Imaging.Image[0];
            using ( ProgressForm progressForm = new ProgressForm() )
            {
                bool isCancel = false;
                progressForm.CanCancel = true;
                BackProgressProcess backProgr = new BackProgressProcess( progressForm );
                // Frames are loaded in the background process; a CancelException only sets the
                // flag, which is checked once the process returns.
                backProgr.Process( ( a ) =>
                {
                    try
                    {
                        frames = GetFrames( doc, backProgr.SynchronizedProgress );
                    }
                    catch ( CancelException )
                    {
                        isCancel = true;
                    }
                }, null, control );

                // On cancel the new layout stays with empty cells and the frames are not applied.
                if ( isCancel )
                {
                    return;
                }
            }
            List<IImageSeriesContainer> list = new List<IImageSeriesContainer>();
            list.AddRange( Array.ConvertAll( Windows, w => (IImageSeriesContainer)w ) );
            // Cells are sorted by Index so frame i lands in the i-th area, matching the order
            // GetSheetLayout used.
            list.Sort( ( c1, c2 ) => c1.Index.CompareTo( c2.Index ) );
            for ( int i = 0; i < Windows.Length; ++i )
            {
                list[ i ].Frame = frames[ i ];
            }

            filmAutoDisplayController.Group.AddFrames( frames );
            // Trailing empty frames are dropped from the auto-display group, so empty areas at the
            // end of the sheet add no blank entries there.
            filmAutoDisplayController.Group.RemoveLastNullFrames();
        }

        /// <summary>
        /// Returns one entry per FilmElement in document order, null where the element has no
        /// ImageSeries. Each series is loaded with a cache shared across elements, gets Information
        /// built from the Patient and Exam looked up by Guid, and has its measurements restored.
        /// Progress advances by one per element.
        /// </summary>
        private static Welsario.Imaging.Image[] GetFrames( XmlDocument doc, IProgress progress )
        {
            // Shared across elements so series referring to the same buffers can reuse them.
            var cache = new Dictionary<Guid, IImageBuffer>();
            List<Guid> examsList = new List<Guid>();
            List<Welsario.Imaging.Image> frameList = new List<Welsario.Imaging.Image>();
            int count = doc.SelectNodes( "Film/FilmElement" ).Count;
            progress.Maximum = count;
            foreach ( XmlElement elem in doc.SelectNodes( "Film/FilmElement" ) )
            {
                var imageSeriesElem = (XmlElement)elem.SelectSingleNode( "ImageSeries" );
                if ( imageSeriesElem != null )
                {
                    ImageSeries series = SeriesLoader.LoadSeriesAsync( imageSeriesElem, LocalCacheReportControl.CreateReport(), null, cache );
                    Patient patient = null;
                    Exam exam = null;
                    // A bad Guid or a failed lookup is swallowed and leaves the patient or exam
                    // null, so one bad reference does not stop the film from loading.
                    if ( imageSeriesElem.GetAttribute( "Patient" ) != String.Empty )
                    {
                        try
                        {
                            Guid guid = new Guid( imageSeriesElem.GetAttribute( "Patient" ) );
                            patient = RisInstance.Ris.GetPatient( guid );
                        }
                        catch { }
                    }
                    if ( imageSeriesElem.GetAttribute( "Exam" ) != String.Empty )
                    {
                        try
                        {
                            Guid guid = new Guid( imageSeriesElem.GetAttribute( "Exam" ) );
                            exam = RisInstance.Ris.GetExam( guid );
                            if ( exam != null )
                            {
                                // Each exam Guid is queued once for the background image load,
                                // even when several elements share it.
                                if ( !examsList.Contains( guid ) )
                                {
                                    examsList.Add( guid );
                                }
                            }
                        }
                        catch { }
                    }
                    var info = new Info.Information();
                    info.Exam = exam;
                    info.Patient = patient;
                    // Marks the information as coming from the database.
                    info.IsFromDB = true;
                    if ( exam != null )
                    {
                        info.Modality = exam.Modality;
                    }

                    series.InfoEx = info;
                    foreach ( Welsario.Imaging.Image img in series )
                    {
                        // Each image gets overlay info bound to the same Information object.
                        img.InfoEx = new ImageOverlayInfo( img, info );
                    }
                    int index = int.Parse( elem.GetAttribute( "FrameIndex" ), CultureInfo.InvariantCulture );
                    XmlElement measurementsElem = (XmlElement)elem.SelectSingleNode( "Measurements" );
                    if ( measurementsElem != null )
                    {
                        MeasurementsStore.LoadMeasurements( new[] { series }, measurementsElem );
                    }

                    frameList.Add( series[ index ] );
                }
                else
                {
                    frameList.Add( null );
                }
                progress.Value += 1;
            }
            // The images of every referenced exam are loaded on a pool thread after the film is
            // returned, so the film shows without waiting for them. Failures there are ignored.
            ThreadPool.QueueUserWorkItem( examsArray =>

                                              {
                                                  try
                                                  {
                                                      foreach ( Guid examGuid in (Guid[])examsArray )
                                                      {
                                                          Exam exam = RisInstance.Ris.GetExam( examGuid );
                                                          if ( exam != null )
                                                          {
                                                              foreach ( Info.Image img in RisInstance.Connection.GetImagesForExam( exam ) )
                                                              {
                                                                  MultiVoxInstance.Multivox.LoadDBImages( img.Guid );
                                                              }
                                                          }
                                                      }
                                                  }
                                                  catch { }
                                              }, examsList.ToArray() );
            return frameList.ToArray();
        }

        /// <summary>
        /// Parses the four invariant-culture area attributes of each FilmElement into a rectangle,
        /// keeping document order so rectangle i pairs with frame i from GetFrames.
        /// </summary>
        private SheetLayout GetSheetLayout( XmlDocument doc )
        {
            List<RectangleF> list = new List<RectangleF>();
            foreach ( XmlElement elem in doc.SelectNodes( "Film/FilmElement" ) )
            {
                float x = float.Parse( elem.GetAttribute( "AreaX" ), CultureInfo.InvariantCulture );
                float y = float.Parse( elem.GetAttribute( "AreaY" ), CultureInfo.InvariantCulture );
                float w = float.Parse( elem.GetAttribute( "AreaWidth" ), CultureInfo.InvariantCulture );
                float h = float.Parse( elem.GetAttribute( "AreaHeight" ), CultureInfo.InvariantCulture );

                list.Add( new RectangleF( x, y, w, h ) );
            }
            return new SheetLayout( list.ToArray() );
        }
        #endregion
    }
}
