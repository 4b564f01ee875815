using System;
using System.Windows.Forms;

namespace Welsario.Windows.Forms
{
	/// <summary>
	/// Shows the wait cursor over a control (or the whole application when the control is null)
	/// until disposed, then puts the previous cursor back.
	/// </summary>
	public class WaitCursor : IDisposable
	{
		private readonly Control m_Control;
		private readonly Cursor m_OldCursor;
		private bool m_Disposed;

		public WaitCursor(Control control)
		{
			m_Control = control;
			if (m_Control != null)
			{
				m_OldCursor = m_Control.Cursor;
				m_Control.Cursor = Cursors.WaitCursor;
			}
			else
			{
				m_OldCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
			}
		}

		public void Dispose()
		{
			if (m_Disposed)
				return;
			m_Disposed = true;
			if (m_Control != null)
			{
				if (!m_Control.IsDisposed)
					m_Control.Cursor = m_OldCursor;
			}
			else
				Cursor.Current = m_OldCursor;
		}
	}
}
