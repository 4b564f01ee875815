/*
 * Lets a user load a DICOMDIR and pick images from it, then reports each checked image together
 * with its patient, study and series records. The DicomDir comes either from FileName, which reads
 * the file through DicomDirReader, or from SetDicomDirAndPath, which takes an already-read object.
 * SelectedRecords walks the tree's stub objects four levels deep on each read and keeps only
 * checked images. PerformSeriesComplete raises the bubbling SelectionComplete event, and
 * PerformSelectedChanged signals that SelectedRecords has changed.
 */
using Welsario.Dicom.Lib;
using System.IO;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using System.Windows;
using System.Collections.Generic;

namespace Welsario.Dicom.Windows
{
    /// <summary>
    /// Interaction logic for DicomDirControl.xaml
    /// </summary>
    public partial class DicomDirControl : UserControl, INotifyPropertyChanged
    {
        private string dicomDirFolder;
        private string fileName;

        #region Exposed Dependency properties and routed events
        /// <summary>
        /// Registered with Bubble routing, so ancestor elements in the visual tree can handle
        /// SelectionComplete.
        /// </summary>
        public static readonly RoutedEvent SelectionCompleteEvent = EventManager.RegisterRoutedEvent("SelectionComplete", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DicomDirControl));

        public event RoutedEventHandler SelectionComplete
        {
            add
            {
                AddHandler(SelectionCompleteEvent, value);
            }
            remove
            {
                RemoveHandler(SelectionCompleteEvent, value);
            }
        }
        // Using a DependencyProperty as the backing store for DicomDir.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DicomDirProperty = DependencyProperty.Register("DicomDir", typeof(DicomDir), typeof(DicomDirControl), new FrameworkPropertyMetadata((DicomDir)null, FrameworkPropertyMetadataOptions.None));
        /// <summary>
        /// The setter is private, so outside code can only change this through FileName or
        /// SetDicomDirAndPath.
        /// </summary>
        public DicomDir DicomDir
        {
            get { return (DicomDir)GetValue(DicomDirProperty); }
            private set { SetValue(DicomDirProperty, value); }
        }

        #endregion

        #region Expose DirectoryPath
        public string DicomDirFolder
        {
            get { return dicomDirFolder; }
            private set { dicomDirFolder = value; }
        }

        public string FileName {
            get 
            { 
                return fileName;
            }
            // The name and folder are stored before the file is opened, so if opening or reading
            // throws, they stay changed while DicomDir keeps its previous value.
            set 
            { 
                fileName = value;
                if (fileName != null) {
                    
                    DicomDirFolder = System.IO.Path.GetDirectoryName(fileName);
                    // Both the stream and the reader are disposed before the setter returns, so
                    // the file is not held open afterwards.
                    using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        using (DicomDirReader reader = new DicomDirReader(stream))
                        {
                            this.DicomDir = reader.Read();
                        }
                    }
                }
                else
                {
                    DicomDirFolder = null;
                    DicomDir = null;
                }
            } 
        }

        /// <summary>
        /// FileName is left untouched here, so it can disagree with the DicomDir and folder set by
        /// this method.
        /// </summary>
        public void SetDicomDirAndPath(DicomDir dicomDir, string FolderPath)
        {
            DicomDir = dicomDir;
            DicomDirFolder = FolderPath;
        }
        #endregion

        #region Expose SelectedRecords

        /// <summary>
        /// Every read walks the whole tree and builds a new array. With one patient whose series
        /// holds three images, two of them checked, this returns two results that share the same
        /// patient, study and series records.
        /// </summary>
        public DicomDialogResult[] SelectedRecords
        {
            get
            {
                List<DicomDialogResult> arr = new List<DicomDialogResult>();
                // The casts below assume the tree has exactly patient, study, series and image
                // levels, with matching record types in Element.
                foreach (DicomDirStubObject patientStub in this.DicomTree.Items)
                {
                    foreach (DicomDirStubObject studyStub in patientStub.SubElements)
                    {
                        foreach (DicomDirStubObject seriesStub in studyStub.SubElements)
                        {
                            foreach (DicomDirStubObject imageStub in seriesStub.SubElements)
                            {
                                // Only image-level Checked flags count; checked patients, studies
                                // or series add nothing unless their images are checked too.
                                if (imageStub.Checked)
                                {
                                    DicomDialogResult s = new DicomDialogResult();
                                    s.dicomDirPath = DicomDirFolder;
                                    s.patientRecord = (DicomDirPatientRecord)patientStub.Element;
                                    s.studyRecord = (DicomDirStudyRecord)studyStub.Element;
                                    s.seriesRecord = (DicomDirSeriesRecord)seriesStub.Element;
                                    s.imageRecord = (DicomDirImageRecord)imageStub.Element;

                                    arr.Add(s);
                                }
                            }
                        }
                    }
                }

                return arr.ToArray();

             }
        }

        #endregion

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public DicomDirControl() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The selected item can sit at any level, so a double-click marks whichever stub is
        /// selected, not necessarily an image.
        /// </summary>
        private void OnDoubleClick(object sender, MouseEventArgs args)
        {
            if (this.DicomTree.SelectedItem != null)
                ((DicomDirStubObject)(this.DicomTree.SelectedItem)).Checked = true;
        }

        /// <summary>
        /// Nothing is raised when no image is checked. Because the check reads SelectedRecords, it
        /// costs a full tree walk.
        /// </summary>
        public void PerformSeriesComplete() 
        {
            if (this.SelectedRecords.Length > 0)
                RaiseEvent(new RoutedEventArgs(SelectionCompleteEvent, this));
        }

        /// <summary>
        /// No code here raises PropertyChanged on its own; callers must invoke this after changing
        /// Checked flags so that bindings on SelectedRecords refresh.
        /// </summary>
        public void PerformSelectedChanged()
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("SelectedRecords"));
        }

        /// <summary>
        /// Only the top-level patient stubs are set here; whether images become checked depends on
        /// how DicomDirStubObject handles Checked.
        /// </summary>
        public void PerformSelectAll()
        {
            foreach (DicomDirStubObject patientStub in this.DicomTree.Items)
            {
                patientStub.Checked = true;
            }
        }
	}
}
