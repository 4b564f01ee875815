/*
 * A group controller that paints patient direction letters at the four edges of each registered
 * transform window. Registering a window hooks its transform, frame and overlay-paint events.
 * Transform or frame changes only invalidate the window, and the repaint computes the letters with
 * EdgeLetters and draws them with DrawLetter. The on/off state lives in the serialized
 * ControllersSettings, so the menu item, the property and every window read the same value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Properties;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.PatientOrientation
{
	/// <summary>
	/// Shows the patient direction letters at the four edges of each window, following the
	/// window's rotation and flips. The View menu item switches them on and off
	/// (ControllersSettings.ShowPatientOrientation).
	/// </summary>
	public class PatientOrientationController : GroupController<ITransformWindow>
	{
		private readonly ToolStripItemCollection viewItems;
		private readonly ToolStripMenuItem showItem;

		public PatientOrientationController()
		{
			// The menu item is created inside a throwaway parent's drop-down only to obtain a
			// ToolStripItemCollection that holds it, which MenuItems hands out under View.
			var dummy = new ToolStripMenuItem();
			showItem = (ToolStripMenuItem)dummy.DropDown.Items.Add(Resources.String_PatientOrientation);
			// The check mark starts from the saved setting. Clicks toggle through ShowOrientation,
			// so the setting, the save and the repaint happen together.
			showItem.Checked = SerializableSettings<ControllersSettings>.Instance.ShowPatientOrientation;
			showItem.Click += (s, e) => ShowOrientation = !ShowOrientation;
			viewItems = dummy.DropDown.Items;
		}

		public bool ShowOrientation
		{
			get { return SerializableSettings<ControllersSettings>.Instance.ShowPatientOrientation; }
			set
			{
				// Writes and saves the setting on every set, even when the value is unchanged. It
				// then syncs the check mark and invalidates every registered window, so the
				// letters appear or vanish at the next paint.
				SerializableSettings<ControllersSettings>.Instance.ShowPatientOrientation = value;
				SerializableSettings<ControllersSettings>.Instance.Save();
				showItem.Checked = value;
				foreach (ITransformWindow window in WindowList)
					Invalidate(window);
			}
		}

		/// <summary>
		/// Letters shown at the right, left, bottom and top edges of the window, in that order; null
		/// when the window shows no frame or the frame has no orientation.
		/// </summary>
		public static string[] EdgeLetters(ITransformWindow window)
		{
			// A window that is not a frame container gives null. So does a frame whose orientation
			// comes back with an empty letter.
			var container = window as IFrameSeriesContainer;
			Image frame = container == null ? null : container.Frame;
			if (frame == null)
				return null;
			var orientation = PatientOrientationItem.OrientationFromImage(frame);
			if (string.IsNullOrEmpty(orientation.XLetter) || string.IsNullOrEmpty(orientation.YLetter))
				return null;
			// The client unit vectors (1,0) and (0,1) go through TransformClientImage, and
			// TransformLetter picks the image axis nearest the result and its sign. Example: with
			// row letter L, column letter P and a matrix that sends (1,0) to (0,1), the right edge
			// gets P.
			Matrix2D clientImage = window.TransformClientImage;
			string right = PatientOrientationItem.TransformLetter(new Vector(1, 0), orientation.XLetter, orientation.YLetter, clientImage);
			string bottom = PatientOrientationItem.TransformLetter(new Vector(0, 1), orientation.XLetter, orientation.YLetter, clientImage);
			// Left and top are the inverses of right and bottom, so only two transforms are
			// needed. The order right, left, bottom, top matches the indices used when painting.
			return new[] { right, PatientOrientationItem.Invert(right), bottom, PatientOrientationItem.Invert(bottom) };
		}

		protected override void RegisterWindow(ITransformWindow window)
		{
			// Frame and transform changes only invalidate the window; the letters are computed
			// during the paint.
			window.TransformChanged += window_Changed;
			var container = window as IFrameSeriesContainer;
			if (container != null)
				container.FrameChanged += window_Changed;
			var paint = window as IPaintWindowOverlays;
			if (paint != null)
				paint.PaintWindowOverlays += window_PaintWindowOverlays;
		}

		/// <summary>
		/// Detaches the same three handlers, behind the same type checks, as RegisterWindow.
		/// </summary>
		protected override void UnRegisterWindow(ITransformWindow window)
		{
			window.TransformChanged -= window_Changed;
			var container = window as IFrameSeriesContainer;
			if (container != null)
				container.FrameChanged -= window_Changed;
			var paint = window as IPaintWindowOverlays;
			if (paint != null)
				paint.PaintWindowOverlays -= window_PaintWindowOverlays;
		}

		private static void Invalidate(ITransformWindow window)
		{
			var control = window as Control;
			if (control != null)
				control.Invalidate();
		}

		private void window_Changed(object sender, EventArgs e)
		{
			Invalidate((ITransformWindow)sender);
		}

		private void window_PaintWindowOverlays(object sender, PaintEventArgs e)
		{
			// Checked first, so nothing is computed while the letters are off.
			if (!ShowOrientation)
				return;
			var window = (ITransformWindow)sender;
			string[] letters = EdgeLetters(window);
			if (letters == null)
				return;
			// Each anchor sits 4 pixels in from its edge and centred along it, and the align
			// values keep the text inside. Example: in a 200×100 window the right letter's anchor
			// is (196, 50), aligned by the text's right side and vertical middle.
			Size size = window.Size;
			// A bold 12-point font in the system default family is created and disposed on each
			// paint.
			using (var font = new Font(SystemFonts.DefaultFont.FontFamily, 12, FontStyle.Bold))
			{
				DrawLetter(e.Graphics, font, letters[0], new PointF(size.Width - 4, size.Height / 2f), 1f, 0.5f);
				DrawLetter(e.Graphics, font, letters[1], new PointF(4, size.Height / 2f), 0f, 0.5f);
				DrawLetter(e.Graphics, font, letters[2], new PointF(size.Width / 2f, size.Height - 4), 0.5f, 1f);
				DrawLetter(e.Graphics, font, letters[3], new PointF(size.Width / 2f, 4), 0.5f, 0f);
			}
		}

		/// <summary>
		/// Draws the text with a dark shadow; alignX/alignY place the anchor within the text box (0
		/// left/top, 1 right/bottom).
		/// </summary>
		internal static void DrawLetter(Graphics graphics, Font font, string text, PointF anchor, float alignX, float alignY)
		{
			SizeF textSize = graphics.MeasureString(text, font);
			// Example: text measured at 10×16 with align 1 and 0.5 at anchor (196, 50) starts at
			// (186, 42).
			var at = new PointF(anchor.X - textSize.Width * alignX, anchor.Y - textSize.Height * alignY);
			// The black copy is drawn first, one pixel down and right, then the yellow text on
			// top, so the letter reads on both light and dark images.
			graphics.DrawString(text, font, Brushes.Black, at.X + 1, at.Y + 1);
			graphics.DrawString(text, font, Brushes.Yellow, at);
		}

		public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
		{
			// Builds a new dictionary on each read, holding the collection made in the
			// constructor.
			get { return new Dictionary<MenuCategory, ToolStripItemCollection> { { MenuCategory.View, viewItems } }; }
		}

		public override UserControl UserControl
		{
			get { return null; }
		}
	}
}
