/*
 * Form hosting the tag control. The data set passes straight through to the control. Filter
 * settings are written into the control but read back only from a snapshot taken on OK, so the
 * getter returns null until OK is clicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Windows
{
    public partial class DicomDataSetTagDialog : Form
    {
        public IEnumerable<DicomElement> DataSet
        {
            get { return dicomDataSetTagControl1.DataSet; }
            set { dicomDataSetTagControl1.DataSet = value;}
        }

        public DicomTagFilterParameters FilterParameters
        {
            get { return filterParameters; }
            set { dicomDataSetTagControl1.FilterParameters = value;}
        }

        public DicomDataSetTagDialog()
        {
            InitializeComponent();
        }

        private DicomTagFilterParameters filterParameters = null;
        private void okButton_Click(object sender, EventArgs e)
        {
            filterParameters = dicomDataSetTagControl1.FilterParameters;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
