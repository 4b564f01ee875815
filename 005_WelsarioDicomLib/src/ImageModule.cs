using System;
using System.Linq;
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// The Image module is a general-purpose representation of images in which pixel values are sent in their entirety.
    /// @remarks Definition for <a href="http://medical.nema.org/dicom/2004/04_03PU3.PDF">DICOM PS 3.3 2004, Section C.7.6.1 - General Image Module (Page 100)</a>
    [DicomModule("Image", 100)]
    public class ImageModule : DicomModule
    {
        /// <summary>
        /// Builds an empty General Image module and fills its defaults.
        /// </summary>
        public ImageModule() : base(100)
        {
            SetDefaults(null);
        }

        /// <summary>
        /// Fills the fields from the dataset by tag. ImageDate and ImageTime are Type2C, so they
        /// are required only under a condition this class does not test.
        /// </summary>
        public ImageModule(DicomDataSet dataset) : base(dataset, 100)
        {
        }

        /// <summary>
        /// Joins ImageDate and ImageTime into one value through CombineDateTime. Either part may be
        /// null, and the result is nullable.
        /// </summary>
        public DateTime? ImageDateTime
        {
            get
            {
                return this.CombineDateTime(ImageDate, ImageTime);
            }
        }

        /// CodeString Defines the patient direction of rows and columns of the image. Two values: the first is the direction of the rows, given by the direction of last
        /// pixel in the first row from the first pixel in that row; the second value is the direction of the columns, given by the direction of the last pixel in the
        /// first column from the first pixel in that column. Enumerated Values:
        /// A anterior P posterior R right L left H head F foot
        /// DICOM Tag: 0x0020,0020 VR: CS VM: 2
        [DicomElement(0x200020, VR.CS, ReqType.Type2)]
        public string[] PatientOrientation;

        /// IntegerString that is an identifying number for the image.
        /// DICOM Tag: 0x0020,0013 VR: IS VM: 1
        [DicomElement(0x200013, VR.IS, ReqType.Type2)]
        public int? ImageNumber;

        /// Time the image pixel data creation started.
        /// DICOM Tag: 0x0008,0033 VR: TM VM: 1
        [DicomElement(0x80033, VR.TM, ReqType.Type2C)]
        public TimeSpan? ImageTime;

        /// Date the image pixel data creation started.
        /// DICOM Tag: 0x0008,0023 VR: DA VM: 1
        [DicomElement(0x80023, VR.DA, ReqType.Type2C)]
        public DateTime? ImageDate;

        /// CodeString that specifies image identification characteristics. Value 1: Pixel Data Characteristic (ORIGINAL or DERIVED), value 2: Patient Examination
        /// Characteristic (PRIMARY or SECONDARY), value 3: modality specific characteristics, further values: implementation specific.
        /// @remarks DICOM Tag: 0x0008,0008 VR: CS VM: 1-n
        [DicomElement(0x80008, VR.CS, ReqType.Type3)]
        public string[] ImageType;

        /// IntegerString that a number that identifies the single continuous gathering of data over a period of time that resulted in this image.
        /// @remarks DICOM Tag: 0x0020,0012 VR: IS VM: 1
        [DicomElement(0x200012, VR.IS, ReqType.Type3)]
        public int? AcquisitionNumber;

        /// DateTime the acquisition of data that resulted in this image started.
        /// @remarks DICOM Tag: 0x0008,002A VR: DT VM: 1
        [DicomElement(0x8002A, VR.DT, ReqType.Type3)]
        public DateTime? AcquisitionDatetime;

        /// Time the acquisition of data that resulted in this image started.
        /// @remarks DICOM Tag: 0x0008,0032 VR: TM VM: 1
        [DicomElement(0x80032, VR.TM, ReqType.Type3)]
        public TimeSpan? AcquisitionTime;

        /// Date the acquisition of data that resulted in this image started.
        /// @remarks DICOM Tag: 0x0008,0022 VR: DA VM: 1
        [DicomElement(0x80022, VR.DA, ReqType.Type3)]
        public DateTime? AcquisitionDate;

        /// CodeString that specifies the lossy compression method that has been applied to the image data in this SOP Instance.
        /// @remarks DICOM Tag: 0x0028,2114 VR: CS VM: 1-n
        [DicomElement(0x282114, VR.CS, ReqType.Type3)]
        public string[] LossyImageCompressionMethod;

        /// DecimalString that describes the approximate lossy compression ratio that has been applied to this image.
        /// @remarks DICOM Tag: 0x0028,2112 VR: DS VM: 1-n
        [DicomElement(0x282112, VR.DS, ReqType.Type3)]
        public double[] LossyImageCompressionRatio;

        /// CodeString that describes whether or not image data has been subjected to lossy compression. A value of '01' indicates that this image has been
        /// subjected to lossy compression. A value of '00' indicates that this image has not been subjected to lossy compression.
        /// @remarks DICOM Tag: 0x0028,2110 VR: CS VM: 1
        [DicomElement(0x282110, VR.CS, ReqType.Type3)]
        public string LossyImageCompression;


        /// SingleItem Sequence that contains an Icon representation of this Image.
        /// @remarks DICOM Tag: 0x0088,0200 VR: SQ VM: 1
        [DicomElement(0x880200, VR.SQ, ReqType.Type3)]
        public IconImageSequence IconImageSequence;

        /// Sequence that identifies the source images used during generation of this image.
        /// @remarks DICOM Tag: 0x0008,2112 VR: SQ VM: 1-n
        [DicomElement(0x82112, VR.SQ, ReqType.Type3)]
        public SourceImageSequence[] SourceImageSequence;

        /// <summary>
        /// Derivation Description (0008,2111), short text describing how the image was derived from
        /// the images in SourceImageSequence.
        /// </summary>
        [DicomElement(0x82111, VR.ST, ReqType.Type3)]
        public string DerivationDescription;
    }
}
