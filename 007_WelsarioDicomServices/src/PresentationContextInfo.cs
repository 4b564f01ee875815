/*
 * Describes one accepted presentation context. It pairs the context's ID, abstract syntax and
 * negotiated transfer syntax with the builder for its message processors. It also reads data sets
 * from a stream using that transfer syntax.
 */
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services
{
    public class PresentationContextInfo
    {
        /// <summary>
        /// The ID and both syntax names are readonly; only the builder can be replaced after
        /// construction.
        /// </summary>
        public readonly byte ID;
        public readonly string AbstractSyntaxName;
        public readonly string TransferSyntaxName;

        public IDicomMessageProcessorBuilder ProcessorBuilder;

        public PresentationContextInfo(byte id, string abstractSyntaxName, string transferSyntaxName, IDicomMessageProcessorBuilder messageProcessorBuilder)
        {
            this.ID = id;
            this.AbstractSyntaxName = abstractSyntaxName;
            this.TransferSyntaxName = transferSyntaxName;
            this.ProcessorBuilder = messageProcessorBuilder;
        }

        public override string ToString()
        {

            return string.Format(
                "PresentationContextInfo ID: {0}; AbstractSyntaxName: {1} ({2}); TransferSyntaxName: {3}. Used builder '{4}'",
                ID, AbstractSyntaxName, DicomLib.SOPClassUID.Description(AbstractSyntaxName), TransferSyntaxName, ProcessorBuilder
                );

        }

        /// <summary>
        /// Creates a reader for this context's transfer syntax and disposes it when the method
        /// returns. Pixel data allocation is not delayed, so the data set is fully read inside this
        /// call.
        /// </summary>
        public DicomDataSet ReadDataSet(System.IO.Stream dataStream, Lib.DicomReader.ReadOptionsEnum readerOptions)
        {
            using (var _reader = new Lib.DicomReader(dataStream, this.TransferSyntaxName, readerOptions))
            {
                _reader.DelayPixelDataAllocation = false;
                return _reader.ReadDataSet();
            }
        }

        /// <summary>
        /// Reads with no extra reader options.
        /// </summary>
        public DicomDataSet ReadDataSet(System.IO.Stream dataStream)
        {
            return ReadDataSet(dataStream, Lib.DicomReader.ReadOptionsEnum.None);
        }
    }

}
