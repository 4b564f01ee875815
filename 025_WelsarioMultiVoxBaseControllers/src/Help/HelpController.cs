/*
 * Adds a Help menu with an About entry under the File menu category and does nothing per window.
 * The constructor builds the menu once, MenuItems returns that same collection on every call, and
 * About shows a modal form of BoxType over the main window.
 */
using Welsario.EntLib.Logging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.BaseControllers.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.MultiVox.Copyright;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers.Help
{
	public class HelpController : GroupController<IImageSeriesContainer>
	{
		
		/// <summary>
		/// Static and public, so changing it changes the About form for all instances. The type
		/// needs a parameterless constructor and must derive from Form, or the cast below throws.
		/// </summary>
		public static Type BoxType = typeof(LogoBox);
		ToolStripItemCollection fileCollection = new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[0]);

		public HelpController()
		{
			InitHelpCollection();
		}

		private void InitHelpCollection()
		{
			ToolStripMenuItem FileInMenu = new ToolStripMenuItem(Resources.String_Help);

			ToolStripMenuItem AboutMenu = new ToolStripMenuItem(Resources.String_About);
			AboutMenu.Click += new EventHandler(about_item_Click);
			FileInMenu.DropDownItems.Add(AboutMenu);
			fileCollection.Add(FileInMenu);
		}

        void about_item_Click(object sender, EventArgs e)
        {
            // A new form is created on each click and disposed when the modal dialog closes.
            using (var f = (Form)Activator.CreateInstance(BoxType))
            {
                f.ControlBox = true;
                f.ShowDialog(MultiVoxInstance.MainForm);
            }
        }

		public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
		{
			get
			{
				return new Dictionary<MenuCategory, ToolStripItemCollection>(){{MenuCategory.File, fileCollection}};
			}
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
	}
}
