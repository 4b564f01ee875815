/*
 * Declares the Basic Structured Display IOD class. Its flag constructor ignores the flag and only
 * stamps the SOP class UID named in the class attribute, adding no modules.
 */
namespace Welsario.Dicom.Lib
{
    [DicomIODAttribute("BasicStructuredDisplay", "A.33.5 Basic Structured Display", "1.2.840.10008.5.1.4.1.1.131")]
    public class BasicStructuredDisplayIOD : DicomIOD
    {
        public BasicStructuredDisplayIOD()
            : this(true)
        {
        }

        public BasicStructuredDisplayIOD(bool requredOnly)
            : base()
        {
            SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.131";
        }

        public BasicStructuredDisplayIOD(DicomDataSet dataset)
            : base(dataset)
        {
        }
    }
}
