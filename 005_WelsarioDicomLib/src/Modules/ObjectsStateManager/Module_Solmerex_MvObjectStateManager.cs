/*
 * Describes a private module that records object state through two sequences. One holds
 * MvBinarySegmObjectData entries. The other holds MvObjectInfo items, each giving an object's
 * name, anatomical code, visualization state and free-text visualization description. The
 * constructor writes the fixed private header through SetDefaults. TryValidate accepts the module
 * only when the creator ID and the first module name still hold those values.
 */
using System;

namespace Welsario.Dicom.Lib.Modules.ObjectsStateManager
{
	/// <summary>
	/// All four elements are Type1. VisualizationDescription uses the UT VR, which allows longer
	/// text than the LT used for Name.
	/// </summary>
	public class MvObjectInfo : DicomSequence
	{
		[DicomElement( DicomTag.MvVChannelObjectName, DicomLib.VR.LT, DicomLib.ReqType.Type1, IsPrivate = true )]
		public string Name { get; set; }

		[DicomElement( DicomTag.MvObjectAnatomical, DicomLib.VR.CS, DicomLib.ReqType.Type1, IsPrivate = true )]
		public string Anatomical { get; set; }

		[DicomElement( DicomTag.MvVChannelObjectVisualizationState, DicomLib.VR.CS, DicomLib.ReqType.Type1, IsPrivate = true )]
		public string VisualizationState { get; set; }

		[DicomElement( DicomTag.MvVChannelObjectVisualizationDescription, DicomLib.VR.UT, DicomLib.ReqType.Type1, IsPrivate = true )]
		public string VisualizationDescription { get; set; }
	}

	/// <summary>
	/// Registered with 202, the same number passed to base, whereas the other private modules in
	/// these files use 200.
	/// </summary>
	[DicomModuleAttribute( "MvObjectsStateModule", 202 )]
	public class MvObjectsStateModule : DicomModule
	{
		/// <summary>
		/// SetDefaults receives null because the header values it writes do not depend on a parent
		/// IOD.
		/// </summary>
		public MvObjectsStateModule() : base( 202 ) { this.SetDefaults( null ); }

		[DicomElement( DicomTag.PrivateCreatorID, DicomLib.VR.LO, DicomLib.ReqType.Type1, IsPrivate = false )]
		public string PrivateCreatorID;

		[DicomElement( DicomTag.PrivateCreatorDescription, DicomLib.VR.LO, DicomLib.ReqType.Type3, IsPrivate = false )]
		public string[] PrivateCreatorDescription;

		[DicomElement( DicomTag.ModuleName, DicomLib.VR.LO, DicomLib.ReqType.Type1, IsPrivate = false )]
		public string[] ModuleName;

		[DicomElement( DicomTag.MvVChannelBinarySegm, DicomLib.VR.SQ, DicomLib.ReqType.Type1, IsPrivate = true )]
		public MvBinarySegmObjectData[] BinarySegmObjects { get; set; }

		[DicomElement( DicomTag.MvVChannelMvObjectInfos, DicomLib.VR.SQ, DicomLib.ReqType.Type1, IsPrivate = true )]
		public MvObjectInfo[] ObjectInfos { get; set; }

		public override Exception TryValidate() {
			if( !string.Equals( ( string )PrivateCreatorID, ( string )"DICOM_MULTIVOX" ) )
				return new Exception( string.Format( "PrivateCreatorID != {0}", "DICOM_MULTIVOX" ) );
			// Only ModuleName[0] is compared; further entries and both sequences are not checked.
			if( ModuleName == null || ModuleName.Length == 0 || !string.Equals( ( string )ModuleName[ 0 ], ( string )"MvObjectsStateModule" ) )
				return new Exception( "ModuleName[0] != 'MvObjectsStateModule'" );
			return null;
		}

		public override void SetDefaults( DicomIOD parentIOD ) {
			PrivateCreatorID = "DICOM_MULTIVOX";
			PrivateCreatorDescription = new string[] { "ALDADICOM 03.01" };
			ModuleName = new string[] { "MvObjectsStateModule" };
		}
	}
}
