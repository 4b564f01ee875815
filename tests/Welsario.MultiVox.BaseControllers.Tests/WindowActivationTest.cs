using System;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.BaseControllers.Tests
{
	[TestFixture]
	public class WindowActivationTest
	{
		class Window : Control, IActiveBorderContainer
		{
			public bool Active { get; set; }
			public event EventHandler ActiveChanged { add { } remove { } }
			public int Index { get { return 0; } }
			public ControllerList ControllerList { get; } = new ControllerList();
			public event EventHandler LockFlagsChanged { add { } remove { } }
			public void OnLockFlagsChanged() { }
		}

		/// <summary>
		/// Right-clicks, with no key held, the first of the given windows, which are active or not
		/// as given.
		/// </summary>
		static Window[] RightClickFirst(params bool[] active)
		{
			var controller = new ActiveWindowsController();
			var windows = new Window[active.Length];
			for (int i = 0; i < active.Length; i++)
				controller.Add(windows[i] = new Window { Active = active[i] });
			ControllersOnWindowTest.Mouse(windows[0], "Down", MouseButtons.Right, 5, 5);
			return windows;
		}

		[Test]
		public void RightClickOnAnActiveWindowKeepsTheSelection()
		{
			var windows = RightClickFirst(true, true);
			Assert.IsTrue(windows[0].Active);
			Assert.IsTrue(windows[1].Active);
		}

		[Test]
		public void RightClickOnAnInactiveWindowMakesItTheOnlyActiveOne()
		{
			var windows = RightClickFirst(false, true);
			Assert.IsTrue(windows[0].Active);
			Assert.IsFalse(windows[1].Active);
		}
	}
}
