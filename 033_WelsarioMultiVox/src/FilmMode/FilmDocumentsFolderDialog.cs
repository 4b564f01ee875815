/*
 * Shows, in a modal dialog, the film documents that the print-film service returns for the current
 * employee, sorted newest first, and lets the user pick, delete or edit one. The constructor
 * builds a DataTable whose first column holds each FilmDocument object and binds it to the grid.
 * UpdateDataSource refills that table after each change: a toggle of the shared checkbox, a delete
 * or an edit. The FilmDocument property reads the selected row back out of that first column for
 * the caller once the dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using Welsario.MultiVox.Context;
using Welsario.MultiVox.Info;
using Welsario.MultiVox.Mode2D.Film;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.FilmMode
{
    public class FilmDocumentsFolderDialog : Form
    {
        /// <summary>
        /// Reads the row object through DataBoundItem rather than by indexing dataTable.Rows,
        /// because the grid shows the sorted view and its row order differs from the table's.
        /// Returns null when no row is selected.
        /// </summary>
        public FilmDocument FilmDocument
        {
            get
            {
                if (dataGridView_Films.SelectedRows.Count > 0)
                {
                    var row = dataGridView_Films.SelectedRows[0].DataBoundItem as System.Data.DataRowView;
                    if (row != null)
                        return row.Row.ItemArray[0] as FilmDocument;
                }
                return null;
            }
        }

        /// <summary>
        /// Column 0 keeps the FilmDocument itself; it stays hidden because AutoGenerateColumns is
        /// false and no grid column binds to it.
        /// </summary>
        private System.Data.DataTable dataTable = new System.Data.DataTable();

        private readonly IContext context;

        private System.ComponentModel.IContainer components;
        private Button button_Cancel;
        private Button button_OK;
        private CheckBox checkBox_ShowShared;
        private Button button_Delete;
        private DataGridView dataGridView_Films;
        private Button button_ChengeInfo;
        private DataGridViewCheckBoxColumn IsShared;
        private DataGridViewTextBoxColumn ModifyTime;
        private DataGridViewTextBoxColumn Owners;
        private DataGridViewTextBoxColumn Comment;

        public FilmDocumentsFolderDialog()
        {
            InitializeComponent();
            context = Welsario.MultiVox.Context.Context.GetContext();
            dataTable.Columns.Add("FilmDocument", typeof(FilmDocument));
            dataTable.Columns.Add("Comment", typeof(string));
            dataTable.Columns.Add("ModifyTime", typeof(DateTime));
            dataTable.Columns.Add("IsShared", typeof(bool));
            dataTable.Columns.Add("Owners", typeof(string));
            // The grid binds to the DefaultView, so this sort controls display order, newest
            // modification first.
            dataTable.DefaultView.Sort = "ModifyTime desc";
            dataGridView_Films.AutoGenerateColumns = false;
            dataGridView_Films.DataSource = dataTable;
            // Stays disabled until SelectionChanged sees a selected row.
            button_OK.Enabled = false;
            // InitializeComponent already attached this handler. Detaching it while the saved
            // value is restored stops a redundant settings save and reload; the explicit
            // UpdateDataSource below loads once.
            checkBox_ShowShared.CheckedChanged -= checkBox_ShowShared_CheckedChanged;
            checkBox_ShowShared.Checked = Welsario.Framework.SerializableSettings<Welsario.MultiVox.Mode2D.Film.FilmMakerUserSettings>.Instance.ShowShared;
            checkBox_ShowShared.CheckedChanged += checkBox_ShowShared_CheckedChanged;
            UpdateDataSource();

        }

        protected override void OnLoad(EventArgs e)
        {
            var employee = RisInstance.Ris.GetUser(RisInstance.Context.Employee);
            if (employee != null)
                Text += " - " + employee.ShortName;
            base.OnLoad(e);
        }
        private void UpdateDataSource()
        {
            var filmDocuments = RisInstance.PrintFilmRis.GetFilms(context.Employee, checkBox_ShowShared.Checked);
            // Values are added in the same order as the table columns created in the constructor.
            dataTable.Rows.Clear();
            foreach (var filmDocument in filmDocuments)
                dataTable.Rows.Add(new object[] { 
                    filmDocument, 
                    filmDocument.Comment, 
                    filmDocument.ModifyTime,
                    filmDocument.IsShared,
                    GetOwnersString(filmDocument.Owners)});
        }

        /// <summary>
        /// Joins owners with "; ", so {"a","b"} gives "a; b" and an empty array gives "". A null
        /// array throws in the foreach.
        /// </summary>
        internal static string GetOwnersString(string[] owners)
        {
            var sb = new System.Text.StringBuilder();
            foreach (string owner in owners)
            {
                if (sb.Length != 0) sb.Append("; ");
                sb.Append(owner);
            }
            return sb.ToString();
        }

        private void checkBox_ShowShared_CheckedChanged(object sender, EventArgs e)
        {
            // Persists the choice before reloading, so the next dialog opens with the same filter.
            Welsario.Framework.SerializableSettings<Welsario.MultiVox.Mode2D.Film.FilmMakerUserSettings>.Instance.ShowShared = checkBox_ShowShared.Checked;
            Welsario.Framework.SerializableSettings<Welsario.MultiVox.Mode2D.Film.FilmMakerUserSettings>.Instance.Save();
            UpdateDataSource();
        }

        private void dataGridView_Films_SelectionChanged(object sender, EventArgs e)
        {
            // All three actions need a selection, so they share one enabled state.
            button_Delete.Enabled = button_OK.Enabled = button_ChengeInfo.Enabled = dataGridView_Films.SelectedRows.Count > 0;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // button_OK has no DialogResult set in the designer code; assigning it here closes the
            // modal form.
            DialogResult = DialogResult.OK;
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (FilmDocument == null)
                return;
            if (MessageBox.Show(Welsario.MultiVox.Mode2D.Properties.Resources.String_DeleteSelectedFilm, "MultiVox", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Deletes by Guid, then reloads so the removed row disappears.
                RisInstance.PrintFilmRis.DeleteFilm(FilmDocument.Guid);
                UpdateDataSource();
            }
        }

        private void dataGridView_Films_DoubleClick(object sender, MouseEventArgs ea)
        {
            // The hit test rejects double-clicks on headers or empty space, where RowIndex is -1.
            var hitTestInfo = dataGridView_Films.HitTest(ea.X, ea.Y);
            if (hitTestInfo.RowIndex >= 0 && FilmDocument != null)
                DialogResult = DialogResult.OK;
        }

        private void button_ChengeInfo_Click(object sender, EventArgs e)
        {
            if (FilmDocument == null)
                return;
            using (EditFilmDocumentDialog editFilmDocumentDialog = new EditFilmDocumentDialog(FilmDocument))
            {
                if (editFilmDocumentDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Saves the document returned by the edit dialog, then reloads to show the new
                    // values.
                    RisInstance.PrintFilmRis.UpdateFilmParameters(editFilmDocumentDialog.FilmDocument);
                    UpdateDataSource();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid columns bind by DataPropertyName to the table columns. FillWeights 30, 60 and 40
        /// against Comment's default 100 split the width. AcceptButton and CancelButton map Enter
        /// and Esc.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FilmDocumentsFolderDialog));
            button_Cancel = new Button();
            button_OK = new Button();
            checkBox_ShowShared = new CheckBox();
            button_Delete = new Button();
            dataGridView_Films = new DataGridView();
            button_ChengeInfo = new Button();
            IsShared = new DataGridViewCheckBoxColumn();
            ModifyTime = new DataGridViewTextBoxColumn();
            Owners = new DataGridViewTextBoxColumn();
            Comment = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dataGridView_Films).BeginInit();
            SuspendLayout();

            button_Cancel.AccessibleDescription = null;
            button_Cancel.AccessibleName = null;
            resources.ApplyResources(button_Cancel, "button_Cancel");
            button_Cancel.BackgroundImage = null;
            button_Cancel.DialogResult = DialogResult.Cancel;
            button_Cancel.Font = null;
            button_Cancel.Name = "button_Cancel";
            button_Cancel.UseVisualStyleBackColor = true;

            button_OK.AccessibleDescription = null;
            button_OK.AccessibleName = null;
            resources.ApplyResources(button_OK, "button_OK");
            button_OK.BackgroundImage = null;
            button_OK.Font = null;
            button_OK.Name = "button_OK";
            button_OK.UseVisualStyleBackColor = true;
            button_OK.Click += button_OK_Click;

            checkBox_ShowShared.AccessibleDescription = null;
            checkBox_ShowShared.AccessibleName = null;
            resources.ApplyResources(checkBox_ShowShared, "checkBox_ShowShared");
            checkBox_ShowShared.BackgroundImage = null;
            checkBox_ShowShared.Font = null;
            checkBox_ShowShared.Name = "checkBox_ShowShared";
            checkBox_ShowShared.UseVisualStyleBackColor = true;
            checkBox_ShowShared.CheckedChanged += checkBox_ShowShared_CheckedChanged;

            button_Delete.AccessibleDescription = null;
            button_Delete.AccessibleName = null;
            resources.ApplyResources(button_Delete, "button_Delete");
            button_Delete.BackgroundImage = null;
            button_Delete.Font = null;
            button_Delete.Name = "button_Delete";
            button_Delete.UseVisualStyleBackColor = true;
            button_Delete.Click += button_Delete_Click;

            dataGridView_Films.AccessibleDescription = null;
            dataGridView_Films.AccessibleName = null;
            dataGridView_Films.AllowUserToAddRows = false;
            dataGridView_Films.AllowUserToDeleteRows = false;
            resources.ApplyResources(dataGridView_Films, "dataGridView_Films");
            dataGridView_Films.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView_Films.BackgroundImage = null;
            dataGridView_Films.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView_Films.Columns.AddRange(new DataGridViewColumn[] { IsShared, ModifyTime, Owners, Comment });
            dataGridView_Films.Font = null;
            dataGridView_Films.Name = "dataGridView_Films";
            dataGridView_Films.ReadOnly = true;
            dataGridView_Films.RowHeadersVisible = false;
            dataGridView_Films.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView_Films.MouseDoubleClick += dataGridView_Films_DoubleClick;
            dataGridView_Films.SelectionChanged += dataGridView_Films_SelectionChanged;

            button_ChengeInfo.AccessibleDescription = null;
            button_ChengeInfo.AccessibleName = null;
            resources.ApplyResources(button_ChengeInfo, "button_ChengeInfo");
            button_ChengeInfo.BackgroundImage = null;
            button_ChengeInfo.Font = null;
            button_ChengeInfo.Name = "button_ChengeInfo";
            button_ChengeInfo.UseVisualStyleBackColor = true;
            button_ChengeInfo.Click += button_ChengeInfo_Click;

            IsShared.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            IsShared.DataPropertyName = "IsShared";
            IsShared.FillWeight = 30f;
            resources.ApplyResources(IsShared, "IsShared");
            IsShared.Name = "IsShared";
            IsShared.ReadOnly = true;

            ModifyTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ModifyTime.DataPropertyName = "ModifyTime";
            ModifyTime.FillWeight = 60f;
            resources.ApplyResources(ModifyTime, "ModifyTime");
            ModifyTime.Name = "ModifyTime";
            ModifyTime.ReadOnly = true;

            Owners.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Owners.DataPropertyName = "Owners";
            Owners.FillWeight = 40f;
            resources.ApplyResources(Owners, "Owners");
            Owners.Name = "Owners";
            Owners.ReadOnly = true;

            Comment.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Comment.DataPropertyName = "Comment";
            resources.ApplyResources(Comment, "Comment");
            Comment.Name = "Comment";
            Comment.ReadOnly = true;

            AcceptButton = button_OK;
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = null;
            CancelButton = button_Cancel;
            Controls.Add(dataGridView_Films);
            Controls.Add(button_ChengeInfo);
            Controls.Add(button_Delete);
            Controls.Add(checkBox_ShowShared);
            Controls.Add(button_OK);
            Controls.Add(button_Cancel);
            Font = null;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Icon = null;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FilmDocumentsFolderDialog";
            ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)dataGridView_Films).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
