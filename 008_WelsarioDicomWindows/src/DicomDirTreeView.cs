using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Windows
{
    /// <summary>
    /// Check-box tree of a DICOMDIR: patients, their studies, series and images. Checking a node
    /// checks or unchecks everything below it; only checked image nodes are selected.
    /// </summary>
    public class DicomDirTreeView : TreeView
    {
        private string fileName;
        private string dicomDirFolder;
        private DicomDir dicomDir;
        private bool checking;

        public DicomDirTreeView()
        {
            CheckBoxes = true;
            HideSelection = false;
        }

        public DicomDir DicomDir
        {
            get { return dicomDir; }
        }

        public string DicomDirFolder
        {
            get { return dicomDirFolder; }
        }

        /// <summary>
        /// The name is stored before the file is read, as in DicomDirControl; if reading throws
        /// the tree keeps the previous index.
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set
            {
                fileName = value;
                if (fileName == null)
                {
                    SetDicomDirAndPath(null, null);
                    return;
                }
                DicomDir dir;
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                using (DicomDirReader reader = new DicomDirReader(stream))
                    dir = reader.Read();
                SetDicomDirAndPath(dir, Path.GetDirectoryName(fileName));
            }
        }

        public void SetDicomDirAndPath(DicomDir dicomDir, string FolderPath)
        {
            this.dicomDir = dicomDir;
            this.dicomDirFolder = FolderPath;

            BeginUpdate();
            try
            {
                Nodes.Clear();
                if (dicomDir == null)
                    return;
                foreach (DicomDirPatientRecord patient in dicomDir.Patients)
                {
                    TreeNode patientNode = AddNode(Nodes, patient, String.Format("{0} ({1})", patient.TagPatientName, patient.TagPatientID));
                    foreach (DicomDirStudyRecord study in patient.Studies)
                    {
                        TreeNode studyNode = AddNode(patientNode.Nodes, study, String.Format("{0:d} {1}", study.TagStudyDate == DateTime.MinValue ? (object)"" : study.TagStudyDate, study.TagStudyDescription).Trim());
                        foreach (DicomDirSeriesRecord series in study.Series)
                        {
                            TreeNode seriesNode = AddNode(studyNode.Nodes, series, String.Format("{0} {1}", series.TagModality, series.TagSeriesNumber).Trim());
                            foreach (DicomDirImageRecord image in series.Images)
                                AddNode(seriesNode.Nodes, image, String.Format("{0}", image.TagInstanceNumber));
                        }
                    }
                }
                ExpandAll();
                if (Nodes.Count > 0)
                    Nodes[0].EnsureVisible();
            }
            finally
            {
                EndUpdate();
            }
        }

        private static TreeNode AddNode(TreeNodeCollection nodes, DicomDirRecord record, string text)
        {
            TreeNode node = nodes.Add(text);
            node.Tag = record;
            return node;
        }

        /// <summary>
        /// One record per checked image node, with the records above it and the folder.
        /// </summary>
        public DicomDialogResult[] SelectedRecords
        {
            get
            {
                List<DicomDialogResult> arr = new List<DicomDialogResult>();
                foreach (TreeNode patientNode in Nodes)
                    foreach (TreeNode studyNode in patientNode.Nodes)
                        foreach (TreeNode seriesNode in studyNode.Nodes)
                            foreach (TreeNode imageNode in seriesNode.Nodes)
                                if (imageNode.Checked)
                                    arr.Add(new DicomDialogResult(
                                        (DicomDirPatientRecord)patientNode.Tag,
                                        (DicomDirStudyRecord)studyNode.Tag,
                                        (DicomDirSeriesRecord)seriesNode.Tag,
                                        (DicomDirImageRecord)imageNode.Tag,
                                        dicomDirFolder));
                return arr.ToArray();
            }
        }

        public void SelectAll()
        {
            foreach (TreeNode node in Nodes)
                node.Checked = true;
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            if (!checking)
            {
                checking = true;
                try
                {
                    CheckSubTree(e.Node.Nodes, e.Node.Checked);
                }
                finally
                {
                    checking = false;
                }
            }
            base.OnAfterCheck(e);
        }

        private static void CheckSubTree(TreeNodeCollection nodes, bool value)
        {
            foreach (TreeNode node in nodes)
            {
                node.Checked = value;
                CheckSubTree(node.Nodes, value);
            }
        }

        /// <summary>
        /// A double-click on an image checks it.
        /// </summary>
        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Nodes.Count == 0)
                e.Node.Checked = true;
            base.OnNodeMouseDoubleClick(e);
        }
    }
}
