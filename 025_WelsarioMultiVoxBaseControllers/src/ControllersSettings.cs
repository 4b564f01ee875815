/*
 * Per-user settings for the viewer's controllers, stored in user scope through
 * SerializableSettings. They cover zoom, caching, export, printing, rulers, overlays, playback and
 * full-screen behavior. Most values are public fields that callers read and write directly. A few
 * are properties whose setters raise a change event, so open views can react to a new value
 * without polling. XmlIgnore marks the ruler color as left out of the stored form, and
 * RulerColorString carries it as text instead.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using Welsario.Dicom.Imaging;
using Welsario.Framework;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers
{
    [SerializableSettings(SerializableSettingsLocation.User)]
    public class ControllersSettings : SerializableSettings<ControllersSettings>
    {
        /// <summary>
        /// Public and parameterless, as serializers such as XmlSerializer require when they create
        /// the object before filling its members.
        /// </summary>
        public ControllersSettings()
        {
        }

        public string DICOMSendCallingAETitile = "MULTIVOX";

        public string CDBurnDeviceName;

        public string CDMEDIAType;

        public float ZoomStep = 1.2f;
        public int BorderWidth = 3;
        public bool ExportRealImagesFromImageWnd = true;

        public bool BreakDicomSeriesByMultiFrame = true;

        public bool StatMeasurementsCalcAverageValue = true;
        public bool StatMeasurementsCalcDispersionValue;

        public float FixedCircleCropSize = 100;

        public int ImagePrecacheCount = 80;

        public bool UseHQInterpolation = true;

        public bool AutoImageCachingEnabled = true;

        public bool AutoLut = true;

        public bool GenerateJPEGFilesOnExport;

        public bool ExcludeDICOMDataWhileExport;

        public bool UseAnonymization;

        private bool backgroundUnderOverlay;
        /// <summary>
        /// Raises BackgroundUnderOverlayChanged on every assignment, even when the value is
        /// unchanged. ShowOverlays, PlaybackSpeed, RulerTickLength, RulerColor and SelfCrossShow
        /// follow the same pattern.
        /// </summary>
        public bool BackgroundUnderOverlay
        {
            get { return backgroundUnderOverlay; }
            set
            {
                backgroundUnderOverlay = value;
                if(BackgroundUnderOverlayChanged!=null) BackgroundUnderOverlayChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler BackgroundUnderOverlayChanged;

       
        public string OpenFolderDialogLastFolder = "";
        
        public int OpenImageDialogFilterIndex;
        
        public int SaveImageDialogFilterIndex;

        private bool showRulers;
        /// <summary>
        /// Assigning the current value returns early, so ShowRulersChanged fires only on a real
        /// change.
        /// </summary>
        public bool ShowRulers
        {
            get { return showRulers; }
            set
            {
                if (showRulers == value) return;

                showRulers = value;
                if(ShowRulersChanged!=null) ShowRulersChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler ShowRulersChanged;

        private bool showOverlays = true;
        public bool ShowOverlays
        {
            get { return showOverlays; }
            set
            {
                showOverlays = value;
                if (ShowOverlaysChanged != null) ShowOverlaysChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler ShowOverlaysChanged;

        private int playbackSpeed = 25;
        public int PlaybackSpeed
        {
            get { return playbackSpeed; }
            set
            {
                playbackSpeed = value;
                if (PlaybackSpeedChanged != null) PlaybackSpeedChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler PlaybackSpeedChanged;

        
        private int rulerTickLength = 4;
        /// <summary>
        /// RulerTickLength and RulerColor share this one event, so a handler learns only that some
        /// ruler parameter changed and must read both.
        /// </summary>
        public event EventHandler RulerParametersChanged;
        public int RulerTickLength
        {
            get { return rulerTickLength; }
            set
            {
                rulerTickLength = value;
                if(RulerParametersChanged!=null) RulerParametersChanged(this, EventArgs.Empty);
            }
        }

        [XmlIgnore]
        private Color rulerColor = Color.Aqua;
        /// <summary>
        /// Color is kept out of the stored form; RulerColorString stands in for it.
        /// </summary>
        [XmlIgnore]
        public Color RulerColor
        {
            get { return rulerColor; }
            set
            {
                rulerColor = value;
                if (RulerParametersChanged != null) RulerParametersChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Round-trips the color through ColorConverter's culture-invariant text, so a known color
        /// such as Aqua is written by name and parsed back. Setting it goes through RulerColor and
        /// therefore also raises RulerParametersChanged.
        /// </summary>
        public string RulerColorString
        {
            get
            {
                return new ColorConverter().ConvertToInvariantString(RulerColor);
            }
            set
            {
                RulerColor = (Color)new ColorConverter().ConvertFromInvariantString(value);
            }
        }


        public bool UnbindMeasurementResultByDefault = true;

        public bool ShowControlPanelInFullScreenMode = true;

        private bool emptyDicomExportFolderAfterClose = true;
        public bool EmptyDicomExportFolderAfterClose
        {
            get { return emptyDicomExportFolderAfterClose; }
            set
            {
                // Like AddDicomViewerOnExport, this setter ignores an assignment of the current
                // value, so its event fires only on a real change.
                if (emptyDicomExportFolderAfterClose == value) return;

                emptyDicomExportFolderAfterClose = value;
                if(EmptyDicomExportFolderAfterCloseChanged!=null) EmptyDicomExportFolderAfterCloseChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler EmptyDicomExportFolderAfterCloseChanged;

        public Size LoupeWindowSize = new Size(250, 250);

        public float LoupeZoom = 2;

        public bool DecreaseResolutionForPaperPrinter = true;

        /// <summary>
        /// Auto-property with no change event; it starts as false.
        /// </summary>
        public bool AddReportOnDicomExport { get; set; }

        private bool addDicomViewerOnExport = true;
        public bool AddDicomViewerOnExport
        {
            get { return addDicomViewerOnExport; }
            set
            {
                if (addDicomViewerOnExport == value) return;
                addDicomViewerOnExport = value;
                if(AddDicomViewerOnExportChanged!=null) AddDicomViewerOnExportChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler AddDicomViewerOnExportChanged;

        /// <summary>
        /// Auto-property with no change event; it starts as false.
        /// </summary>
        public bool LoadImagesOnLocalDICOMStore { get; set; }

        public PartTemplate LastPrintPart = PartTemplate.Image;

        
        private bool selfCrossShow = true;
        public bool SelfCrossShow
        {
            get { return selfCrossShow; }
            set
            {
                selfCrossShow = value;
                if(SelfCrossShowChanged!=null)SelfCrossShowChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler SelfCrossShowChanged;

        public bool AutoTransformToSeries = true;

        public bool ForceImageNumberSortingAfterSeriesLoadingComplete;

        public SizeF ROIRelativeSize = new SizeF(0.3333f, 0.3333f);

        public PointF ROIRelativeLocation = new PointF(0.3333f, 0.3333f);

        public bool HideControlsWhenItsNotNeeded;

        public int GraphCurveSmoothKernelSize = 5;

        public bool LoadDBSeriesOnStart;

        /// <summary>
        /// User name and password the RIS login uses.
        /// </summary>
        public string RisUserName = "baa";
        public string RisPassword = "123";

        public string GraphExportFileName;

        public string WPacsFolder;

        /// <summary>
        /// Nullable margins: null means no value is stored, which is distinct from a margin of
        /// zero.
        /// </summary>
        public int? printOnPapaerMarginLeft;
        public int? printOnPapaerMarginTop;
        public int? printOnPapaerMarginRight;
        public int? printOnPapaerMarginBottom;

        public bool printOnPaperIsLandscape;

        /// <summary>
        /// Nullable, so the absence of a chosen filter is stored as null rather than as some member
        /// of the enum.
        /// </summary>
        public ROIFilterType? ROIFilterType;
        public int ROIFilterLevel;

        public int GraphProcessingInto;

        /// <summary>
        /// A plain backed property that raises no change event, unlike the other backed properties
        /// here.
        /// </summary>
        private FSPanelDisplayType fullScreenPanelDisplayType;
        public FSPanelDisplayType FullScreenPanelDisplayType
        {
            get { return fullScreenPanelDisplayType; }
            set { fullScreenPanelDisplayType = value; }
        }

        public bool ShowCustomTopPanelInFullScreen_Top = true;

        public bool ShowCustomTopPanelInFullScreen_Bottom;

        public bool Cine_CyclePlayMode = true;

        public bool ShowPatientOrientation = true;

        /// <summary>
        /// Frame rate for AVI export, defaulting to 25 like PlaybackSpeed but stored separately, so
        /// changing one does not affect the other.
        /// </summary>
        public int AviFrameRate = 25;
        public bool AVIUseCompression = true;
    }
}
