using System.ComponentModel;
using System.Windows.Forms;

namespace Welsario.Windows.Forms
{
	/// <summary>
	/// Base of components that show a modal form, like the common dialogs: the form is shown over
	/// <see cref="Owner"/> (or the active form when no owner is set).
	/// </summary>
	public class DialogComponent : Component
	{
		private IWin32Window m_Owner;
		private FormStartPosition m_StartPosition = FormStartPosition.CenterParent;

		[Browsable(false)]
		[DefaultValue(null)]
		public IWin32Window Owner
		{
			get { return m_Owner; }
			set { m_Owner = value; }
		}

		/// <summary>
		/// Where the form opens.
		/// </summary>
		[Category("Layout")]
		[DefaultValue(FormStartPosition.CenterParent)]
		public FormStartPosition StartPosition
		{
			get { return m_StartPosition; }
			set { m_StartPosition = value; }
		}

		protected DialogResult ShowDialog(Form form)
		{
			form.StartPosition = m_StartPosition;
			IWin32Window owner = m_Owner ?? Form.ActiveForm;
			return owner != null ? form.ShowDialog(owner) : form.ShowDialog();
		}
	}
}
