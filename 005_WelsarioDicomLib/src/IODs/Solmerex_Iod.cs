/*
 * Declares seven private information object definitions. Each is a DicomIOD subclass whose
 * DicomIOD attribute gives its name, description and SOP class UID. Every class pairs mandatory
 * Patient and Study modules with a series module and one private payload module, and each property
 * carries a DicomIODElement attribute whose first argument names the element. All classes follow
 * one constructor pattern. The parameterless constructor chains to the bool one, which sets
 * SOPCommon.SOPClassUID for a newly built object, while the DicomDataSet constructor passes the
 * data set to the base class and sets nothing itself.
 */
using Welsario.Dicom.Lib.Modules;
using ObjectsStateManager = Welsario.Dicom.Lib.Modules.ObjectsStateManager;
using ObjectContours = Welsario.Dicom.Lib.Modules.ObjectContours;
using Recist = Welsario.Dicom.Lib.Modules.Recist;

namespace Welsario.Dicom.Lib.IODs
{
	/// <summary>
	/// The UID in this attribute and the one assigned in the bool constructor are separate
	/// literals, and both must be kept equal when either changes.
	/// </summary>
	[DicomIOD( "MvObjectsStateIOD", "State of binary objects in EVA objects manager", "1.2.643.18619941.10.3" )]
	public class MvObjectsStateIOD : DicomIOD
	{
		/// <summary>
		/// Chains to the bool constructor with true, so a default-built instance gets its SOP class
		/// UID set too.
		/// </summary>
		public MvObjectsStateIOD()
			: this( true )
		{
		}

		public MvObjectsStateIOD( bool requredOnly )
			: base()
		{
			// Runs after base(), so this value replaces any SOP class UID that the base
			// constructor set.
			SOPCommon.SOPClassUID = "1.2.643.18619941.10.3";
		}

		/// <summary>
		/// Assigns no SOP class UID itself; any value comes from what base(dataset) does with the
		/// data set.
		/// </summary>
		public MvObjectsStateIOD( DicomDataSet dataset )
			: base( dataset )
		{
		}

		/// <summary>
		/// M marks the module as mandatory for this IOD. The string is the element name, which need
		/// not match the property name.
		/// </summary>
		[DicomIODElement( "Patient", DicomIODElementAttribute.ReqTypeEnum.M )]
		public PatientModule Patient { get; set; }

		[DicomIODElement( "Study", DicomIODElementAttribute.ReqTypeEnum.M )]
		public StudyModule Study { get; set; }

		[DicomIODElement( "SeriesReference", DicomIODElementAttribute.ReqTypeEnum.M )]
		public MvSeriesReferenceModule SeriesReference { get; set; }

		/// <summary>
		/// ObjectsStateManager here is the namespace alias declared at the top of the file, not a
		/// type.
		/// </summary>
		[DicomIODElement( "MvObjectsStateModule", DicomIODElementAttribute.ReqTypeEnum.M )]
		public ObjectsStateManager.MvObjectsStateModule MvObjectsStateModule { get; set; }
	}

	[DicomIOD( "MvMriCardioFunctionIOD", "State of MRI LV Function", "1.2.643.18619941.10.4" )]
	public class MvMriCardioFunctionIOD : DicomIOD
	{
		public MvMriCardioFunctionIOD()
			: this( true )
		{
		}

		public MvMriCardioFunctionIOD( bool requredOnly )
			: base()
		{
			SOPCommon.SOPClassUID = "1.2.643.18619941.10.4";
		}

		public MvMriCardioFunctionIOD( DicomDataSet dataset )
			: base( dataset )
		{
		}

		//Required module attributes
		[DicomIODElement( "Patient", DicomIODElementAttribute.ReqTypeEnum.M )]
		public PatientModule Patient { get; set; }

		[DicomIODElement( "Study", DicomIODElementAttribute.ReqTypeEnum.M )]
		public StudyModule Study { get; set; }

		/// <summary>
		/// The element name MvMriCardioContours differs from both the property name and the type
		/// name, and this IOD lists it before SeriesReference, unlike the other classes here.
		/// </summary>
		[DicomIODElement( "MvMriCardioContours", DicomIODElementAttribute.ReqTypeEnum.M )]
		public MvMriCardioContoursModule MvMriCardioContoursModule { get; set; }

		[DicomIODElement( "SeriesReference", DicomIODElementAttribute.ReqTypeEnum.M )]
		public MvSeriesReferenceModule SeriesReference { get; set; }
	}

	[DicomIOD( "MvLungNodule3DMeasurementIOD", "description", "1.2.643.18619941.10.1" )]
	public class MvLungNodule3DMeasurementIOD : DicomIOD
	{
		public MvLungNodule3DMeasurementIOD()
			: this( true )
		{
		}

		public MvLungNodule3DMeasurementIOD( bool requredOnly )
			: base()
		{
			SOPCommon.SOPClassUID = "1.2.643.18619941.10.1";
		}

		public MvLungNodule3DMeasurementIOD( DicomDataSet dataset )
			: base( dataset )
		{
		}

		//Required module attributes
		[DicomIODElement( "Patient", DicomIODElementAttribute.ReqTypeEnum.M )]
		public PatientModule Patient { get; set; }

		[DicomIODElement( "Study", DicomIODElementAttribute.ReqTypeEnum.M )]
		public StudyModule Study { get; set; }

		[DicomIODElement( "SeriesReference", DicomIODElementAttribute.ReqTypeEnum.M )]
		public MvSeriesReferenceModule SeriesReference { get; set; }

		[DicomIODElement( "LungNodulesMeasurement", DicomIODElementAttribute.ReqTypeEnum.M )]
		public MvLungNodulesMeasurementModule LungNodulesMeasurement { get; set; }
	}

	[DicomIOD( "MvColoCTMeasurementIOD", "description", "1.2.643.18619941.10.2" )]
	public class MvColoCTMeasurementIOD : DicomIOD
	{
		public MvColoCTMeasurementIOD()
			: this( true )
		{
		}

		public MvColoCTMeasurementIOD( bool requredOnly )
			: base()
		{
			SOPCommon.SOPClassUID = "1.2.643.18619941.10.2";
		}

		public MvColoCTMeasurementIOD( DicomDataSet dataset )
			: base( dataset )
		{
		}

		//Required module attributes
		[DicomIODElement( "Patient", DicomIODElementAttribute.ReqTypeEnum.M )]
		public PatientModule Patient { get; set; }

		[DicomIODElement( "Study", DicomIODElementAttribute.ReqTypeEnum.M )]
		public StudyModule Study { get; set; }

		[DicomIODElement( "SeriesReference", DicomIODElementAttribute.ReqTypeEnum.M )]
		public MvSeriesReferenceModule SeriesReference { get; set; }

		/// <summary>
		/// The property name ColoCTMeasurementModule drops the Mv prefix that both the element name
		/// and the type keep.
		/// </summary>
		[DicomIODElement( "MvColoCTMeasurement", DicomIODElementAttribute.ReqTypeEnum.M )]
		public MvColoCTMeasurementModule ColoCTMeasurementModule { get; set; }
	}

	[DicomIOD( "MvObjectsContoursIOD", "State of 2D contours", "1.2.643.18619941.10.5" )]
	public class MvObjectsContoursIOD : DicomIOD
	{
		public MvObjectsContoursIOD()
			: this( true )
		{
		}

		public MvObjectsContoursIOD( bool requredOnly )
			: base()
		{
			SOPCommon.SOPClassUID = "1.2.643.18619941.10.5";
		}

		public MvObjectsContoursIOD( DicomDataSet dataset )
			: base( dataset )
		{
		}

		//Required module attributes
		[DicomIODElement( "Patient", DicomIODElementAttribute.ReqTypeEnum.M )]
		public PatientModule Patient { get; set; }

		[DicomIODElement( "Study", DicomIODElementAttribute.ReqTypeEnum.M )]
		public StudyModule Study { get; set; }

		[DicomIODElement( "SeriesReference", DicomIODElementAttribute.ReqTypeEnum.M )]
		public MvSeriesReferenceModule SeriesReference { get; set; }

		/// <summary>
		/// The payload type is reached through the ObjectContours namespace alias at the top of the
		/// file.
		/// </summary>
		[DicomIODElement( "ObjectContoursModule", DicomIODElementAttribute.ReqTypeEnum.M )]
		public ObjectContours.ObjectContoursModule ObjectContoursModule { get; set; }
	}

	[DicomIOD( "MvRecistV10Iod", "State of RECIST Items", "1.2.643.18619941.10.6" )]
	public class MvRecistV10Iod : DicomIOD
	{
		public MvRecistV10Iod()
			: this( true )
		{
		}

		public MvRecistV10Iod( bool requredOnly )
			: base()
		{
			SOPCommon.SOPClassUID = "1.2.643.18619941.10.6";
		}

		public MvRecistV10Iod( DicomDataSet dataset )
			: base( dataset )
		{
		}

		//Required module attributes
		[DicomIODElement( "Patient", DicomIODElementAttribute.ReqTypeEnum.M )]
		public PatientModule Patient { get; set; }

		[DicomIODElement( "Study", DicomIODElementAttribute.ReqTypeEnum.M )]
		public StudyModule Study { get; set; }

		/// <summary>
		/// Carries the general SeriesModule type under the SeriesReference element name, where the
		/// other classes here carry MvSeriesReferenceModule.
		/// </summary>
		[DicomIODElement( "SeriesReference", DicomIODElementAttribute.ReqTypeEnum.M )]
		public SeriesModule SeriesModule { get; set; }

		[DicomIODElement( "RecistItemsV10Module", DicomIODElementAttribute.ReqTypeEnum.M )]
		public Recist.RecistItemsV10Module RecistItemsModule { get; set; }
	}

	/// <summary>
	/// Unlike the other classes here, this name has no IOD suffix and equals the
	/// MvNavCalibrationMarkers modules namespace. Inside this namespace the bare name resolves to
	/// this class, so the payload type below is written with its Modules prefix.
	/// </summary>
	[DicomIOD("MvNavCalibrationMarkers", "Markers for calibration", "1.2.643.18619941.10.7")]
	public class MvNavCalibrationMarkers : DicomIOD
	{
		public MvNavCalibrationMarkers()
			: this( true )
		{
		}

		public MvNavCalibrationMarkers( bool requredOnly )
			: base()
		{
			SOPCommon.SOPClassUID = "1.2.643.18619941.10.7";
		}

		public MvNavCalibrationMarkers( DicomDataSet dataset )
			: base( dataset )
		{
		}

		//Required module attributes
		[DicomIODElement( "Patient", DicomIODElementAttribute.ReqTypeEnum.M )]
		public PatientModule Patient { get; set; }

		[DicomIODElement( "Study", DicomIODElementAttribute.ReqTypeEnum.M )]
		public StudyModule Study { get; set; }

		[DicomIODElement( "SeriesReference", DicomIODElementAttribute.ReqTypeEnum.M )]
		public MvSeriesReferenceModule SeriesReference { get; set; }

		[DicomIODElement( "MvNavCalibrationMarkersModule", DicomIODElementAttribute.ReqTypeEnum.M )]
		public Modules.MvNavCalibrationMarkers.MvNavCalibrationMarkersModule MvNavCalibrationMarkersModule { get; set; }
	}
}
