using System.Drawing;
using System.Drawing.Printing;

namespace Welsario.Windows.Controls
{
	/// <summary>
	/// Page event data of <see cref="RichTextPrinter"/>: the page as printed plus its zero-based index.
	/// </summary>
	public class PrintPageEventArgs : System.Drawing.Printing.PrintPageEventArgs
	{
		private readonly int m_PageIndex;

		public PrintPageEventArgs(Graphics graphics, Rectangle marginBounds, Rectangle pageBounds, PageSettings pageSettings, int pageIndex)
			: base(graphics, marginBounds, pageBounds, pageSettings)
		{
			m_PageIndex = pageIndex;
		}

		public int PageIndex
		{
			get { return m_PageIndex; }
		}
	}
}
