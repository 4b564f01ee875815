namespace Welsario.Dicom.Lib {
//C.7.9.2 Palette Color Lookup Table Module
[DicomModuleAttribute ("PaletteColorLookupTable", 1000)]

public class PaletteColorLookupTableModule: DicomModule {
#region constructors
    /// <summary>
    /// The 1000 matches the attribute order value; this module declares no elements of its own.
    /// </summary>
    public PaletteColorLookupTableModule () : base (1000) {
        SetDefaults (null);
	} //PaletteColorLookupTableModule

    public PaletteColorLookupTableModule (DicomDataSet dataset) : base (dataset, 1000) {}
		//PaletteColorLookupTableModule
#endregion
} //PaletteColorLookupTableModule
} //Welsario.Dicom.Lib
