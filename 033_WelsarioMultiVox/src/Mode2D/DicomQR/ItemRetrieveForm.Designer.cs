namespace Welsario.MultiVox.Mode2D.DicomQR
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    using Welsario.EntLib.Logging;
    using Welsario.Dicom.Services;
    using Welsario.Framework;
    using Welsario.MultiVox.Base;
    using Welsario.MultiVox.Base.LocalDB;
    using Welsario.MultiVox.Mode2D.DicomQR.Retrieve;
    using Welsario.MultiVox.BaseControllers;

    public class ItemRetrieveForm : System.Windows.Forms.Form, IDicomProgressContainer
    {
        readonly ILoader loader = new MultiVoxLoader();

        private bool cancel;
        private readonly Retriever retriever;
        private int completed;
        private int remained;

        public ItemRetrieveForm(CStudyResponce response)
        {
            this.retriever = new Retriever(response, null, this, new MultiVoxStorerFactory(), loader);

            InitializeComponent();
            
            ThreadPool.QueueUserWorkItem(Retrieve);
        }

        public ItemRetrieveForm(CSeriesResponce response)
        {
            this.retriever = new Retriever (null, response, this, new MultiVoxStorerFactory(), loader);

            InitializeComponent();

            ThreadPool.QueueUserWorkItem(Retrieve);
        }

        private void Retrieve(object state)
        {
            try
            {
                this.retriever.Retrieve();
                try
                {
                    MultiVoxInstance.MainContext.Post(LoadItems, null);
                }
                catch (Exception ex)
                {
                    Log.WriteCritical(ex.ToString());
                }
            }
            catch (Exception ex)
            {
                Log.WriteCritical(ex.ToString());
            }
            finally
            {
                MultiVoxInstance.MainContext.Post(_ => this.Close(), null);
            }
        }

        private void LoadItems(object state)
        {
            string[] files = null;

            if (retriever.StudyResponse != null)
            {
                
                files = Storage.FilesWithStudyInstanceUID(((StudyLevelQueryResponseObject)retriever.StudyResponse.studyReponse).StudyInstanceUID);                
            }

            if (retriever.SeriesResp != null)
            {
                files = Storage.FilesWithSeriesInstanceUID(retriever.SeriesResp.seriesReponse.SeriesInstanceUID);
            }

            if(files != null)
            {
                var items = LocalCacheHelper.GetLoadingItems(files);
                LocalDBForm.LoadSeries(Welsario.MultiVox.Base.ModeSwitcher.Switcher.CurrentMode, items, false);
            }
            
            loader.RefreshLoaded();
        }

        void IDicomProgressContainer.Progress(IRetrieveProgressResponse progress)
        {
            if (this.cancel)
            {
                throw new CancelException();
            }

            if (this.completed == 0 && progress.NumberOfCompleteSubOperations != 0 && progress.NumberOfRemainingSubOperations != null)
            {
                this.remained = (int)progress.NumberOfRemainingSubOperations;
            }

            if (progress.NumberOfCompleteSubOperations != null)
            {
                this.completed = (int)progress.NumberOfCompleteSubOperations;
                if (this.remained != 0)
                {
                    MultiVoxInstance.MainContext.Post(_ => this.UpdateProgress(), null);
                }
            }
        }

        private void UpdateProgress()
        {
            if (this.remained != 0)
            {
                this.progressBar_Progress.Maximum = this.remained;
            }

            if (this.completed < this.progressBar_Progress.Maximum)
            {
                this.progressBar_Progress.Value = this.completed;
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.cancel = true;
            this.button_Cancel.Enabled = false;
        }

        private void ItemRetrieveForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.cancel = true;
        }

        public void Finish()
        {
        }

        public bool IsCanceled
        {
            get
            {
                return this.cancel;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemRetrieveForm));
            this.progressBar_Progress = new System.Windows.Forms.ProgressBar();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBar_Progress
            // 
            resources.ApplyResources(this.progressBar_Progress, "progressBar_Progress");
            this.progressBar_Progress.Name = "progressBar_Progress";
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // ItemRetrieveForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.progressBar_Progress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ItemRetrieveForm";
            this.ShowIcon = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ItemRetrieveForm_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progressBar_Progress;
        private System.Windows.Forms.Button button_Cancel;
    }
}
