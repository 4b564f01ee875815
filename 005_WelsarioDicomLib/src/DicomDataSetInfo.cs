/*
 * Reads the image layout attributes of a DICOM dataset into public fields once, when it is
 * constructed, and fills in defaults for optional attributes. It also stores a transfer syntax
 * that the caller passes in, which is not read from the dataset.
 */
namespace Welsario.Dicom.Lib
{    
    public class DicomDataSetInfo
    {
        public string SopClassUID;
        public uint SamplesPerPixel;
        public string PhotometricInterpretation;
        public uint PlanarConfiguration;
        public uint NumberOfFrames;
        public uint Rows;
        public uint Columns;
        public uint BitsStored;
        public uint BitsAllocated;
        public uint HighBit;
        public bool IsSigned;
        private string _transferSyntax;

        public DicomDataSetInfo(DicomDataSet dataset, string transferSyntax)
        {
            SopClassUID = (string)dataset.GetData((uint)DicomTags.SopClassUID);            
            PhotometricInterpretation = (string)dataset.GetData((uint)DicomTags.PhotometricInterpretation);

            // If SamplesPerPixel is absent, the default is 3 for a colour photometric
            // interpretation and 1 otherwise.
            ushort defaultSamples = DicomLib.PhotometricInterpretation.IsColor(PhotometricInterpretation) ? (ushort)3 : (ushort)1;

            object obj = dataset.GetData((uint)DicomTags.SamplesPerPixel);

            if (obj != null)            
                SamplesPerPixel = (ushort)(int)obj;
            else
                SamplesPerPixel = defaultSamples;

            // Each value is unboxed as int and narrowed to ushort before being widened to uint, so
            // stored values lie within 0 to 65535.
            PlanarConfiguration = (ushort)(int)dataset.GetDataEx((uint)DicomTags.PlanarConfiguration, 0);
            NumberOfFrames = (ushort)(int)dataset.GetDataEx((uint)DicomTags.NumberOfFrames, 1);
            // Rows, Columns and BitsStored have no fallback, so a missing value unboxes null and
            // throws.
            Rows = (ushort)(int)dataset.GetData((uint)DicomTags.Rows);
            Columns = (ushort)(int)dataset.GetData((uint)DicomTags.Columns);
            BitsStored = (ushort)(int)dataset.GetData((uint)DicomTags.BitsStored);
            // BitsStored must be read before this line because it is the fallback for
            // BitsAllocated.
            BitsAllocated = (ushort)(int)dataset.GetDataEx((uint)DicomTags.BitsAllocated, (int)BitsStored);
            IsSigned = ((ushort)(int)dataset.GetDataEx((uint)DicomTags.PixelRepresentation, 0) == 1);

            // An absent HighBit becomes BitsStored - 1, so 12 stored bits give a HighBit of 11.
            obj = dataset.GetData((uint)DicomTags.HighBit);
            if (obj != null)
                HighBit = (ushort)(int)obj;
            else
                HighBit = BitsStored - 1;

            TransferSyntax = transferSyntax;
        }

        public string TransferSyntax 
        {
            get { return _transferSyntax; }

            set
            {
                _transferSyntax = value;
            }  
        }

    }

    
}
