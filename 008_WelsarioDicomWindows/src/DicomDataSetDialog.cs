/*
 * Subclass of the tag dialog whose constructor applies this form's own designer resources after
 * the base form is set up.
 */
using System.Windows.Forms;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Windows
{
    public partial class DicomDataSetDialog : DicomDataSetTagDialog
    {
        public DicomDataSetDialog()
        {
            InitializeComponent();
        }
    }
}
