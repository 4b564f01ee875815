/*
 * Checks how a right button press changes the active flags of windows added to an
 * ActiveWindowsController. The press is sent through ControllersOnWindowTest's mouse helper.
 * Pressing on an active window keeps the other windows active. Pressing on an inactive window
 * leaves it as the only active one.
 */
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;

namespace Welsario.MultiVox.BaseControllers.Tests
{
	[TestFixture]
	public class WindowActivationTest
	{
		/// <summary>
		/// Right-clicks, with no key held, the first of the given windows, which are active or not
		/// as given.
		/// </summary>
		static ExportControllerTest.ColourWindow[] RightClickFirst(params bool[] active)
		{
			var controller = new ActiveWindowsController();
			var windows = new ExportControllerTest.ColourWindow[active.Length];
			for (int i = 0; i < active.Length; i++)
				controller.Add(windows[i] = new ExportControllerTest.ColourWindow(new Size(8, 8), Color.Black, active[i]));
			// The point (5, 5) lies inside the 8x8 window.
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
