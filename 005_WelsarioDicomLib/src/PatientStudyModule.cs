using System.Xml.Schema;
namespace Welsario.Dicom.Lib {
using Welsario.Framework;

//C.7.2.3 Patient Study Module
[DicomModuleAttribute ("PatientStudy", 40)]
public class PatientStudyModule : DicomModule {
#region constructors
	///<summary>
	///Default constructor for class PatientStudyModule
	///</summary>
	public PatientStudyModule() : base(40) {
        // No elements are declared, so only the base defaults apply, with no parent IOD.
        SetDefaults (null);
	} //PatientStudyModule

	/// <summary>
	/// The 40 must match the attribute order value above.
	/// </summary>
	public PatientStudyModule (DicomDataSet dataset) : base (dataset, 40) {}
		//PatientStudyModule
#endregion

} //PatientStudyModule
} //Welsario.Dicom.Lib
