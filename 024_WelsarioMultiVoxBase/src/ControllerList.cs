/*
 * Holds the controllers of one host and wires each into the UI. The constructor builds a context
 * menu with File, Edit, View, intensity and Tools submenus, plus a per-list Ninject kernel that
 * can inject this list and the mode. Add either resolves a controller or accepts one, and rejects
 * a second controller of the same type. SetupController then places the controller's user control
 * and copies its menu items into both the host menus and the context menu. ParentWindow and the
 * host menu collections are read when each controller is added, so they must be assigned first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Welsario.EntLib.Logging;
using Welsario.Framework;
using Welsario.Imaging.Base;
using Welsario.MultiVox.Base.NinjectExtensions;
using Welsario.MultiVox.Base.Controllers;
using Ninject;
using Ninject.Activation;
using Ninject.Modules;
using Ninject.Parameters;
using Ninject.Syntax;
using Welsario.MultiVox.Base.Properties;
using Welsario.MultiVox.Configuration;

namespace Welsario.MultiVox.Base
{
	public class ControllerList : IEnumerable
	{
		/// <summary>
		/// Receives the user controls of ordinary controllers once a switch or panel controller is
		/// listed; nothing here adds it to a form.
		/// </summary>
		private Panel hiddenPanel = new Panel();

		private readonly IKernel controllerKernel = new StandardKernel();
		public IKernel ControllerKernel { get { return controllerKernel; } }

		/// <summary>
		/// When true, SetupController skips placing user controls but still merges their menu
		/// items.
		/// </summary>
		public bool HideControl
		{
			get;
			set;
		}

		private IWin32Window parentWindow;
		public IWin32Window ParentWindow
		{
			get { return parentWindow; }
			set { parentWindow = value; }
		}

		private Panel mContainer;
		private List<Welsario.Imaging.Base.IController> mList;

		private ToolStripItemCollection viewMenuItem;
		private ToolStripItemCollection editMenuItem;
		private ToolStripItemCollection toolsMenuItem;
		private ToolStripItemCollection fileMenuItem;
		private ToolStripItemCollection mainMenuItem;
		private ToolStripItemCollection intensMenuItem;

		private readonly ContextMenuStrip contextMenuStrip;
		public ContextMenuStrip ContextMenuStrip { get { return contextMenuStrip; } }

		public readonly ToolStripMenuItem contextEditMenuItem;
		public readonly ToolStripMenuItem contextViewMenuItem;
		public readonly ToolStripMenuItem contextIntensMenuItem;
		public readonly ToolStripMenuItem contextFileMenuItem;
		public readonly ToolStripMenuItem contextToolsMenuItem;

		public ToolStripItemCollection FileMenuItem
		{
			get
			{
				return fileMenuItem;
			}
			set
			{
				fileMenuItem = value;
			}
		}
		public ToolStripItemCollection ViewMenuItem
		{
			get
			{
				return viewMenuItem;
			}
			set
			{
				viewMenuItem = value;
			}

		}
		public ToolStripItemCollection EditMenuItem
		{
			get
			{
				return editMenuItem;
			}
			set
			{
				editMenuItem = value;
			}
		}
		public ToolStripItemCollection IntensMenuItem
		{
			get
			{
				return intensMenuItem;
			}
			set
			{
				intensMenuItem = value;
			}
		}
		public ToolStripItemCollection ToolsMenuItem
		{
			get
			{
				return toolsMenuItem;
			}
			set
			{
				toolsMenuItem = value;
			}

		}
		public ToolStripItemCollection MainMenuItem
		{
			get
			{
				return mainMenuItem;
			}
			set
			{
				mainMenuItem = value;
			}

		}
		private ModeBase mode;

		public ControllerList(Panel container) : this(container, null)
		{


		}

		public ControllerList(Panel container, ModeBase mode)
		{
			this.mContainer = container;
			contextMenuStrip = new ContextMenuStrip();
			contextFileMenuItem = (ToolStripMenuItem)contextMenuStrip.Items.Add(Properties.Resources.String_File);
			contextEditMenuItem = (ToolStripMenuItem)contextMenuStrip.Items.Add(Properties.Resources.String_Edit);
			contextViewMenuItem = (ToolStripMenuItem)contextMenuStrip.Items.Add(Properties.Resources.String_View);
			contextIntensMenuItem = (ToolStripMenuItem)contextMenuStrip.Items.Add(Properties.Resources.String_IntensityConversion);
			contextToolsMenuItem = (ToolStripMenuItem)contextMenuStrip.Items.Add(Properties.Resources.String_Tools);
			this.mList = new List<IController>();
			this.mode = mode;

			// Binding this list and the mode as constants lets controllers resolved from this
			// kernel take them as constructor arguments; mode is null when the one-argument
			// constructor is used.
			controllerKernel.Bind<ControllerList>().ToConstant(this).InTransientScope();
			controllerKernel.Bind<ModeBase>().ToConstant(mode).InTransientScope();
			controllerKernel.Load(new Welsario.MultiVox.Base.NinjectModules.CoreModule(), new Welsario.MultiVox.Base.NinjectModules.MultiVoxModule());
			// The first IMouseAccess binding loaded by the modules is removed, and RedirectModule
			// supplies IMouseAccess instead.
			controllerKernel.RemoveBinding(controllerKernel.GetBindings(typeof(IMouseAccess)).First());
			controllerKernel.Load(new RedirectModule(new[] { typeof(IMouseAccess) }));

			if (SerializableSettings<LocalSettings>.Instance.DisplayScaleFactor != 1)
			{
				var menuScale = new ScaleOperator(contextMenuStrip);
			}
		}

		public IController Add(IController controller)
		{
			// Duplicates are checked by exact runtime type, so a subclass of a controller type
			// already added is still accepted; a match throws before any state changes.
			var exists = mList.Where((w) => w.GetType() == controller.GetType()).FirstOrDefault() != null;
			if (exists) throw new Exception("Controller already exists");
			controller.ControllerHost = mode;
			// The controller is listed before SetupController runs, so the layout check there
			// already sees it.
			mList.Add(controller);

			if (controller is IUIController)
			{
				(controller as IUIController).Parent = parentWindow;
			}
			SetupController(controller);
			return controller;
		}
		public IController Add(Type t)
		{
			// A type with no public parameterless constructor is only logged; the kernel still
			// resolves it and fills constructor arguments from its bindings.
			if (t.GetConstructors().Where(w => w.IsPublic && w.GetParameters().Length == 0).Count() == 0)
			{
				Log.WriteInformation("Controller with injection initialized: " + t.FullName);
			}
			return Add((IController)ControllerKernel.Get(t));
		}

		public IController Add<T>() where T : IController
		{
			return Add(typeof(T));
		}

		/// <summary>
		/// Matches the exact runtime type only and returns null when nothing matches; because Add
		/// rejects duplicate types, there is at most one match.
		/// </summary>
		public IController Get(Type t)
		{
			foreach (var c in mList)
			{
				if (c.GetType() == t) return c;
			}
			return null;
		}
		public T Get<T>() where T: IController
		{
			return (T)Get(typeof(T));
		}

		/// <summary>
		/// The clone shares the source's drop-down, forwards clicks with PerformClick, and follows
		/// later Enabled, Visible, Checked and Text changes of the source, never the other way
		/// round. It always starts visible, so a hidden source hides the clone only when the
		/// source's visibility next changes.
		/// </summary>
		private ToolStripMenuItem CloneToolStripItem(ToolStripMenuItem item)
		{
			var dst = new ToolStripMenuItem(item.Text, item.Image);
			dst.Checked = item.Checked;
			dst.Visible = true;
			dst.Enabled = item.Enabled;
			dst.Click += (a, b) => { item.PerformClick(); };
			item.EnabledChanged += (a, b) => { dst.Enabled = item.Enabled; };
			item.VisibleChanged += (a, b) => { dst.Visible = item.Visible; };
			item.CheckedChanged += (a, b) => { dst.Checked = item.Checked; };
			item.TextChanged += (a, b) => { dst.Text = item.Text; };
			dst.DropDown = item.DropDown;
			return dst;
		}

		/// <summary>
		/// A ToolStripItem can belong to only one collection, so each destination gets its own new
		/// separator or clone; items of any other type are skipped.
		/// </summary>
		private void AddToMenus(ToolStripItemCollection[] dest, ToolStripItem it)
		{
			foreach (var d in dest)
			{
				if (it is ToolStripSeparator)
				{
					d.Add(new ToolStripSeparator());
				}
				if (it is ToolStripMenuItem)
				{
					d.Add(CloneToolStripItem(it as ToolStripMenuItem));
				}
			}
		}

		/// <summary>
		/// Layout traced: add A while no switch or panel controller is listed, and A fills the
		/// container. Add a WPFSwitchController next, and it docks on the right. Any later
		/// controller B goes into the hidden panel, while A stays where it is.
		/// </summary>
		private void SetupController(IController controller)
		{
			var elem = controller.UserControl;
			var menuElement = controller.MenuItems;

			if (elem != null && !HideControl)
			{
				if(mList.OfType<WPFSwitchController>().Count() == 0 && 
					mList.OfType<UIPanelController>().Count() == 0)
				{
					mContainer.Controls.Add(elem);
					elem.Dock = DockStyle.Fill;
				}
				else
				{
					if (controller is WPFSwitchController || controller is UIPanelController)
					{
						elem.Dock = DockStyle.Right;
						mContainer.Controls.Add(elem);
					}
					else
					{
						hiddenPanel.Controls.Add(elem);
					}
				}
				// Puts the newest control on top of the z-order within whichever panel received
				// it.
				elem.BringToFront();
				
			}
			if (menuElement != null)
			{
				foreach (var category in menuElement.Keys)
				{
					// Main items go into the top level of the context menu, and each other
					// category goes into its matching submenu: ViewOptions to View, Intensity to
					// the intensity menu, WindowToolboxTabBar to Tools and Series to File.
					if (category == MenuCategory.Main)
					{
						// A host collection that is still null here, such as an unset
						// MainMenuItem, makes AddToMenus throw a NullReferenceException.
						var arr = new ToolStripItemCollection[]{
							mainMenuItem,
							this.contextMenuStrip.Items
						};
						foreach (ToolStripItem it in menuElement[category])
						{
							AddToMenus(arr, it);
						}
					}
					if (category == MenuCategory.View || category == MenuCategory.ViewOptions)
					{
						var arr = new ToolStripItemCollection[]{
							viewMenuItem,
							contextViewMenuItem.DropDown.Items
						};
						foreach (ToolStripItem it in menuElement[category])
						{
							AddToMenus(arr, it);
						}
					}
					if (category == MenuCategory.Edit)
					{
						var arr = new ToolStripItemCollection[]{
							editMenuItem,
							contextEditMenuItem.DropDown.Items
						};
						foreach (ToolStripItem it in menuElement[category])
						{
							AddToMenus(arr, it);
						}
					}
					if (category == MenuCategory.Image || category == MenuCategory.Intensity)
					{
						var arr = new ToolStripItemCollection[]{
							intensMenuItem,
							contextIntensMenuItem.DropDown.Items
						};
						foreach (ToolStripItem it in menuElement[category])
						{
							AddToMenus(arr, it);
						}
					}
					if (category == MenuCategory.Tools || category == MenuCategory.WindowToolboxTabBar)
					{
						var arr = new ToolStripItemCollection[]{
							toolsMenuItem,
							contextToolsMenuItem.DropDown.Items
						};
						foreach (ToolStripItem it in menuElement[category])
						{
							AddToMenus(arr, it);
						}
					}
					if (category == MenuCategory.File || category == MenuCategory.Series)
					{
						var arr = new ToolStripItemCollection[]{
							fileMenuItem,
							contextFileMenuItem.DropDown.Items
						};
						foreach (ToolStripItem it in menuElement[category])
						{
							AddToMenus(arr, it);
						}
					}
				}
			}
			// With a mode present, its MenuBinder re-evaluates separators and visibility after the
			// new items arrive; without one, the menus stay as built.
			if (mode != null)
			{
				mode.MenuBinder.CheckSeparators();
				mode.MenuBinder.PerformCheckVisibility();
			}
		}

		/// <summary>
		/// Hides each context submenu that has no items; SetupController does not call this, so
		/// call it after controllers are added.
		/// </summary>
		public void UpdateContextVisibility()
		{
			contextViewMenuItem.Visible = contextViewMenuItem.DropDownItems.Count > 0;
			contextEditMenuItem.Visible = contextEditMenuItem.DropDownItems.Count > 0;
			contextIntensMenuItem.Visible = contextIntensMenuItem.DropDownItems.Count > 0;
			contextToolsMenuItem.Visible = contextToolsMenuItem.DropDownItems.Count > 0;
			contextFileMenuItem.Visible = contextFileMenuItem.DropDownItems.Count > 0;
		}

		/// <summary>
		/// Disposes each controller in the order they were added.
		/// </summary>
		public void Clear()
		{
			foreach (var c in mList)
			{
				c.Dispose();
			}
		}

		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			return mList.GetEnumerator();
		}
		#endregion
		/// <summary>
		/// Brings each user control forward in list order, so the last added controller's control
		/// ends up frontmost within its panel.
		/// </summary>
		internal void SortUserControls()
		{
			foreach (var c in mList)
			{
				if (c.UserControl != null)
				{
					c.UserControl.BringToFront();
				}
			}

		}
	}
}
