/*
 * Searches a DICOM query/retrieve source for studies, lists the series of the selected study, and
 * opens a retrieve window for a study or series on double-click. A search or series query starts
 * through the shared Session with a fresh Guid as its async state. The UI thread then pumps
 * messages until the query signals or the source's Timeout runs out. Completion callbacks compare
 * that Guid with _queryID and post result loading to the main context. Results become anonymous
 * row objects bound to the grids, and two dictionaries map each row back to its response. Filter
 * choices are read from QRUserSettings at start and written back on search and on close.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Welsario.MultiVox.Mode2D.DicomQR
{
    using Welsario.Framework;
    using Welsario.MultiVox.Base;
    using Welsario.MultiVox.Base.LocalDB;
    using Welsario.MultiVox.BaseControllers;

    using System.Linq;
    using Welsario.MultiVox.Configuration;
    using System.Threading;
    using  Welsario.Dicom.Services;

    public partial class QRForm : Form
    {
        #region Windows Implicit variables

        private System.ComponentModel.IContainer components;

        #endregion Windows Implicit variables

        #region Properties

        /// <summary>
        /// Every entry of the source combo, typed; LoadState searches it for the saved source Id.
        /// </summary>
        QRSettings.QRSourceItem[] SourceItems
        {
            get
            { 
                return comboBox_Source.Items.OfType<QRSettings.QRSourceItem>().ToArray();
            }
        }

        /// <summary>
        /// The setter only adds selections for strings already in the list, so unknown names are
        /// ignored, and it never clears an existing selection.
        /// </summary>
        string[] Modalities
        {
            get
            {
                return listBox_ModalityFilter.SelectedItems.OfType<string>().ToArray();
            }
            set
            {
                foreach (string s in value)
                {
                    if (listBox_ModalityFilter.Items.Contains(s))
                        listBox_ModalityFilter.SelectedItems.Add(s);
                }
            }
        }

        /// <summary>
        /// Reads the stored Period setting, not the combo, so button_Search_Click runs SaveState
        /// first to copy the combo's choice into the setting.
        /// </summary>
        DateTime? DateFrom
        {
            get
            {
                return SerializableSettings<QRUserSettings>.Instance.Period.ToDateTimePeriod()[0];
            }
        }

        DateTime? DateTo
        {
            get
            {
                return SerializableSettings<QRUserSettings>.Instance.Period.ToDateTimePeriod()[1];
            }
        }

        #endregion Properties




        #region Private Fields

        /// <summary>
        /// Delays the series query after a selection change; the Tick handler stops it, so each
        /// Start gives at most one series query unless a running query makes it restart itself.
        /// </summary>
        private System.Windows.Forms.Timer tickTimer = new System.Windows.Forms.Timer();

        private Session session = new Session();

        /// <summary>
        /// Guid of the most recent study or series query; completions and state messages that carry
        /// another Guid are ignored.
        /// </summary>
        private Guid _queryID;

        /// <summary>
        /// True only while a query method is inside its wait loop; it locks the controls and makes
        /// tickTimer_Tick retry later.
        /// </summary>
        private bool _quering;

        /// <summary>
        /// Both dictionaries are keyed by the row objects bound to the grids and are found again
        /// through DataBoundItem; each is cleared when its grid is reloaded.
        /// </summary>
        private Dictionary<object, CSeriesResponce> __itemSeriesDict = new Dictionary<object, CSeriesResponce>();
        private Dictionary<object, CStudyResponce> __itemDict = new Dictionary<object, CStudyResponce>();

        #endregion Private Fields




        #region Ctor
        public QRForm()
        {
            InitializeComponent();

            tickTimer.Interval = 100;
            tickTimer.Tick += new EventHandler(tickTimer_Tick);

            if (SerializableSettings<UISettings>.Instance.UseDarkScheme)
                new BackColorOperator(this);

            // Only the designer columns are shown, and each is bound by DataPropertyName to a
            // property of the anonymous row objects.
            dataGridView_Result.AutoGenerateColumns = false;

            InitiateState();

            // Subscribed after InitiateState, so state messages are only handled once the lists
            // are built.
            session.QueryStateChanged += new QueryStateChangedHandler(session_QueryStateChanged);
        }

        #endregion Ctor




        #region Private Methods

        /// <summary>
        /// Rebuilds the modality, source and period lists from settings, then restores the saved
        /// selections; button_SourceSettings_Click also calls it after the endpoints dialog.
        /// </summary>
        void InitiateState()
        {
            listBox_ModalityFilter.Items.Clear();
            comboBox_Source.Items.Clear();
            comboBox_Period.Items.Clear();

            // Union also drops repeated modality names taken from the layout settings.
            listBox_ModalityFilter.Items.AddRange(new string[] { "" }
                .Union(SerializableSettings<AutoDisplaySettings>.Instance.LayoutModalities
                .Select(w => w.modality))
                .ToArray());

            comboBox_Source.Items.AddRange(SerializableSettings<QRSettings>.Instance.Items
                .ToArray());

            // Each enum value becomes a combo object; LoadState matches these with Equals and
            // SaveState reads their Value property back.
            comboBox_Period.Items.AddRange(Enum.GetValues(typeof(Period))
                .OfType<Period>()
                .Select(q => q.ToComboObject())
                .ToArray());

            // This must follow the list fills, because LoadState only selects items that already
            // exist.
            LoadState();

            UpdateControlStates();
        }

        private void tickTimer_Tick(object sender, EventArgs e)
        {
            this.tickTimer.Stop();

            if (_quering)
            {
                // A query is still running, so the series query waits for a later tick.
                this.tickTimer.Start();
                return;
            }

            // With no study selected, the series grid is cleared by binding an empty array.
            if (this.dataGridView_Result.SelectedRows.Count > 0)
            {
                DataGridViewRow selectedRow = this.dataGridView_Result.SelectedRows[0];
                CStudyResponce item = __itemDict[selectedRow.DataBoundItem];
                QuerySeriesLevel(item);
            }
            else
                this.dataGridView_Series.DataSource = new object[] { };
        }

        /// <summary>
        /// Uses the currently selected source for both the query and its Timeout, which is in
        /// seconds: with Timeout 30, the loop polls every 10 ms for up to 30 s.
        /// </summary>
        void QuerySeriesLevel(CStudyResponce item)
        {
            QRSettings.QRSourceItem di = (QRSettings.QRSourceItem)comboBox_Source.SelectedItem;

            _quering = true;

            // The new Guid is stored before BeginSeriesQuery receives it, so the callback can
            // compare against it.
            IAsyncResult res = session.BeginSeriesQuery(di, item.studyReponse.StudyInstanceUID, QuerySeriesCompleted, _queryID = Guid.NewGuid());

            UpdateControlStates();

            DateTime start = DateTime.Now;

            while (DateTime.Now.Subtract(start) < TimeSpan.FromSeconds(di.Timeout))
            {
                // This pumps the message loop while waiting, so grid and timer events are still
                // handled; the timer holds back a new series query until this one ends. Each new
                // call takes a fresh _queryID, and an earlier completion is then discarded.
                Application.DoEvents();

                if (res.AsyncWaitHandle.WaitOne(10, false))
                    break;
            }

            //If quering state isn't completed - it was timeout
            if (!res.IsCompleted)
                label_State.Text = "DICOM Q/R Timeout";

            // After a timeout _queryID is unchanged, so a late completion still loads its series
            // unless another query has started since.
            _quering = false;

            UpdateControlStates();
        }

        /// <summary>
        /// Both branches call EndSeriesQuery, so every started series query is ended, whether its
        /// result is used or not.
        /// </summary>
        void QuerySeriesCompleted(IAsyncResult res)
        {
            //If quering ID is current - then obtain result.
            if (_queryID == (Guid)res.AsyncState)
            {
                //It's necceassary to switch to the main thread
                MultiVoxInstance.MainContext.Post(st =>
                    {
                        var result = session.EndSeriesQuery((IAsyncResult)st);

                        // A null result is treated as empty, which clears the series grid.
                        LoadSeriesInfo(result ?? new CSeriesResponce[] { });

                        UpdateControlStates();
                    }, res);
            }
            else
                //Otherwise close it just.
                session.EndSeriesQuery(res);
        }

        /// <summary>
        /// Rows are built in the same order as the responses, so index i pairs each row with its
        /// response before sorting; the sorted array holds the same row instances. Example:
        /// responses A (series 3) and B (series 1) give rows r0→A and r1→B; the grid shows r1 then
        /// r0, and DataBoundItem still finds the right response.
        /// </summary>
        private void LoadSeriesInfo(CSeriesResponce[] cSeriesResponce)
        {
            __itemSeriesDict.Clear();

            var res = cSeriesResponce.Select(w => w.seriesReponse)
                .Select(q => new
                {
                    Modality = q.Modality,
                    SeriesNumber = q.SeriesNumber,
                    Description = q.SeriesDescription,
                    SeriesDate = q.SeriesDate,
                    SeriesTime = q.SeriesTime
                }).ToArray();

            int i = 0;

            foreach (var r in res)
                __itemSeriesDict[r] = cSeriesResponce[i++];

            dataGridView_Series.DataSource = res.OrderBy(w => w.SeriesNumber).ToArray();
        }

        /// <summary>
        /// The closure tests the event's own state against _queryID on the main context, so status
        /// text from a superseded query never reaches the label.
        /// </summary>
        void session_QueryStateChanged(object sender, string stateText, object state)
        {
            MultiVoxInstance.MainContext.Post(a =>
            {
                if (_queryID == (Guid)state)
                    label_State.Text = stateText;
            }, null);
        }

        /// <summary>
        /// The source combo is locked during a query; search and the filter group also need a
        /// selected source.
        /// </summary>
        void UpdateControlStates()
        {
            comboBox_Source.Enabled = !_quering;
            button_Search.Enabled = !_quering && comboBox_Source.SelectedItem != null;
            groupBox1.Enabled =  !_quering && comboBox_Source.SelectedItem != null;


        }

        private void comboBox_Source_SelectedValueChanged(object sender, System.EventArgs e)
        {
            UpdateControlStates();
        }

        /// <summary>
        /// SaveState runs first so DateFrom and DateTo see the newly chosen period and the filters
        /// persist even if the query fails.
        /// </summary>
        private void button_Search_Click(object sender, System.EventArgs e)
        {
            SaveState();

            QRSettings.QRSourceItem di = (QRSettings.QRSourceItem)comboBox_Source.SelectedItem;

            _quering = true;

            IAsyncResult res = session.BeginQuery(di,
            new Query()
            {
                AccessionNumber = textBox_AccessionNumber.Text,
                PatientName = textBox_PatientName.Text,
                PatientID = textBox_PatientID.Text,
                DateFrom = DateFrom,
                DateTo = DateTo,
                Modalities = Modalities,
                ReferringPhys = textBox_ReferringPhys.Text,
                StudyDescription = textBox_StudyDescription.Text
            }, QueryCompleted, _queryID = Guid.NewGuid());

            UpdateControlStates();

            DateTime start = DateTime.Now;

            // Same wait as QuerySeriesLevel: messages are pumped so the window stays responsive
            // until the query signals or di.Timeout seconds pass.
            while (DateTime.Now.Subtract(start) < TimeSpan.FromSeconds(di.Timeout))
            {
                Application.DoEvents();

                if (res.AsyncWaitHandle.WaitOne(10, false))
                    break;
            }

            //If quering state isn't completed - it was timeout
            if (!res.IsCompleted)
                label_State.Text = "DICOM Q/R Timeout";

            _quering = false;

            UpdateControlStates();
        }

        /// <summary>
        /// Mirrors QuerySeriesCompleted for the study level, and ends every query here as well.
        /// </summary>
        void QueryCompleted(IAsyncResult res)
        {
            //If quering ID is current - then obtain result.
            if (_queryID == (Guid)res.AsyncState)
            {
                //It's necceassary to switch to the main thread
                MultiVoxInstance.MainContext.Post(st =>
                    {
                        var result = session.EndQuery((IAsyncResult)st);

                        LoadInfo(result ?? new CStudyResponce[] { });

                        UpdateControlStates();
                    }, res);
            }
            else
                //Otherwise close it just.
                session.EndQuery(res);
        }

        /// <summary>
        /// objectList keeps the order of dds, so index i pairs each row with its response before
        /// the grid gets a copy sorted by patient name.
        /// </summary>
        void LoadInfo(CStudyResponce[] dds)
        {
            __itemDict.Clear();

            var objectList = dds.Select(w => w.studyReponse)
                .Select(q => new
                {
                    PatientName = q.PatientName,
                    PatientID = q.PatientID,
                    PatientBirthDate = q.PatientBirthDate,
                    StudyDate = q.StudyDate,
                    Description = q.StudyDescription,
                    AccessionNumber = q.AccessionNumber,
                    Modality = q.ModalitiesInStudy.ToStringList()
                })
                .ToList();

            for (int i = 0; i < dds.Count(); i++)
                __itemDict[objectList[i]] = dds[i];

            dataGridView_Result.DataSource = objectList.OrderBy(w => w.PatientName).ToArray();

            dataGridView_Result.CurrentCell = null;
        }

        /// <summary>
        /// If the saved source Id no longer exists, FirstOrDefault yields null, nothing is
        /// selected, and search stays disabled.
        /// </summary>
        void LoadState()
        {
            Modalities = SerializableSettings<QRUserSettings>.Instance.LastModalityFilter;


            comboBox_Source.SelectedItem = 
                SourceItems.Where(w => w.Id == SerializableSettings<QRUserSettings>.Instance.LastSourceGuid).FirstOrDefault();

            comboBox_Period.SelectedItem = comboBox_Period.Items.OfType<object>()
                .Where(w => w.Equals(SerializableSettings<QRUserSettings>.Instance.Period.ToComboObject()))
                .FirstOrDefault();
        }

        /// <summary>
        /// The source is stored as its Id, or Guid.Empty when none is selected, and SaveSettings
        /// then writes all of QRUserSettings.
        /// </summary>
        void SaveState()
        {
            // This reads the Value property by reflection from the object ToComboObject produced,
            // so a period must be selected.
            SerializableSettings<QRUserSettings>.Instance.Period = 
                (Period)comboBox_Period.SelectedItem.GetType().GetProperty("Value").GetValue(comboBox_Period.SelectedItem, null);

            SerializableSettings<QRUserSettings>.Instance.LastModalityFilter = Modalities;

            if (comboBox_Source.SelectedItem != null)
                SerializableSettings<QRUserSettings>.Instance.LastSourceGuid = ((QRSettings.QRSourceItem)comboBox_Source.SelectedItem).Id;
            else
                SerializableSettings<QRUserSettings>.Instance.LastSourceGuid = Guid.Empty;

            SerializableSettings<QRUserSettings>.SaveSettings();
        }

        /// <summary>
        /// Filters are saved on close even when no search was run.
        /// </summary>
        private void QRForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveState();
        }

        #endregion Private Methods

        private void dataGridView_Result_SelectionChanged(object sender, EventArgs e)
        {
            UpdateControlStates();

            tickTimer.Start();
        }

        /// <summary>
        /// The checks skip header clicks, which report index -1, and clicks with no selected row;
        /// storage is set up and a path asked for before the retrieve window opens.
        /// </summary>
        private void dataGridView_Result_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.RowIndex < dataGridView_Result.RowCount && dataGridView_Result.SelectedRows.Count > 0)
            {
                DataGridViewRow row1 = dataGridView_Result.SelectedRows[0];
                CStudyResponce item = __itemDict[row1.DataBoundItem];

                if (!Storage.Initialized)
                    Storage.Init();

                // Retrieval never starts without a storage path; cancelling the dialog returns.
                if (string.IsNullOrEmpty(SerializableSettings<LocalDBSettings>.Instance.StoragePath))
                {
                    if (!Storage.ShowStoragePathDialog(this)) return;
                }
                // The retrieve window is modeless and owned by the main form, so it stays open
                // after this form closes.
                var ret = new ItemRetrieveForm(item);
                ret.Show(MultiVoxInstance.MainForm);

            }


        }

        /// <summary>
        /// Same flow as the study grid, but the retrieve window gets the series response.
        /// </summary>
        private void dataGridView_Series_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.RowIndex < dataGridView_Series.RowCount && dataGridView_Series.SelectedRows.Count > 0)
            {
                DataGridViewRow row1 = dataGridView_Series.SelectedRows[0];
                CSeriesResponce item = __itemSeriesDict[row1.DataBoundItem];

                if (!Storage.Initialized)
                    Storage.Init();

                if (string.IsNullOrEmpty(SerializableSettings<LocalDBSettings>.Instance.StoragePath))
                {
                    if (!Storage.ShowStoragePathDialog(this)) return;
                }
                var ret = new ItemRetrieveForm(item);
                ret.Show(MultiVoxInstance.MainForm);

            }

        }

        /// <summary>
        /// The rebuild restores selections from saved settings, so a source picked since the last
        /// save is replaced by the saved one.
        /// </summary>
        private void button_SourceSettings_Click(object sender, EventArgs e)
        {
            if (DicomEndpointsManager.Display(this))
                InitiateState();

        }


        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: besides layout, it wires the grid, button, combo and FormClosing
        /// handlers and makes button_Search the AcceptButton, so Enter starts a search.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QRForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox_Period = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.listBox_ModalityFilter = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_StudyDescription = new System.Windows.Forms.TextBox();
            this.textBox_ReferringPhys = new System.Windows.Forms.TextBox();
            this.textBox_PatientName = new System.Windows.Forms.TextBox();
            this.textBox_AccessionNumber = new System.Windows.Forms.TextBox();
            this.textBox_PatientID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView_Result = new System.Windows.Forms.DataGridView();
            this.ModalityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PatientColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PatientIDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StudyDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccessionNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BirthDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_Search = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_Source = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label_State = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dataGridView_Series = new System.Windows.Forms.DataGridView();
            this.button_SourceSettings = new System.Windows.Forms.Button();
            this.ColumnSeriesModality = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SeriesNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SN_DescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSeriesDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSeriesTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Series)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox_Period);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.listBox_ModalityFilter);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.textBox_StudyDescription);
            this.groupBox1.Controls.Add(this.textBox_ReferringPhys);
            this.groupBox1.Controls.Add(this.textBox_PatientName);
            this.groupBox1.Controls.Add(this.textBox_AccessionNumber);
            this.groupBox1.Controls.Add(this.textBox_PatientID);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // comboBox_Period
            // 
            this.comboBox_Period.DisplayMember = "Text";
            this.comboBox_Period.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Period.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Period, "comboBox_Period");
            this.comboBox_Period.Name = "comboBox_Period";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // listBox_ModalityFilter
            // 
            this.listBox_ModalityFilter.FormattingEnabled = true;
            resources.ApplyResources(this.listBox_ModalityFilter, "listBox_ModalityFilter");
            this.listBox_ModalityFilter.Name = "listBox_ModalityFilter";
            this.listBox_ModalityFilter.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // textBox_StudyDescription
            // 
            resources.ApplyResources(this.textBox_StudyDescription, "textBox_StudyDescription");
            this.textBox_StudyDescription.Name = "textBox_StudyDescription";
            // 
            // textBox_ReferringPhys
            // 
            resources.ApplyResources(this.textBox_ReferringPhys, "textBox_ReferringPhys");
            this.textBox_ReferringPhys.Name = "textBox_ReferringPhys";
            // 
            // textBox_PatientName
            // 
            resources.ApplyResources(this.textBox_PatientName, "textBox_PatientName");
            this.textBox_PatientName.Name = "textBox_PatientName";
            // 
            // textBox_AccessionNumber
            // 
            resources.ApplyResources(this.textBox_AccessionNumber, "textBox_AccessionNumber");
            this.textBox_AccessionNumber.Name = "textBox_AccessionNumber";
            // 
            // textBox_PatientID
            // 
            resources.ApplyResources(this.textBox_PatientID, "textBox_PatientID");
            this.textBox_PatientID.Name = "textBox_PatientID";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // dataGridView_Result
            // 
            this.dataGridView_Result.AllowUserToAddRows = false;
            this.dataGridView_Result.AllowUserToDeleteRows = false;
            this.dataGridView_Result.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView_Result, "dataGridView_Result");
            this.dataGridView_Result.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Result.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Result.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ModalityColumn,
            this.PatientColumn,
            this.PatientIDColumn,
            this.StudyDateColumn,
            this.DescriptionColumn,
            this.AccessionNumberColumn,
            this.BirthDateColumn});
            this.dataGridView_Result.Name = "dataGridView_Result";
            this.dataGridView_Result.ReadOnly = true;
            this.dataGridView_Result.RowHeadersVisible = false;
            this.dataGridView_Result.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Result.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_Result_CellMouseDoubleClick);
            this.dataGridView_Result.SelectionChanged += new System.EventHandler(this.dataGridView_Result_SelectionChanged);
            // 
            // ModalityColumn
            // 
            this.ModalityColumn.DataPropertyName = "Modality";
            this.ModalityColumn.FillWeight = 30F;
            resources.ApplyResources(this.ModalityColumn, "ModalityColumn");
            this.ModalityColumn.Name = "ModalityColumn";
            this.ModalityColumn.ReadOnly = true;
            // 
            // PatientColumn
            // 
            this.PatientColumn.DataPropertyName = "PatientName";
            resources.ApplyResources(this.PatientColumn, "PatientColumn");
            this.PatientColumn.Name = "PatientColumn";
            this.PatientColumn.ReadOnly = true;
            // 
            // PatientIDColumn
            // 
            this.PatientIDColumn.DataPropertyName = "PatientID";
            this.PatientIDColumn.FillWeight = 50F;
            resources.ApplyResources(this.PatientIDColumn, "PatientIDColumn");
            this.PatientIDColumn.Name = "PatientIDColumn";
            this.PatientIDColumn.ReadOnly = true;
            // 
            // StudyDateColumn
            // 
            this.StudyDateColumn.DataPropertyName = "StudyDate";
            this.StudyDateColumn.FillWeight = 50F;
            resources.ApplyResources(this.StudyDateColumn, "StudyDateColumn");
            this.StudyDateColumn.Name = "StudyDateColumn";
            this.StudyDateColumn.ReadOnly = true;
            // 
            // DescriptionColumn
            // 
            this.DescriptionColumn.DataPropertyName = "Description";
            resources.ApplyResources(this.DescriptionColumn, "DescriptionColumn");
            this.DescriptionColumn.Name = "DescriptionColumn";
            this.DescriptionColumn.ReadOnly = true;
            // 
            // AccessionNumberColumn
            // 
            this.AccessionNumberColumn.DataPropertyName = "AccessionNumber";
            this.AccessionNumberColumn.FillWeight = 50F;
            resources.ApplyResources(this.AccessionNumberColumn, "AccessionNumberColumn");
            this.AccessionNumberColumn.Name = "AccessionNumberColumn";
            this.AccessionNumberColumn.ReadOnly = true;
            // 
            // BirthDateColumn
            // 
            this.BirthDateColumn.DataPropertyName = "PatientBirthDate";
            this.BirthDateColumn.FillWeight = 50F;
            resources.ApplyResources(this.BirthDateColumn, "BirthDateColumn");
            this.BirthDateColumn.Name = "BirthDateColumn";
            this.BirthDateColumn.ReadOnly = true;
            // 
            // button_Search
            // 
            resources.ApplyResources(this.button_Search, "button_Search");
            this.button_Search.Name = "button_Search";
            this.button_Search.UseVisualStyleBackColor = true;
            this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // comboBox_Source
            // 
            resources.ApplyResources(this.comboBox_Source, "comboBox_Source");
            this.comboBox_Source.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Source.FormattingEnabled = true;
            this.comboBox_Source.Name = "comboBox_Source";
            this.comboBox_Source.SelectedValueChanged += new System.EventHandler(this.comboBox_Source_SelectedValueChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label8.Name = "label8";
            // 
            // label_State
            // 
            resources.ApplyResources(this.label_State, "label_State");
            this.label_State.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_State.Name = "label_State";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // dataGridView_Series
            // 
            this.dataGridView_Series.AllowUserToAddRows = false;
            this.dataGridView_Series.AllowUserToDeleteRows = false;
            this.dataGridView_Series.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView_Series, "dataGridView_Series");
            this.dataGridView_Series.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Series.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Series.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnSeriesModality,
            this.SeriesNumberColumn,
            this.SN_DescriptionColumn,
            this.ColumnSeriesDate,
            this.ColumnSeriesTime});
            this.dataGridView_Series.Name = "dataGridView_Series";
            this.dataGridView_Series.ReadOnly = true;
            this.dataGridView_Series.RowHeadersVisible = false;
            this.dataGridView_Series.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Series.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_Series_CellMouseDoubleClick);
            // 
            // button_SourceSettings
            // 
            resources.ApplyResources(this.button_SourceSettings, "button_SourceSettings");
            this.button_SourceSettings.Name = "button_SourceSettings";
            this.button_SourceSettings.UseVisualStyleBackColor = true;
            this.button_SourceSettings.Click += new System.EventHandler(this.button_SourceSettings_Click);
            // 
            // ColumnSeriesModality
            // 
            this.ColumnSeriesModality.DataPropertyName = "Modality";
            this.ColumnSeriesModality.FillWeight = 20F;
            resources.ApplyResources(this.ColumnSeriesModality, "ColumnSeriesModality");
            this.ColumnSeriesModality.Name = "ColumnSeriesModality";
            this.ColumnSeriesModality.ReadOnly = true;
            // 
            // SeriesNumberColumn
            // 
            this.SeriesNumberColumn.DataPropertyName = "SeriesNumber";
            this.SeriesNumberColumn.FillWeight = 20F;
            resources.ApplyResources(this.SeriesNumberColumn, "SeriesNumberColumn");
            this.SeriesNumberColumn.Name = "SeriesNumberColumn";
            this.SeriesNumberColumn.ReadOnly = true;
            // 
            // SN_DescriptionColumn
            // 
            this.SN_DescriptionColumn.DataPropertyName = "Description";
            resources.ApplyResources(this.SN_DescriptionColumn, "SN_DescriptionColumn");
            this.SN_DescriptionColumn.Name = "SN_DescriptionColumn";
            this.SN_DescriptionColumn.ReadOnly = true;
            // 
            // ColumnSeriesDate
            // 
            this.ColumnSeriesDate.DataPropertyName = "SeriesDate";
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = null;
            this.ColumnSeriesDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.ColumnSeriesDate.FillWeight = 30F;
            resources.ApplyResources(this.ColumnSeriesDate, "ColumnSeriesDate");
            this.ColumnSeriesDate.Name = "ColumnSeriesDate";
            this.ColumnSeriesDate.ReadOnly = true;
            // 
            // ColumnSeriesTime
            // 
            this.ColumnSeriesTime.DataPropertyName = "SeriesTime";
            dataGridViewCellStyle2.Format = "T";
            dataGridViewCellStyle2.NullValue = null;
            this.ColumnSeriesTime.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnSeriesTime.FillWeight = 30F;
            resources.ApplyResources(this.ColumnSeriesTime, "ColumnSeriesTime");
            this.ColumnSeriesTime.Name = "ColumnSeriesTime";
            this.ColumnSeriesTime.ReadOnly = true;
            // 
            // QRForm
            // 
            this.AcceptButton = this.button_Search;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_SourceSettings);
            this.Controls.Add(this.dataGridView_Series);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label_State);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.comboBox_Source);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.button_Search);
            this.Controls.Add(this.dataGridView_Result);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "QRForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QRForm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Series)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Windows Designer generated code

        /// <summary>
        /// groupBox1 holds the filter inputs and is enabled or disabled as one block by
        /// UpdateControlStates.
        /// </summary>
        private GroupBox groupBox1;
        private TextBox textBox_PatientID;
        private Label label1;
        private TextBox textBox_ReferringPhys;
        private TextBox textBox_PatientName;
        private Label label3;
        private Label label2;
        private TextBox textBox_AccessionNumber;
        private Label label4;
        private TextBox textBox_StudyDescription;
        private Label label5;
        private ListBox listBox_ModalityFilter;
        private Label label6;
        private DataGridView dataGridView_Result;
        private Button button_Search;
        private Label label7;
        private ComboBox comboBox_Source;
        private Label label8;
        private Label label_State;
        private ComboBox comboBox_Period;
        private Label label9;
        private DataGridViewTextBoxColumn ModalityColumn;
        private DataGridViewTextBoxColumn PatientColumn;
        private DataGridViewTextBoxColumn PatientIDColumn;
        private DataGridViewTextBoxColumn StudyDateColumn;
        private DataGridViewTextBoxColumn DescriptionColumn;
        private DataGridViewTextBoxColumn AccessionNumberColumn;
        private DataGridViewTextBoxColumn BirthDateColumn;
        private Label label10;
        private DataGridView dataGridView_Series;
        private Button button_SourceSettings;
        private DataGridViewTextBoxColumn ColumnSeriesModality;
        private DataGridViewTextBoxColumn SeriesNumberColumn;
        private DataGridViewTextBoxColumn SN_DescriptionColumn;
        private DataGridViewTextBoxColumn ColumnSeriesDate;
        private DataGridViewTextBoxColumn ColumnSeriesTime;

    }
}
