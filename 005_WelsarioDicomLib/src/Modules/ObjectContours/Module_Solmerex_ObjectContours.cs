/*
 * Describes a private module holding 2D contours. Each ObjectContour gives its own ID, the ID of
 * its object, a vertex list of Point2D items, a referenced image and an optional header text. An
 * optional list of ObjectInfo items records each object's type under the same object ID tag that
 * every contour uses. The constructor writes the fixed header through SetDefaults, and TryValidate
 * checks that header.
 */
using System;
using Welsario.Dicom.Lib.Modules.Common;

namespace Welsario.Dicom.Lib.Modules.ObjectContours
{
	public class ObjectContour : DicomSequence
	{
		[DicomElement( DicomTag.MvContourId, DicomLib.VR.UI, DicomLib.ReqType.Type1, IsPrivate = true )]
		public string ContourId { get; set; }

		[DicomElement( DicomTag.MvContourObjectId, DicomLib.VR.UI, DicomLib.ReqType.Type1, IsPrivate = true )]
		public string ContourObjectId { get; set; }

		[DicomElement( DicomTag.MvContourVertices, DicomLib.VR.SQ, DicomLib.ReqType.Type1, IsPrivate = true )]
		public Point2D[] Vertices { get; set; }

		/// <summary>
		/// Given as a raw numeric tag rather than a DicomTag member; its VR and type still mark it
		/// as a required sequence.
		/// </summary>
		[DicomElement( 0x00081140u, DicomLib.VR.SQ, DicomLib.ReqType.Type1, IsPrivate = true )]
		public ReferencedImageSequence ReferencedImage { get; set; }

		[DicomElement( DicomTag.MvContourHeader, DicomLib.VR.LT, DicomLib.ReqType.Type3, IsPrivate = true )]
		public string ContourHeader { get; set; }
	}

	/// <summary>
	/// The module is registered under the name in this attribute, and TryValidate expects
	/// ModuleName[0] to be "ObjectContoursModule", which is the value SetDefaults writes.
	/// </summary>
	[DicomModuleAttribute( "ObjectContoursModule", 200 )]
        public class ObjectContoursModule : DicomModule
	{
		/// <summary>
		/// Because SetDefaults runs here, a newly built module already passes TryValidate without
		/// further setup.
		/// </summary>
		public ObjectContoursModule()
			: base( 200 )
		{
			this.SetDefaults( null );
		}

		[DicomElement( DicomTag.PrivateCreatorID, DicomLib.VR.LO, DicomLib.ReqType.Type1, IsPrivate = false )]
		public string PrivateCreatorID;

		[DicomElement( DicomTag.PrivateCreatorDescription, DicomLib.VR.LO, DicomLib.ReqType.Type3, IsPrivate = false )]
		public string[] PrivateCreatorDescription;

		[DicomElement( DicomTag.ModuleName, DicomLib.VR.LO, DicomLib.ReqType.Type1, IsPrivate = false )]
		public string[] ModuleName;


		/// <summary>
		/// Contours is Type1 while ObjectsInfo is Type3, so a module may carry contours with no
		/// object descriptions.
		/// </summary>
		[DicomElement( DicomTag.MvContourPoints, DicomLib.VR.SQ, DicomLib.ReqType.Type1, IsPrivate = true )]
		public ObjectContour[] Contours { get; set; }

		[DicomElement( DicomTag.MvContourObjects, DicomLib.VR.SQ, DicomLib.ReqType.Type3, IsPrivate = true )]
		public ObjectInfo[] ObjectsInfo { get; set; }

		/// <summary>
		/// Returns null when valid. A null or empty ModuleName fails validation.
		/// </summary>
		public override Exception TryValidate() {
			if( !string.Equals( ( string )PrivateCreatorID, ( string )"DICOM_MULTIVOX" ) )
				return new Exception( string.Format( "PrivateCreatorID != {0}", "DICOM_MULTIVOX" ) );
			if( ModuleName == null || ModuleName.Length == 0 || !string.Equals( ( string )ModuleName[ 0 ], ( string )"ObjectContoursModule" ) )
				return new Exception( "ModuleName[0] != 'ObjectContoursModule'" );
			return null;
		}

		/// <summary>
		/// parentIOD is not read, so the constructor can pass null. Calling this later resets all
		/// three header fields.
		/// </summary>
		public override void SetDefaults( DicomIOD parentIOD ) {
			PrivateCreatorID = "DICOM_MULTIVOX";
			PrivateCreatorDescription = new string[] { "ALDADICOM 03.01" };
			ModuleName = new string[] { "ObjectContoursModule" };
		}
	}

	/// <summary>
	/// ContourObjectId here shares its tag with ObjectContour.ContourObjectId, and ObjectType is a
	/// code string (CS).
	/// </summary>
	public class ObjectInfo : DicomSequence
	{
		[DicomElement( DicomTag.MvContourObjectId, DicomLib.VR.UI, DicomLib.ReqType.Type1, IsPrivate = true )]
		public string ContourObjectId { get; set; }

		[DicomElement( DicomTag.MvContourObjectType, DicomLib.VR.CS, DicomLib.ReqType.Type1, IsPrivate = true )]
		public string ObjectType { get; set; }
	}
}
