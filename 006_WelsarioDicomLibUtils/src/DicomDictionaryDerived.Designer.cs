namespace Welsario.Dicom.Lib.Utils {
    #region DataSet1

    [System.ComponentModel.ToolboxItem(true)]
    [System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public class DicomDictionaryDerived : DicomDictionary {

        #region Constructors

        #region DataSet1

        public DicomDictionaryDerived() {
            try {
                ReadXmlFromResource();
            } catch {
            }
        }
        #endregion

        #endregion


    }
    #endregion
}
