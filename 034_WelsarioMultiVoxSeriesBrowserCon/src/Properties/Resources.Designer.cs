// Written for the build: the first commit holds no Resources.Designer.cs for this part; members are the ones
// SeriesControl, SeriesInfoControlHostWinForms and SeriesSortViewModel read.
namespace Welsario.MultiVox.SeriesBrowserControl.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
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
                    resourceMan = new global::System.Resources.ResourceManager("Welsario.MultiVox.SeriesBrowserControl.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static global::System.Drawing.Bitmap camera_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("camera_16", resourceCulture))); }
        }
        
        internal static global::System.Drawing.Bitmap cd_out2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("cd_out2", resourceCulture))); }
        }
        
        internal static global::System.Drawing.Bitmap dude31 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dude31", resourceCulture))); }
        }
        
        internal static global::System.Drawing.Bitmap element_into_input1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("element_into_input1", resourceCulture))); }
        }
        
        internal static global::System.Drawing.Bitmap Image_Delete {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Image_Delete", resourceCulture))); }
        }
        
        internal static global::System.Drawing.Bitmap Image_Key {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Image_Key", resourceCulture))); }
        }
        
        internal static global::System.Drawing.Bitmap Image_Warning {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Image_Warning", resourceCulture))); }
        }
        
        internal static global::System.Drawing.Bitmap presentative {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("presentative", resourceCulture))); }
        }
        
        internal static string String_Age {
            get { return ResourceManager.GetString("String_Age", resourceCulture); }
        }
        
        internal static string String_ExamDate {
            get { return ResourceManager.GetString("String_ExamDate", resourceCulture); }
        }
        
        internal static string String_History {
            get { return ResourceManager.GetString("String_History", resourceCulture); }
        }
        
        internal static string String_Modality {
            get { return ResourceManager.GetString("String_Modality", resourceCulture); }
        }
        
        internal static string String_Patient {
            get { return ResourceManager.GetString("String_Patient", resourceCulture); }
        }
        
        internal static string String_PatientID {
            get { return ResourceManager.GetString("String_PatientID", resourceCulture); }
        }
        
        internal static string String_SelectSeries {
            get { return ResourceManager.GetString("String_SelectSeries", resourceCulture); }
        }
        
        internal static string String_Sex {
            get { return ResourceManager.GetString("String_Sex", resourceCulture); }
        }
        
        internal static string String_SortBySeriesImageNumber {
            get { return ResourceManager.GetString("String_SortBySeriesImageNumber", resourceCulture); }
        }
    }
}
