using System;
using System.Linq;
using System.Xml;
using System.Reflection;

namespace Welsario.Imaging
{
	/// <summary>
	/// Class for keeping description of database extension for ImageSeries
	/// </summary>
	public class DBStoreDescription
	{
		private StoreType storeType = StoreType.NONE;
		/// <summary>
		/// Store type
		/// </summary>
		public StoreType StoreType
		{
			get { return storeType; }
			set { storeType = value; }
		}

		private Type moduleType;
		/// <summary>
		/// Module type (if store type is module)
		/// </summary>
		public Type ModuleType
		{
			get { return moduleType; }
			set { moduleType = value; }
		}

		private Guid dbFileGuid;
		/// <summary>
		/// File ID in database
		/// </summary>
		public Guid DbFileGuid
		{
			get { return dbFileGuid; }
			set { dbFileGuid = value; }
		}

		private string fileName;
		/// <summary>
		/// File name (if store type is file)
		/// </summary>
		public string FileName
		{
			get { return fileName; }
			set { fileName = value; }
		}

		private bool isTemporary;
		/// <summary>
		/// Store temporary or not
		/// </summary>
		public bool IsTemporary
		{
			get { return isTemporary; }
			set { isTemporary = value; }
		}

		private Guid boxGuid;
		/// <summary>
		/// BOX id (if store type is ABB)
		/// </summary>
		public Guid BoxGuid
		{
			get { return boxGuid; }
			set { boxGuid = value; }
		}

		private int frameIndex;
		/// <summary>
		/// Frame index in module (used if store type is Module)
		/// </summary>
		public int FrameIndex
		{
			get { return frameIndex; }
			set { frameIndex = value; }
		}

		/// <summary>
		/// Clears datastore description (called first when script is loaded)
		/// </summary>
		public void Clear()
		{
			boxGuid = Guid.Empty;
			fileName = null;
			frameIndex = 0;
			isTemporary = false;
			storeType = StoreType.NONE;
			moduleType = null;
			dbFileGuid = Guid.Empty;
		}

		/// <summary>
		/// Set from another datastore
		/// </summary>
		/// <param name="src">Source datastore</param>
		public void SetFrom(DBStoreDescription src)
		{
			// Copies every field, so this description becomes equal to src. src must not be null.
			boxGuid = src.BoxGuid;
			dbFileGuid = src.DbFileGuid;
			fileName = src.fileName;
			frameIndex = src.frameIndex;
			isTemporary = src.isTemporary;
			moduleType = src.moduleType;
			storeType = src.storeType;
		}

		/// <summary>
		/// Load from xml element
		/// </summary>
		/// <param name="element">Xml element</param>
		public void FromElement(XmlElement element)
		{
			// Reset first so fields this element does not carry fall back to their defaults
			// instead of keeping values from an earlier load.
			Clear();
			// The element name alone selects the store type, and any other name throws. A missing
			// or malformed Guid attribute makes the Guid constructor throw, and a missing
			// FrameIndex makes Int32.Parse throw.
			switch (element.Name)
			{
				case "ABBDataSource":
					storeType = StoreType.ABB;
					boxGuid = new Guid(element.GetAttribute("BoxGuid"));
					dbFileGuid = new Guid(element.GetAttribute("FileGuid"));
					break;
				case "ModuleDataSource":
					storeType = StoreType.Module;
					dbFileGuid = new Guid(element.GetAttribute("FileGuid"));
					frameIndex = Int32.Parse(element.GetAttribute("FrameIndex"));
					string module = element.GetAttribute("ModuleAssemblyName");
					string typeName = element.GetAttribute("ModuleTypeName");
					// The assembly is loaded by the simple name written on save. GetType returns
					// null rather than throwing when the type name is not found, which leaves
					// ModuleType null.
					Assembly mb = Assembly.Load(module);
					moduleType = mb.GetType(typeName);
					break;
				case "DBFileDataSource":
					storeType = StoreType.DataBaseFile;
					dbFileGuid = new Guid(element.GetAttribute("FileGuid"));
					break;
				case "EmptyImageBufferSource":
					storeType = StoreType.EmptyImageBuffer;
					break;
				default:
					throw new Exception("Unknown store type DBStoreDescription");
			}
		}

		/// <summary>
		/// Convert to xml-element
		/// </summary>
		/// <param name="document">Xml-document for storing element</param>
		/// <returns>Xml-element for saving in xml-document</returns>
		public XmlElement GetStoreXMLElement(XmlDocument document)
		{
			// Stays null for StoreType.NONE, because no branch below matches it.
			XmlElement result = null;

			// FileName and IsTemporary are never written, so after a save and load they come back
			// as null and false.
			if (storeType == StoreType.ABB)
			{
				result = document.CreateElement("ABBDataSource");
				// FromElement never reads this attribute back.
				result.SetAttribute("StoreType", "GZIP");
				result.SetAttribute("BoxGuid", BoxGuid.ToString());
				result.SetAttribute("FileGuid", DbFileGuid.ToString());
			}

			if (storeType == StoreType.Module)
			{
				result = document.CreateElement("ModuleDataSource");
				result.SetAttribute("FileGuid", DbFileGuid.ToString());
				result.SetAttribute("FrameIndex", FrameIndex.ToString());
				// ModuleType must be set for a Module store, or this line throws
				// NullReferenceException.
				result.SetAttribute("ModuleAssemblyName", ModuleType.Assembly.GetName().Name);
				result.SetAttribute("ModuleTypeName", ModuleType.FullName);	
			}

			if (storeType == StoreType.DataBaseFile)
			{
				result = document.CreateElement("DBFileDataSource");
				result.SetAttribute("FileGuid", DbFileGuid.ToString());
			}

			if (storeType == StoreType.EmptyImageBuffer)
			{
				result = document.CreateElement("EmptyImageBufferSource");
			}

			return result;
		}
	}
}
