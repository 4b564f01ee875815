/*
 * Pairs a DICOM printer with one of its modes; ToString shows "printer name - mode name", for
 * example "Laser1 - Standard".
 */
namespace Welsario.MultiVox.FilmMode {
    using Info;

    public class PrinterModePair {

        #region Fields
        private DicomPrinter printer;
        private PrinterMode mode;
        #endregion

        #region .ctor
        public PrinterModePair(DicomPrinter printer, PrinterMode mode){
            this.printer = printer;
            this.mode = mode;
        }
        #endregion

        #region Properties
        public DicomPrinter Printer {
            get { return printer; }
        }
        public PrinterMode Mode {
            get { return mode; }
        }
        #endregion

        #region Methods
        public override string ToString() {
            return string.Format("{0} - {1}", printer.Name, mode.Name);
        }
        #endregion

    }
}
