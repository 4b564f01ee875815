/*
 * Describes a private module that lists RECIST items. Each RecistItem has a UID, an item type code
 * and a diameter, with an optional short diameter, 3D position, body part and comment. The module
 * adds an overall response code and an optional comment. Like the other private modules, it writes
 * its header in SetDefaults from the constructor and checks that header in TryValidate.
 */
using System;
using Welsario.Dicom.Lib.Modules.Common;
namespace Welsario.Dicom.Lib.Modules.Recist
{
	public class RecistItem : DicomSequence
	{
		[DicomElement( DicomTag.MvRecistUID, DicomLib.VR.UI, DicomLib.ReqType.Type1 )]
		public string UID { get; set; }

		[DicomElement( DicomTag.MvRecistItemType, DicomLib.VR.CS, DicomLib.ReqType.Type1 )]
		public string ItemType { get; set; }

		/// <summary>
		/// Non-nullable, so an unset value reads as 0 rather than as absent.
		/// </summary>
		[DicomElement( DicomTag.MvRecistDiameter, DicomLib.VR.FD, DicomLib.ReqType.Type1 )]
		public double Diameter { get; set; }

		/// <summary>
		/// Nullable to match Type3: null can stand for an absent short diameter, which 0 could not.
		/// </summary>
		[DicomElement( DicomTag.MvRecistShortDiameter, DicomLib.VR.FD, DicomLib.ReqType.Type3 )]
		public double? ShortDiameter { get; set; }

		/// <summary>
		/// May stay null, since the element is Type3.
		/// </summary>
		[DicomElement( DicomTag.MvRecistPosition, DicomLib.VR.SQ, DicomLib.ReqType.Type3 )]
		public Point3D Position { get; set; }

		[DicomElement( DicomTag.MvRecistBodyPart, DicomLib.VR.CS, DicomLib.ReqType.Type3 )]
		public string BodyPart { get; set; }

		[DicomElement( DicomTag.MvRecistComment, DicomLib.VR.LT, DicomLib.ReqType.Type3 )]
		public string Comment { get; set; }
	}

	[DicomModuleAttribute( "RecistItemsV10Module", 200 )]
	public class RecistItemsV10Module : DicomModule
	{
		public RecistItemsV10Module()
			: base( 200 )
		{
			SetDefaults( null );
		}

		[DicomElement( DicomTag.PrivateCreatorID, DicomLib.VR.LO, DicomLib.ReqType.Type1, IsPrivate = false )]
		public string PrivateCreatorID;

		[DicomElement( DicomTag.PrivateCreatorDescription, DicomLib.VR.LO, DicomLib.ReqType.Type3, IsPrivate = false )]
		public string[] PrivateCreatorDescription;

		[DicomElement( DicomTag.ModuleName, DicomLib.VR.LO, DicomLib.ReqType.Type1, IsPrivate = false )]
		public string[] ModuleName;

		/// <summary>
		/// Items and Response are Type1 and Comment is Type3, yet TryValidate checks none of them.
		/// </summary>
		[DicomElement( DicomTag.MvRecistItems, DicomLib.VR.SQ, DicomLib.ReqType.Type1, IsPrivate = true )]
		public RecistItem[] Items;

		[DicomElement( DicomTag.MvVirtuosoRecistResponse, DicomLib.VR.CS, DicomLib.ReqType.Type1, IsPrivate = true )]
		public string Response;

		[DicomElement( DicomTag.MvVirtuosoRecistComment, DicomLib.VR.LT, DicomLib.ReqType.Type3, IsPrivate = true )]
		public string Comment;

		/// <summary>
		/// Returns null when valid and returns the exception instead of throwing it, also when
		/// ModuleName is null or empty.
		/// </summary>
		public override Exception TryValidate() {
			if( !string.Equals( ( string )PrivateCreatorID, ( string )"DICOM_MULTIVOX" ) )
				return new Exception( string.Format( "PrivateCreatorID != {0}", "DICOM_MULTIVOX" ) );
			if( ModuleName == null || ModuleName.Length == 0 || !string.Equals( ( string )ModuleName[ 0 ], ( string )"RecistItemsV10Module" ) )
				return new Exception( "ModuleName[0] != 'RecistItemsV10Module'" );
			return null;
		}

		/// <summary>
		/// Overwrites all three header fields on every call, and parentIOD is not read.
		/// </summary>
		public override void SetDefaults( DicomIOD parentIOD ) {
			PrivateCreatorID = "DICOM_MULTIVOX";
			PrivateCreatorDescription = new string[] { "ALDADICOM 03.01" };
			ModuleName = new string[] { "RecistItemsV10Module"};
		}
	}
}
