/*
 * A WinForms panel for a patient tab that lists patient and exam details as labels and shows
 * action buttons for the tab's series. The panel refills itself whenever InfoEx is assigned.
 * Clicking an exam in the history list loads that exam's images from the RIS connection. Button
 * visibility is recomputed when the panel is created, each time the tab's series change, and on
 * RIS connection changes through the main context. Labels come from a static pool that every
 * instance shares, so a label released by one panel can be reused by another.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Dicom.Lib;
using Welsario.MultiVox;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Base.QueueRecs;
using Welsario.MultiVox.Base.ModeLayout.Base;
using Welsario.MultiVox.Base.UserControlSnapshot;
using Welsario.MultiVox.Info;

namespace Welsario.MultiVox.SeriesBrowserControl
{
    /// <summary>
    /// Lets callers set what the panel shows and how it docks without depending on the WinForms
    /// type.
    /// </summary>
    public interface ISeriesInfoControlHost
    {
        object InfoEx { get; set; }
        DockStyle Dock { get; set; }
    }
    
    public class SeriesInfoControlHostWinForms: UserControl, ISeriesInfoControlHost
    {
        /// <summary>
        /// The tab whose series drive button visibility and every button action; its SeriesChanged
        /// event is subscribed for the control's lifetime.
        /// </summary>
        private PatientTab tab;
        private object infoEx;
        /// <summary>
        /// Only used as the starting point for the parent-chain search when a snapshot is taken.
        /// </summary>
        private SeriesBrowserControl seriesBrowserControl;

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel flowPanel;
        private Button closeTabButton;
        private ToolTip mainToolTip;
        private Button button_DICOMExport;
        private Button button_DICOMSend;
        private Button button_ToPatientExam;
        private Button button_DisplaySnapshot;

        /// <summary>
        /// Pool of labels shared by all instances: true means the label is in use, false means it
        /// can be reused. A label stays in the pool once added.
        /// </summary>
        private static Dictionary<Label, bool> s_LabelCache = new Dictionary<Label, bool>();        
        /// <summary>
        /// The tab is stored and subscribed before InitializeComponent, but the Update calls must
        /// come after it, because they set Visible on buttons that it creates.
        /// </summary>
        public SeriesInfoControlHostWinForms(PatientTab tab, SeriesBrowserControl seriesBrowserControl)
        {
            this.tab = tab;
            this.seriesBrowserControl = seriesBrowserControl;
            tab.SeriesChanged += tab_SeriesChanged;

            InitializeComponent();
            UpdateExportState();
            UpdateStoreToPatient();
            UpdateCloseButton();
            UpdatePhotoButton();
            
            // Both subscriptions are removed when the control is disposed;
            // RisServiceConnectedChanged is static, so it would otherwise keep this control alive.
            Disposed += SeriesInfoControlHostWinForms_Disposed;

            RisServiceState.RisServiceConnectedChanged += RisServiceState_Changed;
        }

        /// <summary>
        /// Only a transition to connected with ExtendedRis present triggers a refresh, and it is
        /// posted through MainContext. If MainContext is null the event is ignored.
        /// </summary>
        void RisServiceState_Changed(object sender, EventArgs e)
        {
            if (MultiVoxInstance.MainContext != null)
            {
                if (RisServiceState.RisServiceConnected && RisInstance.ExtendedRis != null)
                {
                    MultiVoxInstance.MainContext.Post((w) => UpdateStoreToPatient(), null);
                }
            }
        }

        void SeriesInfoControlHostWinForms_Disposed(object sender, EventArgs e)
        {
            RisServiceState.RisServiceConnectedChanged -= RisServiceState_Changed;
            tab.SeriesChanged -= tab_SeriesChanged;
        }

        /// <summary>
        /// Re-evaluates all four button visibility rules whenever the tab's series set changes.
        /// </summary>
        void tab_SeriesChanged(object sender, EventArgs e)
        {
            UpdateStoreToPatient();
            UpdateExportState();
            UpdateCloseButton();
            UpdatePhotoButton();
        }

        private void UpdateCloseButton()
        {
            closeTabButton.Visible = tab.Series.Length > 0;
        }

        private void UpdatePhotoButton()
        {
            button_DisplaySnapshot.Visible = tab.Series.Length > 0 && DicomExportInstance.CDExportStream != null;
        }

        /// <summary>
        /// Visible only when all of these hold: a CD export stream exists, storing is allowed, the
        /// tab has series, and the RIS service is connected with ExtendedRis set. Storing is
        /// allowed when department and user codes are both non-empty, or when
        /// UnauthorizedDirectToQueueStore is on. For example, an empty UserCode with the setting
        /// off hides the button.
        /// </summary>
        private void UpdateStoreToPatient()
        {
            var storeAllowed = (!String.IsNullOrEmpty(WorkplaceParameters.DepartmentCode) && !String.IsNullOrEmpty(WorkplaceParameters.UserCode));
            storeAllowed = storeAllowed || SerializableSettings<AppSettings>.Instance.UnauthorizedDirectToQueueStore;
            if (DicomExportInstance.CDExportStream != null && storeAllowed && tab.Series.Length >0 && RisServiceState.RisServiceConnected && (RisInstance.ExtendedRis != null))
            {
                button_ToPatientExam.Visible = true;
            }
            else
            {
                button_ToPatientExam.Visible = false;
            }
        }

        private void UpdateExportState()
        {
            // Export and send share one visibility rule, based on SeriesControls rather than
            // Series. Send is shown even though its handler checks a different stream.
            button_DICOMSend.Visible = button_DICOMExport.Visible = tab.SeriesControls.Length > 0 && DicomExportInstance.CDExportStream!=null;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Outside the designer, shows the placeholder only if no InfoEx was assigned before
            // the control loaded.
            if (!DesignMode)
            {
                if (infoEx == null)
                    ClearValues();
            }
            base.OnLoad(e);
        }

        #region ISeriesInfoControlHost Members

        public object InfoEx
        {
            get
            {
                return infoEx;
            }
            // Any value that is not an Information, including null, clears the panel back to the
            // placeholder.
            set
            {
                infoEx = value;
                Information inform = infoEx as Information;

                if (inform != null)
                    UpdateValues(inform);
                else ClearValues();
            }
        }

        /// <summary>
        /// Releases the current labels back to the pool and detaches their click handler before
        /// clearing, so a reused label does not carry a stale exam handler. It then adds labels in
        /// this order: patient, ID, age (only when set), sex, exam date, modality, a history
        /// heading, and one link per exam.
        /// </summary>
        private void UpdateValues(Information inform)
        {
            foreach (Control control in flowPanel.Controls)
            {
                var label = control as Label;
                if (label != null && s_LabelCache.ContainsKey(label))
                    s_LabelCache[label] = false;
                control.Click -= c_Click;
            }

            // Layout of both the control and the panel is suspended while many labels are added,
            // then resumed once at the end.
            SuspendLayout();

            flowPanel.SuspendLayout();
            flowPanel.Controls.Clear();

            if (inform.Patient != null)
                flowPanel.Controls.Add(MakeCommonLabel(String.Format("{0}: {1}", Properties.Resources.String_Patient, inform.Patient.FullName)));

            if (inform.Exam != null)
                flowPanel.Controls.Add(MakeCommonLabel(String.Format("{0}: {1}", Properties.Resources.String_PatientID, inform.Exam.CurrentCard)));

            if (inform.Patient != null)
            {
                if (inform.Patient.Age != null)
                    flowPanel.Controls.Add(MakeCommonLabel(String.Format("{0}: {1}", Properties.Resources.String_Age, inform.Patient.Age)));

                flowPanel.Controls.Add(MakeCommonLabel(String.Format("{0}: {1}", Properties.Resources.String_Sex, inform.Patient.SexString)));
            }

            if (inform.Exam != null)
                flowPanel.Controls.Add(MakeCommonLabel(String.Format("{0}: {1:d}", Properties.Resources.String_ExamDate, inform.Exam.Time)));

            flowPanel.Controls.Add(MakeCommonLabel(String.Format("{0}: {1}", Properties.Resources.String_Modality, inform.Modality)));
            flowPanel.Controls.Add(MakeCommonLabel(String.Format("{0}:",Properties.Resources.String_History)));
            

            if ((inform.Patient != null) && (inform.Patient.Exams != null))
            {
                // Sorts the patient's exam array in place, oldest first, so the caller's array is
                // reordered as well.
                Array.Sort(inform.Patient.Exams, (e1, e2) => e1.Time.CompareTo(e2.Time));
                // Each entry is formatted as short date/modality/study name, with a single space
                // standing in for a null part. For example, modality CT with no study name gives
                // "<date>/CT/ ".
                foreach (var exam in inform.Patient.Exams)
                    flowPanel.Controls.Add(MakeExamLabel(String.Format("{0:d}/{1}/{2}",
                        exam.Time, exam.Modality == null ? " " : exam.Modality,
                        exam.StudyName == null ? " " : exam.StudyName), exam));
            }

            flowPanel.ResumeLayout();

            ResumeLayout();
        }

        /// <summary>
        /// Takes the first free label found by a linear scan of the pool, or creates a new one. It
        /// resets Font and TextAlign, then marks the label as in use.
        /// </summary>
        private Label GetCacheLabel()
        {
            Label freeLabel = null;
            foreach (var label in s_LabelCache.Keys)
                if (s_LabelCache[label] == false)
                {
                    freeLabel = label;
                    break;
                }
            if (freeLabel == null)
                freeLabel = new Label();
            // A freed placeholder keeps the font and alignment ClearValues gave it.
            freeLabel.Font = null;
            freeLabel.TextAlign = ContentAlignment.TopLeft;
            s_LabelCache[freeLabel] = true;
            return freeLabel;
        }

        /// <summary>
        /// Exam labels are blue hand-cursor links; the exam is kept in Tag so the shared click
        /// handler can find it.
        /// </summary>
        private Control MakeExamLabel(string text, Exam exam)
        {
            var res = GetCacheLabel();
            res.AutoSize = true;
            res.ForeColor = Color.Blue;
            res.Text = text;
            res.Cursor = Cursors.Hand;
            res.Margin = new Padding(0);
            res.Tag = exam;
            res.Click += c_Click;
            return res;
        }

        private Control MakeCommonLabel(string text)
        {
            var res = GetCacheLabel();
            res.AutoSize = true;
            res.Text = text;
            res.Margin = new Padding(0);
            return res;
        }

        /// <summary>
        /// Asks the RIS connection for the clicked exam's images and loads each one by Guid.
        /// Nothing happens without a connection.
        /// </summary>
        private void c_Click(object sender, EventArgs e)
        {
            var exam = (sender as Label).Tag as Exam;

            if (RisInstance.Connection != null)
            {
                var images = RisInstance.Connection.GetImagesForExam(exam);
                foreach (var image in images)
                    MultiVoxInstance.Multivox.LoadDBImages(image.Guid);
            }

        }

        /// <summary>
        /// Releases pooled labels the same way UpdateValues does, then shows a single placeholder
        /// prompt.
        /// </summary>
        private void ClearValues()
        {
            foreach (Control control in flowPanel.Controls)
            {
                var cachedLabel = control as Label;
                if (cachedLabel != null && s_LabelCache.ContainsKey(cachedLabel))
                    s_LabelCache[cachedLabel] = false;
                control.Click -= c_Click;
            }
            flowPanel.Controls.Clear();
            flowPanel.Controls.Add(MakeCommonLabel(Properties.Resources.String_SelectSeries));

            // The panel was just cleared, so index 0 is the placeholder. It gets a bold 10-point
            // font in its current family, centred text and a wider margin.
            var label = (Label)flowPanel.Controls[0];
            label.Font = new Font(label.Font.FontFamily, 10, FontStyle.Bold);
            label.TextAlign = ContentAlignment.TopCenter;
            label.Margin = new Padding(10);
        }

        #endregion

        private void closeTabButton_Click(object sender, EventArgs e)
        {
            // Removes every series in the tab from the default series list. No tab state is
            // changed here directly.
            foreach (var w in tab.SeriesControls)
                ImageSeriesList.Default.Remove(w.Series);
        }

        private void button_DICOMExport_Click(object sender, EventArgs e)
        {
            if (DicomExportInstance.CDExportStream == null)
                return;
            ((IDicomExportStream)DicomExportInstance.CDExportStream).ExportSeries(tab.SeriesControls.Select(w => w.Series).ToArray());
        }

        private void button_DICOMSend_Click(object sender, EventArgs e)
        {
            // Checks DICOMSendStream, not the CD stream that controls the button's visibility.
            if (DicomExportInstance.DICOMSendStream == null)
                return;
            List<ImageSeries> list1 = new List<ImageSeries>();
            foreach (var w in tab.SeriesControls)
            {
                list1.Add(w.Series);
            }
  
            DicomExportInstance.DICOMSendStream.ExportSeries(list1.ToArray());
        }

        private void button_ToPatientExam_Click(object sender, EventArgs e)
        {
            StoreQueueRecs.StoreSeries(tab.Series, MultiVoxInstance.MainForm);
        }

        /// <summary>
        /// Yields the ancestors of c from the nearest parent up to the top, recursing through each
        /// parent.
        /// </summary>
        IEnumerable<Control> GetParents(Control c)
        {
            if (c.Parent != null)
            {
                yield return c.Parent;
                foreach (var p in GetParents(c.Parent))
                    yield return p;
            }
        }

        private void button_DisplaySnapshot_Click(object sender, EventArgs e)
        {
            var screen1 = Screen.FromControl(seriesBrowserControl);
            
            var panel = GetParents(seriesBrowserControl).ToArray();
            // Uses the closest ancestor that implements IModePanelLayout as the snapshot source.
            var sourcepanel = panel.OfType<IModePanelLayout>().FirstOrDefault();
            if (sourcepanel == null)
            {
                MessageBox.Show("There is no layout for snapshot");
                return;
            }

            // Uses the dataset of the first series whose centre frame has one.
            var srcInfo = tab.Series.Where(w => w.CenterFrame.DataSet != null).Select(w => w.CenterFrame.DataSet).FirstOrDefault();
            if (srcInfo == null)
            {
                MessageBox.Show("There is no source series information");
                return;
            }

            SCSnapshotCreate.CreateSCSnapshot(srcInfo, sourcepanel.ModePanel);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so it is disposed only on explicit disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the panel and buttons, applies resource-driven layout, text and tooltips, and
        /// wires the click handlers. The Update calls depend on these buttons existing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeriesInfoControlHostWinForms));
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.closeTabButton = new System.Windows.Forms.Button();
            this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.button_DICOMExport = new System.Windows.Forms.Button();
            this.button_DICOMSend = new System.Windows.Forms.Button();
            this.button_ToPatientExam = new System.Windows.Forms.Button();
            this.button_DisplaySnapshot = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // flowPanel
            // 
            this.flowPanel.AccessibleDescription = null;
            this.flowPanel.AccessibleName = null;
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.BackgroundImage = null;
            this.flowPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flowPanel.Font = null;
            this.flowPanel.Name = "flowPanel";
            this.mainToolTip.SetToolTip(this.flowPanel, resources.GetString("flowPanel.ToolTip"));
            // 
            // closeTabButton
            // 
            this.closeTabButton.AccessibleDescription = null;
            this.closeTabButton.AccessibleName = null;
            resources.ApplyResources(this.closeTabButton, "closeTabButton");
            this.closeTabButton.BackgroundImage = null;
            this.closeTabButton.Font = null;
            this.closeTabButton.Image = Properties.Resources.Image_Delete;
            this.closeTabButton.Name = "closeTabButton";
            this.closeTabButton.TabStop = false;
            this.mainToolTip.SetToolTip(this.closeTabButton, resources.GetString("closeTabButton.ToolTip"));
            this.closeTabButton.UseVisualStyleBackColor = true;
            this.closeTabButton.Click += new System.EventHandler(this.closeTabButton_Click);
            // 
            // button_DICOMExport
            // 
            this.button_DICOMExport.AccessibleDescription = null;
            this.button_DICOMExport.AccessibleName = null;
            resources.ApplyResources(this.button_DICOMExport, "button_DICOMExport");
            this.button_DICOMExport.BackgroundImage = null;
            this.button_DICOMExport.Font = null;
            this.button_DICOMExport.Image = Properties.Resources.cd_out2;
            this.button_DICOMExport.Name = "button_DICOMExport";
            this.button_DICOMExport.TabStop = false;
            this.mainToolTip.SetToolTip(this.button_DICOMExport, resources.GetString("button_DICOMExport.ToolTip"));
            this.button_DICOMExport.UseVisualStyleBackColor = true;
            this.button_DICOMExport.Click += new System.EventHandler(this.button_DICOMExport_Click);
            // 
            // button_DICOMSend
            // 
            this.button_DICOMSend.AccessibleDescription = null;
            this.button_DICOMSend.AccessibleName = null;
            resources.ApplyResources(this.button_DICOMSend, "button_DICOMSend");
            this.button_DICOMSend.BackgroundImage = null;
            this.button_DICOMSend.Font = null;
            this.button_DICOMSend.Image = Properties.Resources.element_into_input1;
            this.button_DICOMSend.Name = "button_DICOMSend";
            this.button_DICOMSend.TabStop = false;
            this.mainToolTip.SetToolTip(this.button_DICOMSend, resources.GetString("button_DICOMSend.ToolTip"));
            this.button_DICOMSend.UseVisualStyleBackColor = true;
            this.button_DICOMSend.Click += new System.EventHandler(this.button_DICOMSend_Click);
            // 
            // button_ToPatientExam
            // 
            this.button_ToPatientExam.AccessibleDescription = null;
            this.button_ToPatientExam.AccessibleName = null;
            resources.ApplyResources(this.button_ToPatientExam, "button_ToPatientExam");
            this.button_ToPatientExam.BackgroundImage = null;
            this.button_ToPatientExam.Font = null;
            this.button_ToPatientExam.Image = Properties.Resources.dude31;
            this.button_ToPatientExam.Name = "button_ToPatientExam";
            this.mainToolTip.SetToolTip(this.button_ToPatientExam, resources.GetString("button_ToPatientExam.ToolTip"));
            this.button_ToPatientExam.UseVisualStyleBackColor = true;
            this.button_ToPatientExam.Click += new System.EventHandler(this.button_ToPatientExam_Click);
            // 
            // button_DisplaySnapshot
            // 
            this.button_DisplaySnapshot.AccessibleDescription = null;
            this.button_DisplaySnapshot.AccessibleName = null;
            resources.ApplyResources(this.button_DisplaySnapshot, "button_DisplaySnapshot");
            this.button_DisplaySnapshot.BackgroundImage = null;
            this.button_DisplaySnapshot.Font = null;
            this.button_DisplaySnapshot.Image = Properties.Resources.camera_16;
            this.button_DisplaySnapshot.Name = "button_DisplaySnapshot";
            this.mainToolTip.SetToolTip(this.button_DisplaySnapshot, resources.GetString("button_DisplaySnapshot.ToolTip"));
            this.button_DisplaySnapshot.UseVisualStyleBackColor = true;
            this.button_DisplaySnapshot.Click += new System.EventHandler(this.button_DisplaySnapshot_Click);
            // 
            // SeriesInfoControlHostWinForms
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.BackgroundImage = null;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.button_DisplaySnapshot);
            this.Controls.Add(this.button_ToPatientExam);
            this.Controls.Add(this.button_DICOMSend);
            this.Controls.Add(this.button_DICOMExport);
            this.Controls.Add(this.closeTabButton);
            this.Controls.Add(this.flowPanel);
            this.Font = null;
            this.Name = "SeriesInfoControlHostWinForms";
            this.mainToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.ResumeLayout(false);
        }
    }
}
