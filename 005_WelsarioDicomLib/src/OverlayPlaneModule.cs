/*
 * Models one DICOM overlay plane and finds the overlays stored in a data set. Overlays live in
 * repeating groups 6000, 6002 and onward, but the field attributes name only group 6000. So
 * GetOverlayPlaneModule reads the first overlay through the attribute-driven constructor and any
 * later one element by element. GetOverlayPlaneModules walks indexes 0 to 15 lazily and stops at
 * the first index that yields nothing. Its filtered overload classifies each overlay through
 * OverlayStoreType, which depends on OverlayType and on whether OverlayData is present.
 */
using System.Xml.Schema;
namespace Welsario.Dicom.Lib {
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using static Welsario.Dicom.Lib.DicomLib;

[DicomModuleAttribute ("OverlayPlane", 290)]
public class OverlayPlaneModule: DicomModule {
    [DicomElementAttribute (0x60003000, VR.OW, DicomLib.ReqType.Type1C)]
    public byte[] OverlayData;

    [DicomElementAttribute (0x60000102, VR.US, DicomLib.ReqType.Type1)]
    public int OverlayBitPosition;

    [DicomElementAttribute (0x60000100, VR.US, DicomLib.ReqType.Type1)]
    public int OverlayBitsAllocated;

    [DicomElementAttribute (0x60000050, VR.SS, DicomLib.ReqType.Type1)]
    public int[] OverlayOrigin;

    [DicomElementAttribute (0x60000040, VR.CS, DicomLib.ReqType.Type1)]
    public string OverlayType;

    [DicomElementAttribute (0x60000011, VR.US, DicomLib.ReqType.Type1)]
    public int OverlayColumns;

    [DicomElementAttribute (0x60000010, VR.US, DicomLib.ReqType.Type1)]
    public int OverlayRows;

    [DicomElementAttribute (0x60001303, VR.DS, DicomLib.ReqType.Type3)]
    public double? ROIStandardDeviation;

    [DicomElementAttribute (0x60001302, VR.DS, DicomLib.ReqType.Type3)]
    public double? ROIMean;

    [DicomElementAttribute (0x60001301, VR.IS, DicomLib.ReqType.Type3)]
    public int? ROIArea;

    [DicomElementAttribute (0x60001500, VR.LO, DicomLib.ReqType.Type3)]
    public string OverlayLabel;

    [DicomElementAttribute (0x60000045, VR.LO, DicomLib.ReqType.Type3)]
    public string OverlaySubtype;

    [DicomElementAttribute (0x60000022, VR.LO, DicomLib.ReqType.Type3)]
    public string OverlayDescription;

    [DicomElementAttribute (0x60000015, VR.IS, DicomLib.ReqType.Type1C)]
    public int? NumberOfFramesinOverlay;

    [DicomElementAttribute (0x60000051, VR.US, DicomLib.ReqType.Type3)]
    public int? ImageFrameOrigin;

	#region Enumerations
	/// <summary>
	/// One bit per value (GraphicsInPixels 1, ROI 2, GraphicsInModule 4), so values can be ORed
	/// into a filter mask.
	/// </summary>
	[Flags]
	public enum OverlayStoreTypeEnum {
		GraphicsInModule = 0x0004,
		GraphicsInPixels = 0x0001,
		ROI = 0x0002
	}
	#endregion Enumerations

	#region Properties
	/// <summary>
	/// Worked out on each read from OverlayType and OverlayData, not stored.
	/// </summary>
	public OverlayStoreTypeEnum OverlayStoreType {
		get {
			string type = OverlayType;

			// "G" with data in the module gives GraphicsInModule, "G" without data gives
			// GraphicsInPixels, and "R" gives ROI whatever the data. The == comparison is exact
			// and case-sensitive, so "g", null or any other value falls through to the throw.
			if (type == "G")
				if (OverlayData != null)
					return OverlayStoreTypeEnum.GraphicsInModule;
				else
					return OverlayStoreTypeEnum.GraphicsInPixels;
			else
				if (type == "R")
					return OverlayStoreTypeEnum.ROI;

			throw new System.IO.InvalidDataException ("Unexpected overlay type.");
		}
	}
	#endregion Properties

	#region Public methods
	/// <summary>
	/// Index 0 reads group 6000 through the attribute mapping; other indexes read group 6000 plus
	/// twice the index by hand. Any failure, including a bad cast, returns null.
	/// </summary>
	public static OverlayPlaneModule GetOverlayPlaneModule (uint overlayIndex, DicomDataSet dataset) {
		try {
			if (overlayIndex == 0) {
				OverlayPlaneModule result = new OverlayPlaneModule (dataset);

				// Valid decides whether the module read from group 6000 counts. An invalid one
				// gives null, which also ends any enumeration.
				if (result.Valid ())
					return result;

				return null;
			} else {
				OverlayPlaneModule result = new OverlayPlaneModule ();
				// Groups advance by two: index 3 becomes 6 and reads group 0x6006, and index 15
				// reads 0x601E, the last the enumerations ask for.
				overlayIndex *= 2;
				// Overlay Bit Position serves as the presence test. If it is missing, the overlay
				// is taken as absent and nothing else is read.
				DicomElement overlayBitPosition = dataset.FindItem(DicomTaggedItem.CreateTag (0x6000u + overlayIndex, 0x102));

				if (overlayBitPosition == null)
					return null;

				// Data is unboxed straight to int, so it must hold a boxed int. Any other boxed
				// type throws, and the catch returns null.
				result.OverlayBitPosition = (int) overlayBitPosition.Data;
				// The element numbers below mirror those in the field attributes. A field added
				// above also needs a line here, or later overlays leave it at its default.
				result.OverlayData = (byte[]) dataset.GetData (DicomTaggedItem.CreateTag (0x6000u + overlayIndex, 0x3000));
				// For the non-nullable int fields, a null from GetData cannot be unboxed, so it
				// throws and the whole overlay becomes null. The nullable fields simply take null.
				result.OverlayBitsAllocated = (int) dataset.GetData (DicomTaggedItem.CreateTag (0x6000u + overlayIndex, 0x100));
				result.OverlayOrigin = (int[]) dataset.GetData (DicomTaggedItem.CreateTag (0x6000u + overlayIndex, 0x50));
				result.OverlayType = (string) dataset.GetData (DicomTaggedItem.CreateTag (0x6000u + overlayIndex, 0x40));
				result.OverlayColumns = (int) dataset.GetData (DicomTaggedItem.CreateTag (0x6000u + overlayIndex, 0x11));
				result.OverlayRows = (int) dataset.GetData (DicomTaggedItem.CreateTag (0x6000u + overlayIndex, 0x10));
				result.ROIStandardDeviation = (double?) dataset.GetData (DicomTaggedItem.CreateTag (0x6000u + overlayIndex, 0x1303));
				result.ROIMean = (double?) dataset.GetData (DicomTaggedItem.CreateTag (0x6000u + overlayIndex, 0x1302));
				result.ROIArea = (int?) dataset.GetData (DicomTaggedItem.CreateTag (0x6000u + overlayIndex, 0x1301));
				result.OverlayLabel = (string) dataset.GetData (DicomTaggedItem.CreateTag (0x6000u + overlayIndex, 0x1500));
				result.OverlaySubtype = (string) dataset.GetData (DicomTaggedItem.CreateTag (0x6000u + overlayIndex, 0x45));
				result.OverlayDescription = (string) dataset.GetData (DicomTaggedItem.CreateTag (0x6000u + overlayIndex, 0x22));
				result.NumberOfFramesinOverlay = (int?) dataset.GetData (DicomTaggedItem.CreateTag (0x6000u + overlayIndex, 0x15));
				result.ImageFrameOrigin = (int?) dataset.GetData (DicomTaggedItem.CreateTag (0x6000u + overlayIndex, 0x51));

				return result;
			}
		} catch {
			return null;
		}
	} //GetOverlayPlane

	public static System.Collections.Generic.IEnumerable<OverlayPlaneModule> GetOverlayPlaneModules (DicomDataSet dataset) {
		// Stops at the first null rather than skipping it. With overlays in 6000 and 6004 but none
		// in 6002, only the first is yielded.
		for (uint overlayIndex = 0; overlayIndex < 16; overlayIndex++) {
			OverlayPlaneModule overlayPlane = GetOverlayPlaneModule (overlayIndex, dataset);

			if (overlayPlane != null)
				yield return overlayPlane;
			else
				yield break;
		}
	} //GetOverlayPlaneModules

	/// <summary>
	/// Same walk as above, but yields only overlays whose store type shares a bit with storeTypes.
	/// Each store type has its own bit, so any of them can be asked for alone or combined.
	/// </summary>
	public static System.Collections.Generic.IEnumerable<OverlayPlaneModule> GetOverlayPlaneModules (DicomDataSet dataset, OverlayStoreTypeEnum storeTypes) {
		// Runs lazily: nothing is read until the caller iterates, and each step reads the dataset
		// again.
		for (uint overlayIndex = 0; overlayIndex < 16; overlayIndex++) {
			OverlayPlaneModule overlayPlane = GetOverlayPlaneModule (overlayIndex, dataset);

			if (overlayPlane != null) {
				// Example: storeTypes ROI | GraphicsInModule is 6, so a GraphicsInPixels overlay
				// gives 1 & 6 = 0 and is skipped, yet the walk goes on. OverlayStoreType is read
				// outside the try in GetOverlayPlaneModule. An OverlayType other than G or R
				// therefore sends its InvalidDataException to the caller.
				if ((overlayPlane.OverlayStoreType & storeTypes) != 0)
					yield return overlayPlane;
			} else
				yield break;
		}
	} //GetOverlayPlaneModules
	#endregion Public methods

#region constructors
	/// <summary>
	/// Overlays after the first start from this constructor, keeping its defaults until the reads
	/// below overwrite them.
	/// </summary>
	public OverlayPlaneModule () : base (290) { SetDefaults (null); } //OverlayPlaneModule
	/// <summary>
	/// Used here only for index 0, that is group 6000.
	/// </summary>
	public OverlayPlaneModule (DicomDataSet dataset) : base (dataset, 290) {} //OverlayPlaneModule
#endregion
} //OverlayPlaneModule
} //Welsario.Dicom.Lib
