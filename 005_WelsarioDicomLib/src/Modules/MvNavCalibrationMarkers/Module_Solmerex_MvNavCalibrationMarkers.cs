/*
 * Describes a private module that stores a list of calibration markers, plus a coordinate UID for
 * the whole set. Each marker has a UID, a 3D position and an optional reference to a snapshot
 * series. The constructor calls SetDefaults to write the private creator ID, description and
 * module name. TryValidate later checks the creator ID and the first module name against those
 * same literals.
 */
using System;
using Welsario.Dicom.Lib.Modules.Common;

namespace Welsario.Dicom.Lib.Modules.MvNavCalibrationMarkers
{
	public class MarkerItem : DicomSequence
	{
		[DicomElement( DicomTag.MarkerUID, DicomLib.VR.UI, DicomLib.ReqType.Type1, IsPrivate = true )]
		public string UID { get; set; }

		[DicomElement( DicomTag.MarkerPosition, DicomLib.VR.SQ, DicomLib.ReqType.Type1, IsPrivate = true )]
		public Point3D Position { get; set; }

		/// <summary>
		/// Type3, so a marker may carry no snapshot reference.
		/// </summary>
		[DicomElement(DicomTag.MarkerSnapshotSeries, DicomLib.VR.SQ, DicomLib.ReqType.Type3, IsPrivate = true)]
		public ReferencedSeriesSequence MarkerSnapshot;
	}

	[DicomModuleAttribute( "MvNavCalibrationMarkersModule", 200 )]
	public class MvNavCalibrationMarkersModule : DicomModule
	{
		public MvNavCalibrationMarkersModule()
			: base( 200 )
		{
			this.SetDefaults( null );
		}

		/// <summary>
		/// The header elements are marked IsPrivate = false, while the payload elements below are
		/// private.
		/// </summary>
		[DicomElement( DicomTag.PrivateCreatorID, DicomLib.VR.LO, DicomLib.ReqType.Type1, IsPrivate = false )]
		public string PrivateCreatorID;

		[DicomElement( DicomTag.PrivateCreatorDescription, DicomLib.VR.LO, DicomLib.ReqType.Type3, IsPrivate = false )]
		public string[] PrivateCreatorDescription;

		[DicomElement( DicomTag.ModuleName, DicomLib.VR.LO, DicomLib.ReqType.Type1, IsPrivate = false )]
		public string[] ModuleName;

		[DicomElement( DicomTag.MvVirtuosoMarkerItems, DicomLib.VR.SQ, DicomLib.ReqType.Type1, IsPrivate = true )]
		public MarkerItem[] Items;

		[DicomElement(DicomTag.CoordUID, DicomLib.VR.UI, DicomLib.ReqType.Type1, IsPrivate = true)]
		public string CoordUID { get; set; }

		public override Exception TryValidate() {
			// string.Equals on two strings is ordinal and case-sensitive, so a creator ID that
			// differs only in case fails.
			if( !string.Equals( ( string )PrivateCreatorID, ( string )"DICOM_MULTIVOX" ) )
				return new Exception( string.Format( "PrivateCreatorID != {0}", "DICOM_MULTIVOX" ) );
			// Only the first ModuleName entry is checked; Items and CoordUID are not examined.
			if( ModuleName == null || ModuleName.Length == 0 || !string.Equals( ( string )ModuleName[ 0 ], ( string )"MvNavCalibrationMarkersModule" ) )
				return new Exception( "ModuleName[0] != 'MvNavCalibrationMarkersModule'" );
			return null;
		}

		public override void SetDefaults( DicomIOD parentIOD ) {
			PrivateCreatorID = "DICOM_MULTIVOX";
			PrivateCreatorDescription = new[] { "ALDADICOM 03.01" };
			ModuleName = new[] { "MvNavCalibrationMarkersModule" };
		}
	}
}
