/*
 * Sheet of layout windows that is itself a controller window. Windows can be split into a
 * columns-by-rows grid or united, and activated. The sheet layout and sheet index can be switched.
 * Events fire when windows are created or closed and when the layout changes.
 */
using System;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.Imaging.Base;
using Welsario.MultiVox.Configuration;
namespace Welsario.MultiVox.Base
{
	public interface ISheetView : IControllerWindow
	{
		event EventHandler<FrameViewEventArgs> WindowCreated;
		event EventHandler<FrameViewEventArgs> WindowClosed;
		bool X1x1 { get; }
		LayoutWnd[] Windows { get; }
		LayoutWnd[] ActiveWindows { get; set; }
		void ActivateWindow(LayoutWnd window);
		SheetLayout SheetLayout { get; set; }
		int SheetIndex { get; set; }
		LayoutWnd[] SplitWindow(LayoutWnd window, int columns, int rows);
		LayoutWnd UniteWindows(LayoutWnd[] windows);
		void PerformLayoutChanged();
		event EventHandler SheetLayoutChanged;
	}
}
