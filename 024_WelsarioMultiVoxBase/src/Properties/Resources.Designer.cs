namespace Welsario.MultiVox.Base.Properties
{
	/// <summary>
	/// Strongly typed access to Properties/Resources.resx.
	/// </summary>
	public class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		public static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new global::System.Resources.ResourceManager("Welsario.MultiVox.Base.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		public static global::System.Globalization.CultureInfo Culture { get; set; }

		public static string String_AccessToPermissionFailed
		{
			get { return ResourceManager.GetString("String_AccessToPermissionFailed", Culture); }
		}

		public static string String_Ascending
		{
			get { return ResourceManager.GetString("String_Ascending", Culture); }
		}

		public static string String_CloseImageSeries
		{
			get { return ResourceManager.GetString("String_CloseImageSeries", Culture); }
		}

		public static string String_DBAppAbsent
		{
			get { return ResourceManager.GetString("String_DBAppAbsent", Culture); }
		}

		public static string String_Database
		{
			get { return ResourceManager.GetString("String_Database", Culture); }
		}

		public static string String_Delete
		{
			get { return ResourceManager.GetString("String_Delete", Culture); }
		}

		public static string String_DeleteItem
		{
			get { return ResourceManager.GetString("String_DeleteItem", Culture); }
		}

		public static string String_Descending
		{
			get { return ResourceManager.GetString("String_Descending", Culture); }
		}

		public static string String_DisableModeLoading
		{
			get { return ResourceManager.GetString("String_DisableModeLoading", Culture); }
		}

		public static string String_EVAExpert
		{
			get { return ResourceManager.GetString("String_EVAExpert", Culture); }
		}

		public static string String_EchoTime
		{
			get { return ResourceManager.GetString("String_EchoTime", Culture); }
		}

		public static string String_Edit
		{
			get { return ResourceManager.GetString("String_Edit", Culture); }
		}

		public static string String_Exit
		{
			get { return ResourceManager.GetString("String_Exit", Culture); }
		}

		public static string String_File
		{
			get { return ResourceManager.GetString("String_File", Culture); }
		}

		public static string String_Finish
		{
			get { return ResourceManager.GetString("String_Finish", Culture); }
		}

		public static string String_FlipSeries
		{
			get { return ResourceManager.GetString("String_FlipSeries", Culture); }
		}

		public static string String_FolderIsNotEmpty
		{
			get { return ResourceManager.GetString("String_FolderIsNotEmpty", Culture); }
		}

		public static string String_ImageNumber
		{
			get { return ResourceManager.GetString("String_ImageNumber", Culture); }
		}

		public static string String_ImageTime
		{
			get { return ResourceManager.GetString("String_ImageTime", Culture); }
		}

		public static string String_InstrumentsPanel
		{
			get { return ResourceManager.GetString("String_InstrumentsPanel", Culture); }
		}

		public static string String_IntensityConversion
		{
			get { return ResourceManager.GetString("String_IntensityConversion", Culture); }
		}

		public static string String_IsPresentative
		{
			get { return ResourceManager.GetString("String_IsPresentative", Culture); }
		}

		public static string String_Loading
		{
			get { return ResourceManager.GetString("String_Loading", Culture); }
		}

		public static string String_LocalDBInitializationFailed
		{
			get { return ResourceManager.GetString("String_LocalDBInitializationFailed", Culture); }
		}

		public static string String_LocalStorage
		{
			get { return ResourceManager.GetString("String_LocalStorage", Culture); }
		}

		public static string String_Marks
		{
			get { return ResourceManager.GetString("String_Marks", Culture); }
		}

		public static string String_Mode
		{
			get { return ResourceManager.GetString("String_Mode", Culture); }
		}

		public static string String_ModeAddingError
		{
			get { return ResourceManager.GetString("String_ModeAddingError", Culture); }
		}

		public static string String_ModeInitializingError
		{
			get { return ResourceManager.GetString("String_ModeInitializingError", Culture); }
		}

		public static string String_NameCantBeEmpty
		{
			get { return ResourceManager.GetString("String_NameCantBeEmpty", Culture); }
		}

		public static string String_NoModules
		{
			get { return ResourceManager.GetString("String_NoModules", Culture); }
		}

		public static string String_Parameters
		{
			get { return ResourceManager.GetString("String_Parameters", Culture); }
		}

		public static string String_PermissionNoSeriesToStore
		{
			get { return ResourceManager.GetString("String_PermissionNoSeriesToStore", Culture); }
		}

		public static string String_PresetName
		{
			get { return ResourceManager.GetString("String_PresetName", Culture); }
		}

		public static string String_Presets
		{
			get { return ResourceManager.GetString("String_Presets", Culture); }
		}

		public static string String_PutToLocalStorage
		{
			get { return ResourceManager.GetString("String_PutToLocalStorage", Culture); }
		}

		public static string String_RemoveScoutReferenceImageMark
		{
			get { return ResourceManager.GetString("String_RemoveScoutReferenceImageMark", Culture); }
		}

		public static string String_Rename
		{
			get { return ResourceManager.GetString("String_Rename", Culture); }
		}

		public static string String_Save
		{
			get { return ResourceManager.GetString("String_Save", Culture); }
		}

		public static string String_SaveAs
		{
			get { return ResourceManager.GetString("String_SaveAs", Culture); }
		}

		public static string String_SaveLikeNewSeries
		{
			get { return ResourceManager.GetString("String_SaveLikeNewSeries", Culture); }
		}

		public static string String_SearchingModules
		{
			get { return ResourceManager.GetString("String_SearchingModules", Culture); }
		}

		public static string String_SlicePosition
		{
			get { return ResourceManager.GetString("String_SlicePosition", Culture); }
		}

		public static string String_SortFrames
		{
			get { return ResourceManager.GetString("String_SortFrames", Culture); }
		}

		public static string String_StoragePathMessage
		{
			get { return ResourceManager.GetString("String_StoragePathMessage", Culture); }
		}

		public static string String_TCPPortCheckFailed
		{
			get { return ResourceManager.GetString("String_TCPPortCheckFailed", Culture); }
		}

		public static string String_Tools
		{
			get { return ResourceManager.GetString("String_Tools", Culture); }
		}

		public static string String_UpdateInDB
		{
			get { return ResourceManager.GetString("String_UpdateInDB", Culture); }
		}

		public static string String_View
		{
			get { return ResourceManager.GetString("String_View", Culture); }
		}

		public static global::System.Drawing.Bitmap clock
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("clock", Culture); }
		}

		public static global::System.Drawing.Bitmap close
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("close", Culture); }
		}

		public static global::System.Drawing.Bitmap minimize
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("minimize", Culture); }
		}

		public static global::System.Drawing.Bitmap refresh
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("refresh", Culture); }
		}
	}
}
