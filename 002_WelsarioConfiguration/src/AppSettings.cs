/*
 * Stores typed settings in an XML document whose root is a Configuration element, with nested Item
 * elements that carry a Name attribute and hold a scalar in a Value attribute or array elements as
 * unnamed child Items. Documents are cached per full file path in a static table, so every
 * instance opened on the same cached file shares one document and its Modified flag; that includes
 * the sub-path views built by the parent/path constructor. Path limits reads and removals to a
 * subtree through m_XPath, and SetValue resolves its path under m_Path too. Values pass through
 * ToString and FromString. GetValues and SetValues hand object binding to AppSettingsAttribute.
 */
using System;
using System.IO;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using System.Collections;

namespace Welsario.Configuration
{
	public class AppSettings
	{
		/// <summary>
		/// Target file; its FullName is the key under which the loaded document is cached in
		/// m_OpenDocs.
		/// </summary>
		private FileInfo m_FileInfo;
		/// <summary>
		/// May be the same document instance held by other AppSettings objects for the same file,
		/// so changes made through one are seen by all.
		/// </summary>
		private AppSettingsDoc m_Doc;
		/// <summary>
		/// Set when the file exists but reading it raised an IO or access error; it keeps the
		/// fallback document out of the cache and blocks Save.
		/// </summary>
		private bool m_ReadFailed;
		
		[DllImport("user32.dll", ExactSpelling=true, CharSet=CharSet.Auto)]
		private static extern bool ShowWindow(IntPtr hWnd, int cmdShow);

		/// <summary>
		/// Slash-separated subtree prefix, for example "Main/Window"; empty means the whole
		/// Configuration element.
		/// </summary>
		private string m_Path = "";
		private string m_XPath = "Configuration";

		#region Ctor

		/// <summary>
		/// Uses the entry assembly's location plus ".cfgx", so C:\App\app.exe reads
		/// C:\App\app.exe.cfgx.
		/// </summary>
		public AppSettings()
		{
			Assembly asm = Assembly.GetEntryAssembly();
			m_FileInfo = new FileInfo(asm.Location + ".cfgx");
			Load();
		}

		public AppSettings(Assembly assembly)
		{
			m_FileInfo = new FileInfo(assembly.Location + ".cfgx");
			Load();
		}

		public AppSettings(string filePath)
		{
			m_FileInfo = new FileInfo(filePath);
			Load();
		}
		
		/// <summary>
		/// Places the file under the chosen special folder in a subfolder named appFolderName,
		/// using the entry assembly's file name plus ".cfgx"; if the folder cannot be created, the
		/// file beside the assembly is used instead.
		/// </summary>
		public AppSettings(Environment.SpecialFolder folder, string appFolderName)
		{
			Assembly asm = Assembly.GetEntryAssembly();
			string file = System.IO.Path.GetFileName(asm.Location) + ".cfgx";
			string folderpath = Environment.GetFolderPath(folder) + "\\" + appFolderName;
			try
			{
				if (!Directory.Exists(folderpath)) Directory.CreateDirectory(folderpath);
				m_FileInfo = new FileInfo(folderpath + "\\" + file);
			}
			catch
			{	// Backup file location in application folder
				m_FileInfo = new FileInfo(asm.Location + ".cfgx");
			}
			Load();
		}

		public AppSettings(FileInfo file)
		{
			m_FileInfo = file;
			Load();
		}

		/// <summary>
		/// Builds a child view on the same file with the parent's path extended, so parent Path "A"
		/// and path "B" give "A/B"; when the parent's document is cached, Load returns that same
		/// document and edits through the child mark it modified.
		/// </summary>
		public AppSettings(AppSettings parent, string path)
		{
			m_FileInfo = new FileInfo(parent.FilePath);
			string sub = parent.Path;
			if (sub.Length > 0) sub += "/";
			sub += path;
			Path = sub;
			Load();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Each access constructs a new instance, but its Load returns the cached document once the
		/// default file has been loaded.
		/// </summary>
		public static AppSettings Root
		{
			get { return new AppSettings(); }
		}

		public string FilePath
		{
			get	{ return m_FileInfo.FullName; }
		}

		public string Path
		{
			get
			{
				return m_Path;
			}
			// Assigns m_Path first, then restarts m_XPath from the root and appends one Item
			// predicate per segment; SplitPath throws ArgumentException on a malformed segment.
			set
			{
				m_Path = value;
				m_XPath = "Configuration";
				foreach (string path in SplitPath(value))
					m_XPath += string.Format("/Item[@Name='{0}']", path);
			}
		}

		public bool Modified
		{
			get { return m_Doc.Modified; }
		}

		private void SetModified(bool modified)
		{
			m_Doc.Modified = modified;
		}

		#endregion
		
		/// <summary>
		/// Once a path is cached here, later Load calls for that path return the same document
		/// without rereading the file.
		/// </summary>
		private static Hashtable m_OpenDocs = new Hashtable();

		public void Load()
		{
			m_ReadFailed = false;
			// A cache hit returns before the try block, so the finally does not run and the shared
			// Modified flag is kept: unsaved changes made through another instance stay pending.
			if (m_OpenDocs.Contains(this.FilePath))
			{
				m_Doc = (AppSettingsDoc)m_OpenDocs[this.FilePath];
				return;
			}

			m_Doc = new AppSettingsDoc();

			try
			{
				using (FileStream file = m_FileInfo.OpenRead())
				{
					m_Doc.Load(file);
					// A readable XML file with a different root element is handled like a parse
					// failure and replaced by an empty Configuration document.
					if (m_Doc.DocumentElement.Name != "Configuration")
						throw new XmlException();
				}
			}
			catch (Exception ex)
			{
				// Any read or parse failure leaves an empty Configuration document; a bad file
				// is overwritten on the next Save, but an existing file that could not be read is kept.
				m_ReadFailed = File.Exists(m_FileInfo.FullName) && (ex is IOException || ex is UnauthorizedAccessException);
				m_Doc.LoadXml("<Configuration>\r\n</Configuration>");
			}
			finally
			{
				// Runs after both success and fallback, so a failed parse is cached; a failed read is not.
				if (!m_ReadFailed) m_OpenDocs.Add(FilePath, m_Doc);
				// A freshly loaded or fallback document starts unmodified, so an empty fallback is
				// not written until a value is set or removed.
				SetModified(false);
			}
		}

		public void Save()
		{
			// Nothing is written unless something changed since the last load or save, or if the
			// existing file could not be read.
			if (m_Doc.Modified && !m_ReadFailed)
			{
				// FileInfo.Create creates or truncates the file, so the whole document replaces
				// the previous contents.
				using (FileStream file = m_FileInfo.Create())
					m_Doc.Save(file);
				SetModified(false);
			}
		}

		// Paths looks like Item1/Item2/Item3

		static Regex m_PathItemRegex = new Regex(@"^[\w.]+$");
		
		/// <summary>
		/// An empty path yields no segments and so addresses the current subtree itself; "A/B.c"
		/// gives ["A","B.c"], while "A/" or "A//B" throws because an empty segment fails the regex.
		/// </summary>
		private static string[] SplitPath(string path)
		{
			if (path.Length == 0)
				return new string[] {};

			string[] items = path.Split('/');
			foreach (string item in items)
				if (!m_PathItemRegex.IsMatch(item))
					throw new ArgumentException("The path should be alphanumeric words split by '/'");
			return items;
		}

		// Returns the node names

		public string[] GetNames(string path)
		{
			// Every element child of the addressed node is selected; children without a Name
			// attribute, such as array elements written by SetValue, leave null entries in the
			// result.
			string xpath = m_XPath;
			foreach (string part in SplitPath(path))
				xpath += string.Format("/Item[@Name='{0}']", part);
			xpath += "/*";
			XmlNodeList nodes = m_Doc.SelectNodes(xpath);
			string[] names = new string[nodes.Count];
			for (int i = 0; i < nodes.Count; i++)
			{
				XmlAttribute attr = nodes[i].Attributes["Name"];
				if (attr != null)
					names[i] = attr.Value;
			}
			return names;
		}
		
		// Returns the value with the type type

		public object GetValue(string path, Type type)
		{
			// Returns null when the node is absent, has no Value attribute, or its text cannot be
			// converted to the requested type.
			if (path.Length == 0)
				throw new ArgumentException("path.Length == 0");

			string xpath = m_XPath;
			foreach (string part in SplitPath(path))
				xpath += string.Format("/Item[@Name='{0}']", part);
			XmlElement node = (XmlElement)m_Doc.SelectSingleNode(xpath);
			if (node != null)
				return GetValue(node, type);
			return null;
		}

		// Return the value with the type of defValue

		public object GetValue(string path, object defValue)
		{
			// defValue must not be null since its runtime type selects the conversion; on a miss,
			// including a stored value that fails to parse, the default is written into the
			// document and marks it modified.
			object value = GetValue(path, defValue.GetType());
			if (value != null) return value;
			SetValue(path, defValue);
			return defValue;
		}

		public void GetValues(string path, object obj, bool staticMembers)
		{
			GetValues(path, obj.GetType(), obj, staticMembers);
		}

		public void GetValues(string path, Type type, object obj, bool staticMembers)
		{
			if (obj == null) return;
			AppSettings settings = this;
			// A null path binds against this instance's subtree; any other path opens a child view
			// below it.
			if (path != null) settings = new AppSettings(this, path);
			AppSettingsAttribute.GetAppSettings(settings, type, obj, staticMembers);
		}

		// Returns the value of the given type
		
		private object GetValue(XmlElement node, Type type)
		{	
			// Array elements are read from the child Item elements in document order, each
			// converted recursively with the element type.
			if (type.IsArray)
			{
				XmlNodeList subNodes = node.SelectNodes("Item");
				Type itemType = type.GetElementType();
				Array items = Array.CreateInstance(itemType, subNodes.Count);
				for (int i = 0; i < subNodes.Count; i++)
				{
					object item = GetValue((XmlElement)subNodes[i], itemType);
					items.SetValue(item, i);
				}
				return items;
			}

			// A scalar without a Value attribute is reported as missing rather than as an empty
			// value.
			XmlAttribute attr = node.Attributes["Value"];
			if (attr == null)
				return null;
			return FromString(attr.Value, type);
		}

		#region Set Values

		/// <summary>
		/// Walks from the document root using m_Path plus path rather than m_XPath, creating each
		/// missing Item on the way; with m_Path "Main" and path "Window/X" it visits or creates
		/// Main, Window, then X.
		/// </summary>
		public void SetValue(string path, object value)
		{
			if (path.Length == 0)
				throw new ArgumentException("path.Length == 0");

			// Search for the path from the root and create the nodes if they don't exist yet.

			XmlElement node = m_Doc.DocumentElement;
			string fullpath = m_Path;
			if (fullpath.Length > 0) fullpath += "/";
			fullpath += path;
			foreach (string part in SplitPath(fullpath))
			{
				// Only the first child with a matching Name is followed when several exist.
				XmlElement parent = (XmlElement)node.SelectSingleNode(string.Format("Item[@Name='{0}']", part));
				if (parent == null)
				{
					parent = m_Doc.CreateElement("Item");
					parent.SetAttribute("Name", part);
					node.AppendChild(parent);
				}
				node = parent;
			}
			SetValue(node, value);
			SetModified(true);
		}

		public void SetValues(string path, object obj, bool staticMembers)
		{
			SetValues(path, obj.GetType(), obj, staticMembers);
		}

		public void SetValues(string path, Type type, object obj, bool staticMembers)
		{
			if (obj == null) return;
			AppSettings settings = this;
			if (path != null) settings = new AppSettings(this, path);
			AppSettingsAttribute.SetAppSettings(settings, type, obj, staticMembers);
		}

		// Set the element with the value

		private void SetValue(XmlElement node, object value)
		{
			// An array first removes all existing child nodes so no stale elements remain, then
			// appends one unnamed Item per element and recurses, so nested arrays nest further
			// Items.
			if (value.GetType().IsArray)
			{
				RemoveAllChildren(node);
				foreach (object _value in (Array)value)
				{
					XmlElement n = m_Doc.CreateElement("Item");
					node.AppendChild(n);
					SetValue(n, _value);
				}
			}
			else
			{
				node.SetAttribute("Value", ToString(value));
			}
		}

		#endregion

		/// <summary>
		/// Any exception during conversion yields null, which callers treat the same as a missing
		/// value. Types not handled by name must expose a public static Parse(string) reached
		/// through reflection, as int, bool or double do. Color text is eight hex ARGB digits,
		/// Rectangle and RectangleF are "left top width height", and Font is six ';'-separated
		/// fields in the order ToString writes them.
		/// </summary>
		private static object FromString(string v, Type type)
		{
			try
			{
				object value;
				if (type == typeof(string))
					value = v;
				else if (type == typeof(System.Drawing.Color))
				{
					value = System.Drawing.Color.FromArgb(int.Parse(v, System.Globalization.NumberStyles.HexNumber));
				}
				else if (type == typeof(System.Drawing.Rectangle))
				{
					string[] items = v.Split(' ');
					if (items.Length < 4)
						throw new ArgumentException("Cannot parse System.Drawing.Rectangle");
					value = new System.Drawing.Rectangle(
						int.Parse(items[0]), int.Parse(items[1]), int.Parse(items[2]), int.Parse(items[3]));
				}
				else if (type == typeof(System.Drawing.RectangleF))
				{
					string[] items = v.Split(' ');
					if (items.Length < 4)
						throw new ArgumentException("Cannot parse System.Drawing.RectangleF");
					value = new System.Drawing.RectangleF(
						float.Parse(items[0]), float.Parse(items[1]), float.Parse(items[2]), float.Parse(items[3]));
				}
				else if (type == typeof(System.Drawing.Font))
				{
					string[] items = v.Split(';');
					string Name = items[0];
					float Size = float.Parse(items[1]);
					FontStyle Style = (FontStyle)Enum.Parse(typeof(FontStyle), items[2]);
					GraphicsUnit Unit = (GraphicsUnit)Enum.Parse(typeof(GraphicsUnit), items[3]);
					byte GDICharSet = byte.Parse(items[4]);
					bool GDIVerticalFont = bool.Parse(items[5]);
					value = new Font(Name, Size, Style, Unit, GDICharSet, GDIVerticalFont);
				}
				else if (type.IsEnum)
					return System.Enum.Parse(type, v);
				else
					value = type.InvokeMember("Parse",
						BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public, null, null, new object[]{v});
				return value;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Produces exactly the text formats FromString parses; a Color whose ToArgb is 0xFF0000FF
		/// is written as "FF0000FF", and every type not matched by name falls back to its own
		/// ToString.
		/// </summary>
		private static string ToString(object v)
		{
			Type type = v.GetType();
			if (type == typeof(string))
				return (string)v;
			if (type == typeof(System.Drawing.Color))
				return ((System.Drawing.Color)v).ToArgb().ToString("X8");
			if (type == typeof(System.Drawing.Rectangle))
			{
				var r = (System.Drawing.Rectangle)v;
				return string.Format("{0} {1} {2} {3}", r.Left, r.Top, r.Width, r.Height);
			}
			if (type == typeof(System.Drawing.RectangleF))
			{
				var r = (System.Drawing.RectangleF)v;
				return string.Format("{0} {1} {2} {3}", r.Left, r.Top, r.Width, r.Height);
			}
			if (type == typeof(System.Drawing.Font))
			{
				var f = (System.Drawing.Font)v;
				return string.Format("{0};{1};{2};{3};{4};{5}",
					f.Name, f.Size, f.Style, f.Unit, f.GdiCharSet, f.GdiVerticalFont);
			}
			return v.ToString();
		}
		
		// remove the node at the path

		public void Remove(string path)
		{
			// An empty path clears the subtree's children instead of removing the subtree element
			// itself; the document is marked modified even when no node matched.
			string xpath = m_XPath;
			foreach (string part in SplitPath(path))
				xpath += string.Format("/Item[@Name='{0}']", part);
			XmlNode node = m_Doc.SelectSingleNode(xpath);
			if (node != null)
			{
				if (path.Length == 0) // Root
					RemoveAllChildren(node);
				else
					node.ParentNode.RemoveChild(node);
			}
			SetModified(true);
		}

		private static void RemoveAllChildren(XmlNode node)
		{
			// Iterates backwards because each removal shifts the indices of the following child
			// nodes.
			for (int i = node.ChildNodes.Count - 1; i >= 0; i--)
				node.RemoveChild(node.ChildNodes[i]);
		}

		// Get the window position from under the specified node.

		public void GetFormPosition(string path, Form form, FormPositionFlags flags)
		{
			// Location and size are applied only when both of their values are present, and the
			// size restores ClientSize rather than the outer bounds.
			object v1, v2;

			if ((flags & FormPositionFlags.Location) != 0)
			{
				v1 = GetValue(path + "/X",	typeof(int));
				v2 = GetValue(path + "/Y",	typeof(int));
				if (v1 != null && v2 != null)
				{
					form.Left = (int)v1;
					form.Top = (int)v2;
				}
			}
			if ((flags & FormPositionFlags.Size) != 0)
			{
				v1 = GetValue(path + "/Width",	typeof(int));
				v2 = GetValue(path + "/Height",	typeof(int));
				if (v1 != null && v2 != null)
					form.ClientSize = new Size((int)v1, (int)v2);
			}
			if ((flags & (FormPositionFlags.Minimized | FormPositionFlags.Maximized)) != 0)
			{
				// Reads through the defaulting overload, so a missing WindowState is written as
				// Normal; a stored Minimized or Maximized state is applied only when its flag is
				// set, otherwise the form is shown Normal.
				FormWindowState v = (FormWindowState)GetValue(path + "/WindowState", FormWindowState.Normal);
				switch (v)
				{
					case FormWindowState.Normal:
						form.WindowState = v;
						break;
					case FormWindowState.Minimized:
						if ((flags & FormPositionFlags.Minimized) != 0)
							form.WindowState = v;
						else
							form.WindowState = FormWindowState.Normal;
						break;
					case FormWindowState.Maximized:
						if ((flags & FormPositionFlags.Maximized) != 0)
							form.WindowState = v;
						else
							form.WindowState = FormWindowState.Normal;
						break;
				}
			}
		}

		// Store the window position under the given node

		public void SetFormPosition(string path, Form form, FormPositionFlags flags)
		{
			// Saves the window state first, then restores the window so that Left, Top and
			// ClientSize record the normal bounds rather than the minimized or maximized ones.
			if ((flags & (FormPositionFlags.Minimized | FormPositionFlags.Maximized)) != 0)
				SetValue(path + "/WindowState",	form.WindowState);
			ShowWindow(form.Handle, 1); //SW_SHOWNORMAL
			if ((flags & FormPositionFlags.Location) != 0)
			{
				SetValue(path + "/X", form.Left);
				SetValue(path + "/Y", form.Top);
			}
			if ((flags & FormPositionFlags.Size) != 0)
			{
				SetValue(path + "/Width",	form.ClientSize.Width);
				SetValue(path + "/Height",	form.ClientSize.Height);
			}
		}

		/// <summary>
		/// An XmlDocument carrying the Modified flag, so every AppSettings holding the same cached
		/// document sees one shared flag.
		/// </summary>
		private class AppSettingsDoc : XmlDocument
		{
			public bool Modified;
		}
	}
}
