using System.Linq;
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// The Image Plane Module defines Attributes of each Image plane so as to specify the position and orientation in 3D space of the acquisition or acquisitions from
    /// which those Image planes were derived.
    /// @remarks Definition for <a href="http://medical.nema.org/dicom/2004/04_03PU3.PDF">DICOM PS 3.3 2004, Section C7.6.2 - Image Plane Module (Page 101)</a>
    [DicomModule("ImagePlane", 105)]
    public class ImagePlaneModule : DicomModule
    {
        /// <summary>
        /// Builds an empty Image Plane module and fills its defaults.
        /// </summary>
        public ImagePlaneModule() : base(105)
        {
            SetDefaults(null);
        }

        /// <summary>
        /// Fills the fields from the dataset by tag. PixelSpacing, ImageOrientationPatient and
        /// ImagePositionPatient are Type1 arrays of 2, 6 and 3 values, but their lengths are not
        /// checked here.
        /// </summary>
        public ImagePlaneModule(DicomDataSet dataset) : base(dataset, 105)
        {
        }

        /// DecimalString that Physical distance in the patient between the center of each pixel, specified by a numeric pair - adjacent row spacing (delimiter)
        /// adjacent column spacing in mm.
        /// @remarks DICOM Tag: 0x0028,0030 VR: DS VM: 2
        [DicomElement(0x280030, VR.DS, ReqType.Type1)]
        public double[] PixelSpacing;

        /// DecimalString specifies the direction cosines of the first row and the first column with respect to the patient.
        /// @remarks DICOM Tag: 0x0020,0037 VR: DS VM: 6
        [DicomElement(0x200037, VR.DS, ReqType.Type1)]
        public double[] ImageOrientationPatient;

        /// DecimalString specifies the x, y, and z coordinates of the upper left hand corner of the image; it is the center of the first voxel transmitted.
        /// @remarks DICOM Tag: 0x0020,0032 VR: DS VM: 3
        [DicomElement(0x200032, VR.DS, ReqType.Type1)]
        public double[] ImagePositionPatient;

        /// DecimalString that nominal slice thickness, in mm.
        /// DICOM tag
        /// <remarks>0x0018,0050 VR: DS VM: 1</remarks>
        [DicomElement(0x180050, VR.DS, ReqType.Type2)]
        public double? SliceThickness;

        /// DecimalString that is the relative position of the image plane expressed in mm.
        /// @remarks DICOM Tag: 0x0020,1041 VR: DS VM: 1
        [DicomElement(0x201041, VR.DS, ReqType.Type3)]
        public double? SliceLocation;
    }
}
