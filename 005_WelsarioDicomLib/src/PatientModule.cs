namespace Welsario.Dicom.Lib {
using System;
using static Welsario.Dicom.Lib.DicomLib;

//C.7.1.1 Patient Module
[DicomModuleAttribute ("Patient", 10)]
public class PatientModule: DicomModule {
    /// <summary>
    /// 
    /// Type 2
    /// 
    /// </summary>
	[DicomElement (0x00100010, VR.PN, ReqType.Type2)]
    public string Name;

    /// <summary>
    /// 
    /// Type 2
    /// 
    /// </summary>
	[DicomElement (0x00100020, VR.LO, ReqType.Type2)]
    public string ID;

    /// <summary>
    /// 
    /// Type 2
    /// 
    /// </summary>
    [DicomElement (0x00100030, VR.DA, ReqType.Type2)]
    public DateTime? BirthDate;

    /// <summary>
    /// 
    /// Type 3
    /// 
    /// </summary>
	[DicomElement (0x00100032, VR.TM, ReqType.Type3)]
    public TimeSpan? BirthTime;

    /// <summary>
    /// 
    /// Type 2
    /// 
    /// </summary>
	[DicomElement (0x00100040, VR.CS, ReqType.Type2)]
    public string Sex;

    /// <summary>
    /// 
    /// Type 3
    /// 
    /// </summary>
	[DicomElement (0x00101000, VR.LO, ReqType.Type3)]
    public string[] OtherIDs;

    /// <summary>
    /// 
    /// Type 3
    /// 
    /// </summary>
	[DicomElement (0x00101001, VR.PN, ReqType.Type3)]
    public string[] OtherNames;

    /// <summary>
    /// 
    /// Type 3
    /// 
    /// </summary>
	[DicomElement (0x00104000, VR.LT, ReqType.Type3)]
    public string Comments;

	/// <summary>
	/// No summary is given; like the other Type 3 fields it may be left null.
	/// </summary>
	[DicomElement (0x00120062, VR.CS, ReqType.Type3)]
    public string IdentityRemoved;

#region constructors
    ///<summary>
    ///Default constructor for class PatientModule
    ///</summary>
    public PatientModule () : base (10) {
        // Defaults come from the base class, because this module does not override SetDefaults.
        SetDefaults (null);
    } //PatientModule

    public PatientModule (DicomDataSet dataset) : base (dataset, 10) {} //PatientModule
#endregion

} //PatientModule
} //Welsario.Dicom.Lib
