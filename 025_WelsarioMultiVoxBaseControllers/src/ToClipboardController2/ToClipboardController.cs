/*
 * Adds a command that draws the current layout window into a bitmap and puts the bitmap on the
 * clipboard. The command is enabled only while windowState holds a window. That state is set in
 * the constructor and updated on every ItemChanged event.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Welsario.Framework.ActionCommands;
using Welsario.Framework.States;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.WPF;

namespace Welsario.MultiVox.BaseControllers.ToClipboardController2
{
	
	public class ToClipboardController
	{
		private readonly IMessageBox messageBox;
		private readonly CurrentItemState<LayoutWnd> windowState;
		public readonly ActionCommand CopyToClipboardCommand;

		public ToClipboardController(IMessageBox messageBox, CurrentItemState<LayoutWnd> windowState)
		{
			this.messageBox = messageBox;
			this.windowState = windowState;
			// CanExecute is set here from the window present at construction, and
			// windowState_ItemChanged keeps it current afterwards.
			CopyToClipboardCommand = new ActionCommand(CopyToClipboard)
				{
					Name = Resources.String_CopyToClipboard,
					CanExecute = windowState.Item != null,
					Icon = Resources.Image_ToClipboard
				};
			windowState.ItemChanged += windowState_ItemChanged;
		}

		private void windowState_ItemChanged(object sender, EventArgs e)
		{
			CopyToClipboardCommand.CanExecute = windowState.Item != null;
		}

		private void CopyToClipboard()
		{
			using (var bitmap = new Bitmap(windowState.Item.Width, windowState.Item.Height))
			{
				windowState.Item.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
				// Clipboard.SetImage throws when the clipboard cannot be opened, for example while
				// another process holds it. There are up to five attempts, each failure followed
				// by a 500 ms pause, so the thread can block for about 2.5 seconds before the
				// error message appears.
				for (int i = 0; i < 5; i++)
					try
					{
						Clipboard.SetImage(bitmap);
						// The return on success skips the error message below.
						return;
					}
					catch
					{
						Thread.Sleep(500);
					}
				messageBox.ShowMessageBox(Resources.String_ClipboardCopyError);
			}
		}
	}
}
