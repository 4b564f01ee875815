/*
 * Shows the consultations of the current employee in a list, and shows the question and image
 * thumbnails of the one selected. Nearly every action starts from the selected row:
 * `SelectedConsultation` reads that row's Tag, `UpdateControlStates` enables the buttons from it,
 * and `UpdateFromSelected` rebuilds the thumbnail list. Creating, editing, closing and adding or
 * removing series each write to `RisInstance.Consult`, then reload the list and reselect the same
 * ID through `UpdateListAndSelect`. A timer runs from `Load` to `FormClosed` and polls the server
 * to keep the rows current. Journal windows are kept one per consultation, and series are opened
 * by passing their GUIDs to the injected `IDbImagesLoader`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welsario.MultiVox.Base;
using Welsario.Windows.Controls;

namespace Welsario.MultiVox.BaseControllers.Consultations
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using Context;
    using Framework.ActionCommands;
    using Imaging;
    using Info;
    using Windows.Controls.ActionCommands.Bindings;

    public class ConsultationsForm : Form
    {
        /// <summary>
        /// Raw Win32 message sending, used only by `SetIconSpacing` on the series list view.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        /// <summary>
        /// Bound to `button_LoadImages`; `UpdateFromSelected` sets `CanExecute` to whether the
        /// thumbnail list has any rows.
        /// </summary>
        readonly ActionCommand loadAllImagesCommand; 

        /// <summary>
        /// Open journal windows keyed by consultation ID; an entry is added when a window opens and
        /// removed when it closes.
        /// </summary>
        readonly Dictionary<Guid, JournalForm> jornalForms = new Dictionary<Guid, JournalForm>();
        /// <summary>
        /// Polling period of 10*1000 ms, that is 10 seconds.
        /// </summary>
        Timer updateTimer = new Timer { Interval =10*1000 };
        /// <summary>
        /// Resolved from the context employee in the constructor; its names go into the caption and
        /// its Guid is passed to each journal window.
        /// </summary>
        Welsario.MultiVox.Info.User user;
        private readonly IContext context;
        private readonly IDbImagesLoader imagesLoader;

        private IContainer components;
        private SplitContainer splitContainer_Main;
        private SortedListView sortedListView_Consultations;
        private Button button_Close;
        private Button button_CreateConsultation;
        private GroupBox groupBox_Consultation;
        private GroupBox groupBox_SharedSeries;
        private Label label_DropSeries;
        private Button button_RemoveSeries;
        private Panel panel_SeriesListHost;
        private TextBox textBox_Description;
        private Label label_ThemeQuestion;
        private Button button_EditConsultation;
        private ListView listView_Series;
        private ColumnHeader column_Theme;
        private ColumnHeader column_ImagesCount;
        private ColumnHeader column_Granted;
        private ColumnHeader column_BeginTime;
        private ColumnHeader column_Active;
        private ColumnHeader column_ParticipantsCount;
        private Button button_ShowJournal;
        private Button button_LoadImages;

        /// <summary>
        /// Order matters: `InitializeComponent` must create `button_LoadImages` before the command
        /// is bound to it, and the context must be read before `UpdateConsultationsList`, which
        /// queries by `context.Employee`.
        /// </summary>
        public ConsultationsForm(IDbImagesLoader imagesLoader)
        {
            this.imagesLoader = imagesLoader;
            InitializeComponent();

            loadAllImagesCommand = new ActionCommand(LoadAllImages) {Name = ""};
            new ButtonCommandBinder(button_LoadImages, loadAllImagesCommand);

            context = Context.GetContext();
            user = RisInstance.Ris.GetUser(context.Employee);
            // Appends last, first and middle name to the caption text applied from resources.
            Text += string.Format(": {0} {1} {2}", user.LastName, user.FirstName, user.MiddleName);
            
            UpdateConsultationsList();
            UpdateControlStates();
            // Thumbnail cells are spaced 80 by 80 pixels around the 64-pixel images built in
            // `UpdateFromSelected`.
            SetIconSpacing(80, 80);

            // The timer is only subscribed here; it starts when `Load` fires.
            updateTimer.Tick += updateTimer_Tick;
            Load += ConsultationsForm_Load;
            FormClosed += ConsultationsForm_FormClosed;
        }

        /// <summary>
        /// Calls the loader once per row, each time with a single GUID.
        /// </summary>
        private void LoadAllImages()
        {
            foreach (ListViewItem lvitem in listView_Series.Items)
                LoadSeriesItem(imagesLoader, lvitem);
        }

        /// <summary>
        /// Compares fetched IDs with the IDs in the row Tags. Example: rows {A,B} and server {B,C}
        /// give newGuids {C} and removedGuids {A}, so the list is rebuilt, keeping the selection by
        /// ID if there was one. When the sets match, rows are patched in place, which keeps their
        /// order and selection.
        /// </summary>
        void updateTimer_Tick(object sender, EventArgs e)
        {
            var consultations = RisInstance.Consult.GetConsultations(context.Employee);
            var newGuids = consultations.Select(w => w.ID).Except(sortedListView_Consultations.Items.OfType<ListViewItem>().Select(w => ((Consultation)w.Tag).ID)).ToArray();
            var removedGuids = sortedListView_Consultations.Items.OfType<ListViewItem>().Select(w => ((Consultation)w.Tag).ID).Except(consultations.Select(w => w.ID)).ToArray();
            if (newGuids.Length != 0 || removedGuids.Length != 0)
            {
                if (SelectedConsultation != null)
                    UpdateListAndSelect(SelectedConsultation.ID);
                else
                    UpdateConsultationsList();
                // The rebuilt rows already hold the freshly fetched consultations, so the in-place
                // pass is skipped.
                return;
            }
            
            // Pairs each fetched consultation with its row by ID. The cell texts are rewritten
            // and each row's Tag is replaced with the fetched consultation object.
            foreach (var pair in from q in consultations
                              from li in sortedListView_Consultations.Items.OfType<ListViewItem>()
                              where ((Consultation)li.Tag).ID == q.ID
                              select new { q, li })
            {
                // Array positions follow the column order, and each row was built from such a
                // six-element array, so `SubItems[i]` exists for every i.
                var strings = ConsultationToStringList(pair.q);
                for (var i = 0; i < strings.Length; i++)
                {
                    pair.li.SubItems[i].Text = strings[i];
                }
                // After the Tag is replaced, `SelectedConsultation` returns the fresh object, so
                // `UpdateControlStates` sees changes such as a newly set `EndTime`.
                pair.li.Tag = pair.q;
            }
            UpdateControlStates();
        }

        void ConsultationsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            updateTimer.Stop();
        }

        void ConsultationsForm_Load(object sender, EventArgs e)
        {
            updateTimer.Start();
        }

        /// <summary>
        /// Packs vertical spacing into the high 16 bits and horizontal into the low bits; for 80,
        /// 80 that is (80&lt;&lt;16)+80 = 5242960, sent to the list view's handle.
        /// </summary>
        public void SetIconSpacing(int hor, int ver)
        {
            var param = (ver << 16) + hor;
            SendMessage(listView_Series.Handle, 0x1035, IntPtr.Zero, (IntPtr)param);
        }

        /// <summary>
        /// Tag of the first selected row, or null when none is selected; the list is single-select.
        /// Every row Tag must be a `Consultation` for this cast to hold.
        /// </summary>
        private Consultation SelectedConsultation
        {
            get
            {
                return sortedListView_Consultations.SelectedItems.OfType<ListViewItem>().Select(w => (Consultation)w.Tag).FirstOrDefault();
            }
        }

        /// <summary>
        /// Joins with "; " and then cuts the trailing separator. Example: ["A","B"] builds "A; B; "
        /// (length 6), and removing the last 2 gives "A; B". Empty input leaves length 0 and
        /// returns "".
        /// </summary>
        public string ToStringList(IEnumerable<string> strings)
        {
            var sb = new System.Text.StringBuilder();
            foreach (var s in strings)
                sb.Append(s + "; ");
            return sb.Length > 2 ? sb.Remove(sb.Length - 2, 2).ToString() : "";
        }

        /// <summary>
        /// Six cell texts in column order: theme, image count, granted groups then users (each
        /// sorted by name), begin time, active flag and participant count.
        /// </summary>
        private string[] ConsultationToStringList(Consultation c)
        {
            var strings = new string[6];
            strings[0] = c.Theme;
            strings[1] = c.Images.Length.ToString();
            strings[2] = ToStringList(c.Groups.OrderBy(w => w.Name).Select(w => w.Name).Concat(c.Users.OrderBy(w => w.FullName).Select(w => w.FullName)));
            // `BeginTime` is treated as UTC whatever its Kind, then shown in local time in short
            // "g" format.
            strings[3] = DateTime.SpecifyKind(c.BeginTime, DateTimeKind.Utc).ToLocalTime().ToString("g");
            // "+" marks a consultation with no `EndTime`; "-" marks one that has ended.
            strings[4] = c.EndTime != null ? "-" : "+";
            strings[5] = c.Participated.Length.ToString();
            return strings;
        }

        /// <summary>
        /// Refetches and rebuilds all rows ordered by `BeginTime`. Clearing the items drops the
        /// selection, so callers that need to keep it use `UpdateListAndSelect`.
        /// </summary>
        private void UpdateConsultationsList()
        {
            var consultations = RisInstance.Consult.GetConsultations(context.Employee);
            ((ListView)sortedListView_Consultations).Items.Clear();
            foreach (var c in consultations.OrderBy(w => w.BeginTime))
            {
                var lvi = new ListViewItem(ConsultationToStringList(c));
                lvi.Tag = c;
                ((ListView)sortedListView_Consultations).Items.Add(lvi);
            }
        }

        private void UpdateControlStates()
        {
            // Edit, close and the details group need a selection; the next check turns them off
            // again for an ended consultation.
            button_EditConsultation.Enabled = button_Close.Enabled = groupBox_Consultation.Enabled = SelectedConsultation != null;
            if (SelectedConsultation != null)
            {
                if (SelectedConsultation.EndTime != null)
                {
                    button_EditConsultation.Enabled = button_Close.Enabled = groupBox_Consultation.Enabled = false;
                }
            }
            // The journal stays available for ended consultations.
            button_ShowJournal.Enabled = SelectedConsultation != null;
            button_RemoveSeries.Enabled = (listView_Series.SelectedItems.Count > 0);
        }

        private void sortedListView_Consultations_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
            UpdateFromSelected();
        }

        /// <summary>
        /// Rebuilds the thumbnails from the selected consultation's image GUIDs with a new 64x64
        /// `ImageList` each call. Thumbnails are fetched only when `RisInstance.ExtendedRis` is
        /// set; otherwise the list stays empty and the load command is disabled.
        /// </summary>
        private void UpdateFromSelected()
        {
            listView_Series.Items.Clear();
            if (SelectedConsultation != null)
            {
                textBox_Description.Text = SelectedConsultation.Question;
                var imageDict = new Dictionary<Guid, System.Drawing.Image>();
                const int imageSize = 64;
                var imageList = new ImageList();
                imageList.ImageSize = new Size(imageSize, imageSize);
                listView_Series.LargeImageList = imageList;
                if (RisInstance.ExtendedRis != null)
                {
                    foreach (var guid in SelectedConsultation.Images)
                    {
                        // A null thumbnail becomes an empty array, and the length check throws on
                        // it, so missing and undecodable data both reach the catch and appear as a
                        // black square.
                        var bytes = RisInstance.ExtendedRis.GetThumbnailCompressed(guid) ?? new byte[0];
                        using (var ms = new System.IO.MemoryStream(bytes))
                        {
                            System.Drawing.Image bmp;
                            try
                            {
                                if (ms.Length == 0) throw new InvalidOperationException("Image is empty");
                                bmp = System.Drawing.Image.FromStream(ms);
                            }
                            catch
                            {
                                bmp = new Bitmap(imageSize, imageSize);
                                using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Black);
                            }

                            imageDict[guid] = bmp;
                            var lvi = new ListViewItem();
                            lvi.Tag = guid;
                            // The index is read before `Add`, so it equals the slot the bitmap
                            // lands in: 0 for the first, 1 for the second.
                            lvi.ImageIndex = imageList.Images.Count;
                            imageList.Images.Add(bmp);
                            listView_Series.Items.Add(lvi);
                        }
                    }
                }
            }
            else
            {
                textBox_Description.Text = "";
            }
            loadAllImagesCommand.CanExecute = listView_Series.Items.Count > 0;
        }

        private void button_EditConsultation_Click(object sender, EventArgs e)
        {
            // `First()` relies on the edit button being enabled only while a row is selected. The
            // dialog edits c in place; it is saved and the list reloaded only on OK.
            var c = ((ListView)sortedListView_Consultations).SelectedItems.OfType<ListViewItem>().Select(w => (Consultation)w.Tag).First();
            using (var cid = new ConsultationInfoDialog()
            {
                Consultation = c
            })
            {
                if (cid.ShowDialog(this) == DialogResult.OK)
                {
                    RisInstance.Consult.UpdateConsultation(c);
                    var lid = c.ID;
                    lid = UpdateListAndSelect(lid);
                }
            }
        }

        /// <summary>
        /// Reloads, finds the position of the row with this ID, and selects it; if no row has the
        /// ID, nothing is selected. The details pane is refreshed in both cases, and the same ID is
        /// returned.
        /// </summary>
        private Guid UpdateListAndSelect(Guid lid)
        {
            UpdateConsultationsList();
            var ic = ((ListView)sortedListView_Consultations).Items.OfType<ListViewItem>().Select((w, index) => new { index = index, Item = w }).Where(w => ((Consultation)w.Item.Tag).ID == lid).FirstOrDefault();
            if (ic != null)
            {
                sortedListView_Consultations.SelectedIndices.Clear();
                sortedListView_Consultations.SelectedIndices.Add(ic.index);
            }
            UpdateFromSelected();
            return lid;
        }

        private void button_CreateConsultation_Click(object sender, EventArgs e)
        {
            // Starts with the current employee as author and an empty image array, because later
            // code calls `Length`, `Except` and `Concat` on `Images`.
            var c = new Consultation { AuthorGuid = context.Employee };
            c.Images = new Guid[0];
            using (var cid = new ConsultationInfoDialog
                                 {
                                     Consultation = c
                                 })
            {
                if (cid.ShowDialog(this) == DialogResult.OK)
                {
                    // Stores the ID returned by the server so the new row can be found and
                    // selected.
                    c.ID = RisInstance.Consult.CreateConsultation(c);
                    UpdateListAndSelect(c.ID);
                }
            }
        }

        private void button_RemoveSeries_Click(object sender, EventArgs e)
        {
            // Only the first selected thumbnail is removed.
            var id = (Guid)listView_Series.SelectedItems.OfType<ListViewItem>().First().Tag;
            SelectedConsultation.Images = SelectedConsultation.Images.Except(new[] { id }).ToArray();
            RisInstance.Consult.UpdateConsultation(SelectedConsultation);
            UpdateFromSelected();
            // The thumbnail rebuild leaves the consultations list alone, so the image count cell
            // (column 1) is patched directly.
            sortedListView_Consultations.SelectedItems.OfType<ListViewItem>().First().SubItems[1].Text = SelectedConsultation.Images.Length.ToString();
        }

        /// <summary>
        /// Scans each offered format: a series is taken as is, and a single image contributes its
        /// series. Any other format leaves the method at once with nothing changed; the finally
        /// block still runs.
        /// </summary>
        private void listView_Series_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                ImageSeries imgSeries = null;
                foreach (var format in e.Data.GetFormats())
                {
                    switch (format)
                    {
                        case "Welsario.Imaging.ImageSeries":
                            imgSeries = (ImageSeries)e.Data.GetData(format);
                            continue;
                        case "Welsario.Imaging.Image":
                            var img = (Imaging.Image)e.Data.GetData(format);
                            imgSeries = img.Series;
                            continue;
                        default:
                            return;
                    }
                }
                if (imgSeries == null) return;

                // Only series whose `InfoEx` is an `Information` loaded from the database can be
                // attached. The image's Guid is added once, and an existing one is ignored.
                var info = imgSeries.InfoEx as Information;
                if (info != null)
                {
                    if (!info.IsFromDB)
                    {
                        MessageBox.Show(this, Properties.Resources.String_YouCanAddToConsultationOnlyImagesFromDB, "MultiVox", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (!SelectedConsultation.Images.Contains(info.Image.Guid))
                    {
                        SelectedConsultation.Images = SelectedConsultation.Images.Concat(new[] {info.Image.Guid}).ToArray();
                        RisInstance.Consult.UpdateConsultation(SelectedConsultation);
                        UpdateFromSelected();
                        sortedListView_Consultations.SelectedItems.OfType<ListViewItem>().First().SubItems[1].Text = SelectedConsultation.Images.Length.ToString();
                    }
                }
            }
            finally
            {
                // Raises the form's own `DragDrop` whatever the outcome above.
                base.OnDragDrop(e);
            }
        }

        /// <summary>
        /// Shows the copy effect if any offered format is a series or an image; otherwise the
        /// effect is left as it came.
        /// </summary>
        private void listView_Series_DragEnter(object sender, DragEventArgs e)
        {
            foreach (var format in e.Data.GetFormats())
            {
                switch (format)
                {
                    case "Welsario.Imaging.ImageSeries":
                    case "Welsario.Imaging.Image":
                        e.Effect = DragDropEffects.Copy;
                        continue;
                }
            }
            base.OnDragEnter(e);
        }

        private void listView_Series_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, Properties.Resources.String_CloseConsultationQuestion, "MultiVox", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Stored as UTC, matching how `BeginTime` is converted for display.
                SelectedConsultation.EndTime = DateTime.Now.ToUniversalTime();
                RisInstance.Consult.UpdateConsultation(SelectedConsultation);
                // The reloaded row then shows "-" in the active column.
                UpdateListAndSelect(SelectedConsultation.ID);
            }
        }

        private void button_ShowJournal_Click(object sender, EventArgs e)
        {
            var c = SelectedConsultation;
            // A second request for the same consultation brings its open window forward instead of
            // creating another.
            if (jornalForms.ContainsKey(c.ID))
            {
                jornalForms[c.ID].BringToFront();
                return;
            }
            var jf = new JournalForm(c.ID, user.Guid);
            jf.Show(this);
            // Subscribed after `Show`; on close the window is disposed and its entry removed, so a
            // later click opens a new one.
            jf.FormClosed += jf_FormClosed;
            jornalForms[c.ID] = jf;
        }

        void jf_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((JournalForm)sender).Dispose();
            jornalForms.Remove(((JournalForm)sender).ConsultationID);
        }

        private void listView_Series_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Loads only the first selected thumbnail's series.
            var item = listView_Series.SelectedItems.OfType<ListViewItem>().FirstOrDefault();
            if (item != null)
            {
                LoadSeriesItem(imagesLoader, item);
            }
        }

        /// <summary>
        /// A thumbnail row's Tag is the image GUID set in `UpdateFromSelected`.
        /// </summary>
        private static void LoadSeriesItem(IDbImagesLoader imagesLoader, ListViewItem lvitem)
        {
            var guid = (Guid)lvitem.Tag;
            imagesLoader.LoadImages(new[] { guid });
        }
        /// <summary>
        /// Disposes the components container when it is set, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: the left split panel holds the consultations list and four buttons, the right
        /// holds the details group with the read-only description and the series list; most texts
        /// and sizes come from resources. The series list accepts drops and has drag, selection and
        /// double-click handlers, while `button_LoadImages` gets no Click handler because the
        /// command binding drives it.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ConsultationsForm));
            this.splitContainer_Main = new SplitContainer();
            this.sortedListView_Consultations = new SortedListView();
            this.column_Theme = new ColumnHeader();
            this.column_ImagesCount = new ColumnHeader();
            this.column_Granted = new ColumnHeader();
            this.column_BeginTime = new ColumnHeader();
            this.column_Active = new ColumnHeader();
            this.column_ParticipantsCount = new ColumnHeader();
            this.button_EditConsultation = new Button();
            this.button_ShowJournal = new Button();
            this.button_Close = new Button();
            this.button_CreateConsultation = new Button();
            this.groupBox_Consultation = new GroupBox();
            this.textBox_Description = new TextBox();
            this.label_ThemeQuestion = new Label();
            this.groupBox_SharedSeries = new GroupBox();
            this.panel_SeriesListHost = new Panel();
            this.button_LoadImages = new Button();
            this.listView_Series = new ListView();
            this.button_RemoveSeries = new Button();
            this.label_DropSeries = new Label();
            this.splitContainer_Main.Panel1.SuspendLayout();
            this.splitContainer_Main.Panel2.SuspendLayout();
            this.splitContainer_Main.SuspendLayout();
            this.groupBox_Consultation.SuspendLayout();
            this.groupBox_SharedSeries.SuspendLayout();
            this.panel_SeriesListHost.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_Main
            // 
            resources.ApplyResources(this.splitContainer_Main, "splitContainer_Main");
            this.splitContainer_Main.Name = "splitContainer_Main";
            // 
            // splitContainer_Main.Panel1
            // 
            this.splitContainer_Main.Panel1.Controls.Add(this.sortedListView_Consultations);
            this.splitContainer_Main.Panel1.Controls.Add(this.button_EditConsultation);
            this.splitContainer_Main.Panel1.Controls.Add(this.button_ShowJournal);
            this.splitContainer_Main.Panel1.Controls.Add(this.button_Close);
            this.splitContainer_Main.Panel1.Controls.Add(this.button_CreateConsultation);
            // 
            // splitContainer_Main.Panel2
            // 
            this.splitContainer_Main.Panel2.Controls.Add(this.groupBox_Consultation);
            // 
            // sortedListView_Consultations
            // 
            resources.ApplyResources(this.sortedListView_Consultations, "sortedListView_Consultations");
            this.sortedListView_Consultations.Columns.AddRange(new ColumnHeader[] {
                this.column_Theme,
                this.column_ImagesCount,
                this.column_Granted,
                this.column_BeginTime,
                this.column_Active,
                this.column_ParticipantsCount});
            this.sortedListView_Consultations.FullRowSelect = true;
            this.sortedListView_Consultations.HideSelection = false;
            this.sortedListView_Consultations.MultiSelect = false;
            this.sortedListView_Consultations.Name = "sortedListView_Consultations";
            this.sortedListView_Consultations.UseCompatibleStateImageBehavior = false;
            this.sortedListView_Consultations.SelectedIndexChanged += new EventHandler(this.sortedListView_Consultations_SelectedIndexChanged);
            // 
            // column headers
            // 
            resources.ApplyResources(this.column_Theme, "column_Theme");
            resources.ApplyResources(this.column_ImagesCount, "column_ImagesCount");
            resources.ApplyResources(this.column_Granted, "column_Granted");
            resources.ApplyResources(this.column_BeginTime, "column_BeginTime");
            resources.ApplyResources(this.column_Active, "column_Active");
            resources.ApplyResources(this.column_ParticipantsCount, "column_ParticipantsCount");
            // 
            // button_EditConsultation
            // 
            resources.ApplyResources(this.button_EditConsultation, "button_EditConsultation");
            this.button_EditConsultation.Name = "button_EditConsultation";
            this.button_EditConsultation.UseVisualStyleBackColor = true;
            this.button_EditConsultation.Click += new EventHandler(this.button_EditConsultation_Click);
            // 
            // button_ShowJournal
            // 
            resources.ApplyResources(this.button_ShowJournal, "button_ShowJournal");
            this.button_ShowJournal.Name = "button_ShowJournal";
            this.button_ShowJournal.UseVisualStyleBackColor = true;
            this.button_ShowJournal.Click += new EventHandler(this.button_ShowJournal_Click);
            // 
            // button_Close
            // 
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new EventHandler(this.button_Close_Click);
            // 
            // button_CreateConsultation
            // 
            resources.ApplyResources(this.button_CreateConsultation, "button_CreateConsultation");
            this.button_CreateConsultation.Name = "button_CreateConsultation";
            this.button_CreateConsultation.UseVisualStyleBackColor = true;
            this.button_CreateConsultation.Click += new EventHandler(this.button_CreateConsultation_Click);
            // 
            // groupBox_Consultation
            // 
            this.groupBox_Consultation.Controls.Add(this.textBox_Description);
            this.groupBox_Consultation.Controls.Add(this.label_ThemeQuestion);
            this.groupBox_Consultation.Controls.Add(this.groupBox_SharedSeries);
            resources.ApplyResources(this.groupBox_Consultation, "groupBox_Consultation");
            this.groupBox_Consultation.Name = "groupBox_Consultation";
            this.groupBox_Consultation.TabStop = false;
            // 
            // textBox_Description
            // 
            this.textBox_Description.AcceptsReturn = true;
            resources.ApplyResources(this.textBox_Description, "textBox_Description");
            this.textBox_Description.Name = "textBox_Description";
            this.textBox_Description.ReadOnly = true;
            // 
            // label_ThemeQuestion
            // 
            resources.ApplyResources(this.label_ThemeQuestion, "label_ThemeQuestion");
            this.label_ThemeQuestion.Name = "label_ThemeQuestion";
            // 
            // groupBox_SharedSeries
            // 
            resources.ApplyResources(this.groupBox_SharedSeries, "groupBox_SharedSeries");
            this.groupBox_SharedSeries.Controls.Add(this.panel_SeriesListHost);
            this.groupBox_SharedSeries.Controls.Add(this.label_DropSeries);
            this.groupBox_SharedSeries.Name = "groupBox_SharedSeries";
            this.groupBox_SharedSeries.TabStop = false;
            // 
            // panel_SeriesListHost
            // 
            resources.ApplyResources(this.panel_SeriesListHost, "panel_SeriesListHost");
            this.panel_SeriesListHost.Controls.Add(this.button_LoadImages);
            this.panel_SeriesListHost.Controls.Add(this.listView_Series);
            this.panel_SeriesListHost.Controls.Add(this.button_RemoveSeries);
            this.panel_SeriesListHost.Name = "panel_SeriesListHost";
            // 
            // button_LoadImages
            // 
            resources.ApplyResources(this.button_LoadImages, "button_LoadImages");
            this.button_LoadImages.Name = "button_LoadImages";
            this.button_LoadImages.UseVisualStyleBackColor = true;
            // 
            // listView_Series
            // 
            this.listView_Series.AllowDrop = true;
            resources.ApplyResources(this.listView_Series, "listView_Series");
            this.listView_Series.HeaderStyle = ColumnHeaderStyle.None;
            this.listView_Series.HideSelection = false;
            this.listView_Series.Name = "listView_Series";
            this.listView_Series.UseCompatibleStateImageBehavior = false;
            this.listView_Series.MouseDoubleClick += new MouseEventHandler(this.listView_Series_MouseDoubleClick);
            this.listView_Series.SelectedIndexChanged += new EventHandler(this.listView_Series_SelectedIndexChanged);
            this.listView_Series.DragDrop += new DragEventHandler(this.listView_Series_DragDrop);
            this.listView_Series.DragEnter += new DragEventHandler(this.listView_Series_DragEnter);
            // 
            // button_RemoveSeries
            // 
            resources.ApplyResources(this.button_RemoveSeries, "button_RemoveSeries");
            this.button_RemoveSeries.Name = "button_RemoveSeries";
            this.button_RemoveSeries.UseVisualStyleBackColor = true;
            this.button_RemoveSeries.Click += new EventHandler(this.button_RemoveSeries_Click);
            // 
            // label_DropSeries
            // 
            resources.ApplyResources(this.label_DropSeries, "label_DropSeries");
            this.label_DropSeries.Name = "label_DropSeries";
            // 
            // ConsultationsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer_Main);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.Name = "ConsultationsForm";
            this.ShowInTaskbar = false;
            this.splitContainer_Main.Panel1.ResumeLayout(false);
            this.splitContainer_Main.Panel2.ResumeLayout(false);
            this.splitContainer_Main.ResumeLayout(false);
            this.groupBox_Consultation.ResumeLayout(false);
            this.groupBox_Consultation.PerformLayout();
            this.groupBox_SharedSeries.ResumeLayout(false);
            this.panel_SeriesListHost.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
