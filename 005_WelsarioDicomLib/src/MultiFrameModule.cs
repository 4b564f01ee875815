/*
 * Holds the multi-frame attributes: the frame count, which is Type 1 and so a plain int, and the
 * optional frame increment pointers, each an AT tag kept as a uint.
 */
using Welsario.Framework;
using System.Resources;
using System.Xml.Schema;
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib {
[DicomModuleAttribute ("MultiFrame", 140)]
public class MultiFrameModule: DicomModule {
	[DicomElement(0x00280009, VR.AT, ReqType.Type3)]
    public uint[] FrameIncrementPointer;

	[DicomElement(0x00280008, VR.IS, ReqType.Type1)]
    public int NumberOfFrames;

#region constructors
    public MultiFrameModule () : base (140) { SetDefaults (null); } //MultiFrameModule
    public MultiFrameModule (DicomDataSet dataset) : base (dataset, 140) {} //MultiFrameModule
#endregion

} //MultiFrameModule
} //Welsario.Dicom.Lib
