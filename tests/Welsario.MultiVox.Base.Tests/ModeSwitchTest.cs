/*
 * Drives ModeSwitcher on a real form with two test modes, each holding one controller that brings
 * its own panel and one menu entry per category. After each switch, only the current mode's main
 * menu is on the form and only its controller panels are visible. The controllers' entries land
 * under File, View and Tools in both the main menu and the context menu. The fixture runs in an
 * STA apartment for Windows Forms, and the test installs a WindowsFormsSynchronizationContext when
 * none is present.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Imaging.Base;
using Welsario.MultiVox.Configuration;

namespace Welsario.MultiVox.Base.Tests
{
	[TestFixture, Apartment(ApartmentState.STA)]
	public class ModeSwitchTest
	{
		// A controller with a panel and one menu entry in each of the categories Series, ViewOptions and WindowToolboxTabBar.
		public abstract class PanelController : IController
		{
			/// <summary>
			/// Handed out as UserControl; its Visible flag is what the test reads to tell whether
			/// the controller is on or off. Dispose releases it.
			/// </summary>
			private readonly UserControl panel = new UserControl();
			private readonly Dictionary<MenuCategory, ToolStripItemCollection> menus = new Dictionary<MenuCategory, ToolStripItemCollection>();

			protected PanelController()
			{
				foreach (var category in new[] { MenuCategory.Series, MenuCategory.ViewOptions, MenuCategory.WindowToolboxTabBar })
				{
					var strip = new ContextMenuStrip();
					// The text is the concrete type name plus the category, such as
					// "ViewerController Series", since GetType in a base constructor gives the
					// derived type. This lets the asserts tell which controller and category an
					// entry came from.
					strip.Items.Add(GetType().Name + " " + category);
					// Only the Items collection is kept, not the strip itself.
					menus[category] = strip.Items;
				}
			}

			public object ControllerHost { get; set; }
			public IControllerWindow[] Windows { get { return new IControllerWindow[0]; } }
			public UserControl UserControl { get { return panel; } }
			public Dictionary<MenuCategory, ToolStripItemCollection> MenuItems { get { return menus; } }
			public ControllerLockType GetLockFlags(IControllerWindow window) { return ControllerLockType.None; }
			public void Dispose() { panel.Dispose(); }
		}

		public class ViewerController : PanelController { }
		public class LiteController : PanelController { }

		[Mode("TestViewer", 0, ModePanelsType.Seriesshow | ModePanelsType.Controller, true)]
		public class ViewerMode : ModeBase
		{
			private readonly UserControl view = new UserControl();
			public ViewerMode(ModeInitParams p) : base(p) { }
			public override UserControl UserControl { get { return view; } }
			public override string ModeName { get { return "TestViewer"; } }

			public override void InitControllerList(ModeInitParams p)
			{
				base.InitControllerList(p);
				// Each mode adds only its own controller type, so any Lite entry in the viewer's
				// menus would mean entries leaked between modes.
				m_ControllerList.Add<ViewerController>();
			}
		}

		[Mode("TestLite", 0, ModePanelsType.Lite, false)]
		public class LiteMode : ModeBase
		{
			private readonly UserControl view = new UserControl();
			public LiteMode(ModeInitParams p) : base(p) { }
			public override UserControl UserControl { get { return view; } }
			public override string ModeName { get { return "TestLite"; } }

			public override void InitControllerList(ModeInitParams p)
			{
				base.InitControllerList(p);
				m_ControllerList.Add<LiteController>();
			}
		}

		private static string[] MenuTexts(ToolStripItemCollection items)
		{
			return items.OfType<ToolStripItem>().Select(w => w.Text).ToArray();
		}

		private static ToolStripMenuItem TopMenu(ModeBase mode, string text)
		{
			// First throws when no top item has that text, which fails the test.
			return mode.MainMenu.Items.OfType<ToolStripMenuItem>().First(w => w.Text == text);
		}

		// A failure inside ModeSwitcher.Add shows a modal error box; the timeout ends the test then.
		[Test, Timeout(120000)]
		public void SwitchingModesTurnsTheirControllersOnAndOff()
		{
			using (var form = new Form())
			{
				var mainPanel = new Panel { Dock = DockStyle.Fill };
				form.Controls.Add(mainPanel);
				form.Show();
				if (SynchronizationContext.Current == null)
					SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

				ModeSwitcher.Init(new ModeInitParams { MainForm = form, MainPanel = mainPanel, MainProgress = new EmptyIProgress() });
				var switcher = ModeSwitcher.Switcher;
				// Switching to both modes creates both, so Get finds an instance of each; the
				// second switch leaves LiteMode current.
				switcher.Switch(typeof(ViewerMode));
				switcher.Switch(typeof(LiteMode));
				var viewer = switcher.Get<ViewerMode>();
				var lite = switcher.Get<LiteMode>();
				// Both panels are fetched once and checked again after the next switch, so the
				// same objects must change visibility.
				var viewerPanel = viewer.ControllerList.Get<ViewerController>().UserControl;
				var litePanel = lite.ControllerList.Get<LiteController>().UserControl;

				// The shown mode's menu (with its controllers' entries) is on the form, its controller
				// panels visible; the other mode's are gone.
				Assert.AreSame(lite, switcher.CurrentMode);
				Assert.AreSame(lite.MainMenu, form.MainMenuStrip);
				Assert.IsFalse(form.Controls.Contains(viewer.MainMenu));
				Assert.IsTrue(litePanel.Visible);
				Assert.IsFalse(viewerPanel.Visible);

				// Switching back must bring back the existing viewer's menu and panels and hide
				// Lite's.
				switcher.Switch(typeof(ViewerMode));
				Assert.AreSame(viewer.MainMenu, form.MainMenuStrip);
				Assert.IsFalse(form.Controls.Contains(lite.MainMenu));
				Assert.IsTrue(viewerPanel.Visible);
				Assert.IsFalse(litePanel.Visible);

				// Series entries go to File, ViewOptions to View, WindowToolboxTabBar to Tools, in the
				// main menu and in the context menu.
				Assert.Contains("ViewerController Series", MenuTexts(TopMenu(viewer, Properties.Resources.String_File).DropDownItems));
				Assert.Contains("ViewerController ViewOptions", MenuTexts(TopMenu(viewer, Properties.Resources.String_View).DropDownItems));
				Assert.Contains("ViewerController WindowToolboxTabBar", MenuTexts(TopMenu(viewer, Properties.Resources.String_Tools).DropDownItems));
				Assert.Contains("ViewerController Series", MenuTexts(viewer.ControllerList.contextFileMenuItem.DropDownItems));
				Assert.Contains("ViewerController ViewOptions", MenuTexts(viewer.ControllerList.contextViewMenuItem.DropDownItems));
				Assert.Contains("ViewerController WindowToolboxTabBar", MenuTexts(viewer.ControllerList.contextToolsMenuItem.DropDownItems));
				// No entry from LiteController may appear in the viewer's View menu.
				Assert.IsFalse(MenuTexts(TopMenu(viewer, Properties.Resources.String_View).DropDownItems).Any(w => w.StartsWith("Lite")));
			}
		}
	}
}
