/*
 * Defines two- and three-dimensional points as DICOM sequence items, each coordinate stored as a
 * required double (FD) in a private tag, so modules can nest positions and contour vertices as
 * sequences.
 */
namespace Welsario.Dicom.Lib.Modules.Common
{
	public class Point2D : DicomSequence
	{
		[DicomElement( DicomTag.X, DicomLib.VR.FD, DicomLib.ReqType.Type1, IsPrivate = true)]
		public double X { get; set; }

		[DicomElement( DicomTag.Y, DicomLib.VR.FD, DicomLib.ReqType.Type1, IsPrivate = true )]
		public double Y { get; set; }
	}

	public class Point3D : DicomSequence
	{
		[DicomElement( DicomTag.X, DicomLib.VR.FD, DicomLib.ReqType.Type1, IsPrivate = true )]
		public double X { get; set; }

		[DicomElement( DicomTag.Y, DicomLib.VR.FD, DicomLib.ReqType.Type1, IsPrivate = true )]
		public double Y { get; set; }

		[DicomElement( DicomTag.Z, DicomLib.VR.FD, DicomLib.ReqType.Type1, IsPrivate = true )]
		public double Z { get; set; }
	}
}
