/*
 * Adds a Tools menu entry that opens one shared DICOM export window, and registers itself at
 * construction as the CD export stream. The form reference is static, so all instances share one
 * window; closing it nulls the reference, and the next request creates a fresh one.
 * ClearDicomStorage and ExportSeries first run the menu handler, which shows or raises the window,
 * so the form exists before they call into it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.Properties;

namespace Welsario.MultiVox.BaseControllers
{
	public class DicomExportController : GroupController<IImageSeriesContainer>, ICleanableExportStream, IDicomExportStream
	{

		public DicomExportController()
		{
			DicomExportInstance.CDExportStream = this;
			InitToolItems();
		}


		private void InitToolItems()
		{
			var label_DICOM = new ToolStripMenuItem(Resources.String_DICOMCDExportBuffer, 
				null, ToolStripMenuItem_DicomExport_Click);
			toolsCollection.Add(label_DICOM);

		}

		private static DicomExportForm m_DicomExportForm;

		private static void m_DicomExportForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_DicomExportForm = null;
		}

		/// <summary>
		/// The owner is passed to Show only when the window is created, so changing Parent later
		/// does not re-parent a window that is already open.
		/// </summary>
		private System.Windows.Forms.IWin32Window m_Parent = null;

		void ToolStripMenuItem_DicomExport_Click(object sender, System.EventArgs e)
		{
			if (m_DicomExportForm == null)
			{
				m_DicomExportForm = new DicomExportForm();
				m_DicomExportForm.FormClosed += new FormClosedEventHandler(m_DicomExportForm_FormClosed);
				m_DicomExportForm.Show(m_Parent);
			}
			else
			{
				m_DicomExportForm.Activate();
				m_DicomExportForm.BringToFront();
			}
		}

		/// <summary>
		/// The items live in a collection owned by a ToolStrip created only to hold them; MenuItems
		/// wraps it in a new dictionary on every read, under the Tools category only.
		/// </summary>
		private ToolStripItemCollection toolsCollection = new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[] {});

		public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
		{
			get
			{
				return new Dictionary<MenuCategory, ToolStripItemCollection>
					{
						{MenuCategory.Tools, toolsCollection}
					};
			}
		}

		public void ClearDicomStorage()
		{
			ToolStripMenuItem_DicomExport_Click(null, null);
			m_DicomExportForm.ClearStorage();
		}

		public void ExportSeries(ImageSeries[] series)
		{
			ToolStripMenuItem_DicomExport_Click(null, null);
			m_DicomExportForm.ExportSeries(series);
		}

		protected override void RegisterWindow(IImageSeriesContainer window)
		{
		}

		protected override void UnRegisterWindow(IImageSeriesContainer window)
		{
		}

		public override UserControl UserControl
		{
			get { return null; }
		}

		public System.Windows.Forms.IWin32Window Parent
		{
			get { return m_Parent; }
			set { m_Parent = value; }
		}

	}
}
