/*
 * Loads import/export options from two settings stores into the page's controls when the control
 * is constructed, and writes them back when CommitChanges is called. Most options come from
 * ControllersSettings; the hold-in-memory box is backed by Configuration.AppSettings, so
 * committing saves both stores.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Welsario.Framework;
using Welsario.Windows.Forms;
using Welsario.MultiVox.BaseControllers.Properties;

namespace Welsario.MultiVox.BaseControllers
{
    public partial class ImportExportSettingsTab : UserControl, IParamsPageControl
    {
        public ImportExportSettingsTab()
        {
            // Must run first: the controls assigned below are created here and would be null
            // before it.
            InitializeComponent();

            checkBox_breakSeriesByMultiframe.Checked = ControllersSettings.Instance.BreakDicomSeriesByMultiFrame;
            checkBox_RealResolutionExport.Checked = ControllersSettings.Instance.ExportRealImagesFromImageWnd;
            // Assigning Value throws if the stored rate falls outside the control's
            // Minimum..Maximum, which are set from the resource file.
            numericUpDown_AviFrameRate.Value = ControllersSettings.Instance.AviFrameRate;
            checkBox_ClearDicomFolder.Checked = ControllersSettings.Instance.EmptyDicomExportFolderAfterClose;
            checkBox_EnableImagePrecache.Checked = ControllersSettings.Instance.AutoImageCachingEnabled;
            checkBox_GenerateJPEGOnExport.Checked = ControllersSettings.Instance.GenerateJPEGFilesOnExport;
            checkBox_HoldInMemory.Checked = Configuration.AppSettings.Instance.PreloadImageOnLoading;
            checkBox_AVICompress.Checked = ControllersSettings.Instance.AVIUseCompression;
        }

        #region IParamsPageControl

        public void CommitChanges()
        {
            ControllersSettings.Instance.AVIUseCompression = checkBox_AVICompress.Checked;
            Configuration.AppSettings.Instance.PreloadImageOnLoading = checkBox_HoldInMemory.Checked;
            ControllersSettings.Instance.BreakDicomSeriesByMultiFrame = checkBox_breakSeriesByMultiframe.Checked;
            // The decimal-to-int cast truncates any fraction, so 12.7 becomes 12.
            ControllersSettings.Instance.AviFrameRate = (int)numericUpDown_AviFrameRate.Value;
            ControllersSettings.Instance.ExportRealImagesFromImageWnd = checkBox_RealResolutionExport.Checked;
            ControllersSettings.Instance.EmptyDicomExportFolderAfterClose = checkBox_ClearDicomFolder.Checked;
            ControllersSettings.Instance.AutoImageCachingEnabled = checkBox_EnableImagePrecache.Checked;
            ControllersSettings.Instance.GenerateJPEGFilesOnExport = checkBox_GenerateJPEGOnExport.Checked;

            // Both stores are saved because the page edits values in each; the in-memory
            // assignments above are not written to storage until these calls.
            SerializableSettings<ControllersSettings>.Instance.Save();
            SerializableSettings<Configuration.AppSettings>.Instance.Save();
        }

        public string DisplayName
        {
            // The page title is a localized resource string rather than a literal.
            get { return Resources.String_General_ImportExport; }
        }

        #endregion
    }
}
