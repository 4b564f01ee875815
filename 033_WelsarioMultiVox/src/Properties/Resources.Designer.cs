//------------------------------------------------------------------------------
// Resources of Welsario.MultiVox (modes, film mode, DICOM Q/R): the entries the code reads.
//------------------------------------------------------------------------------

namespace Welsario.MultiVox.Mode2D.Properties {
    using System;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Welsario.MultiVox.Mode2D.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static System.Drawing.Bitmap Image_Film {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Image_Film", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap Image_Folder {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Image_Folder", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap Image_New {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Image_New", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap Image_Printer {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Image_Printer", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap Image_Save {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Image_Save", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap Image_SaveAs {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Image_SaveAs", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap _1322823173_stock_help_agent {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_1322823173_stock_help_agent", resourceCulture))); }
        }
        
        internal static string String_2DLiteMode {
            get { return ResourceManager.GetString("String_2DLiteMode", resourceCulture); }
        }
        
        internal static string String_2DMode {
            get { return ResourceManager.GetString("String_2DMode", resourceCulture); }
        }
        
        internal static string String_DICOMQR {
            get { return ResourceManager.GetString("String_DICOMQR", resourceCulture); }
        }
        
        internal static string String_DeleteSelectedFilm {
            get { return ResourceManager.GetString("String_DeleteSelectedFilm", resourceCulture); }
        }
        
        internal static string String_FilmIsEmpty {
            get { return ResourceManager.GetString("String_FilmIsEmpty", resourceCulture); }
        }
        
        internal static string String_FilmMode {
            get { return ResourceManager.GetString("String_FilmMode", resourceCulture); }
        }
        
        internal static string String_FlowFilm {
            get { return ResourceManager.GetString("String_FlowFilm", resourceCulture); }
        }
        
        internal static string String_Period_LastMonth {
            get { return ResourceManager.GetString("String_Period_LastMonth", resourceCulture); }
        }
        
        internal static string String_Period_LastWeek {
            get { return ResourceManager.GetString("String_Period_LastWeek", resourceCulture); }
        }
        
        internal static string String_Period_LastYear {
            get { return ResourceManager.GetString("String_Period_LastYear", resourceCulture); }
        }
        
        internal static string String_Period_Today {
            get { return ResourceManager.GetString("String_Period_Today", resourceCulture); }
        }
        
        internal static string String_Period_Yesterday {
            get { return ResourceManager.GetString("String_Period_Yesterday", resourceCulture); }
        }
        
        internal static string String_SaveFilmNew {
            get { return ResourceManager.GetString("String_SaveFilmNew", resourceCulture); }
        }
        
        internal static string String_SendingToPrinterError {
            get { return ResourceManager.GetString("String_SendingToPrinterError", resourceCulture); }
        }
        
        internal static string String_UserMustBeLogoned {
            get { return ResourceManager.GetString("String_UserMustBeLogoned", resourceCulture); }
        }
        
        internal static string String_XAMode {
            get { return ResourceManager.GetString("String_XAMode", resourceCulture); }
        }
    }
}
