namespace Welsario.Dicom.Lib
{
	/// <summary>
	/// Categories of DICOM errors. Callers may branch on the value, so keep the existing members in
	/// order.
	/// </summary>
	public enum DicomExceptionType {
		General,								// general Dicom exception
		NotImplemented, 					// the DICOM functionality is not implemented
		InvalidTransferSyntax, 			// requested functionality while the current transfer syntax is invalid
		InvalidFile, 						// file does not exists or the syntax is not DICOM
		InvalidVR, 							// attribute VR value is not recondized
		InvalidLen, 						// the length of an attribute is not matching or its undefined value is not meant to be
		UndefinedLen, 						// the length of an attribute is undefined as not meant to be
		InvalidData, 						// the data is not recognized
		UnexpectedElem, 					// the parsed element or item was not as expected
		BadCallSequence, 					// calling functions and methods not in expected order - initializing problem
		NoImageData, 						// trying to send image DICOM file with bad PixelData
		Papyrus, 							// Papyrus exception
		NotImplementedSOPClass,		// the SOP Class has not benn implemented
		NotImplementedModule,			// the Module does not exist
		/// <summary>
		/// This signals that scanning should stop at pixel data, not a data error.
		/// </summary>
		StopOnPixelDataTag,			// StopScanerExceptions. When appears should tell to system to ignore some parts of DICOM
		NotEvenDataLength,			// element length is not even - valid DICOM tag
		ItemTagExpected,				// '(FFFE, E000)' tag expected (Item Tag)
		ImagePixelModuleRequared,	// 'DataHasImagePixel()': the DICOM file does not have valid key attribs for images
		RequaredTagAbsent,			// requared tag is absent
		DicomDirNotAllowed,	// DicomDir is disallowed in this context
	}
}
