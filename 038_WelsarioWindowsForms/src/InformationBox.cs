using System.Windows.Forms;

namespace Welsario.Windows.Forms
{
	/// <summary>
	/// Shows a message with the information icon and an OK button.
	/// </summary>
	public static class InformationBox
	{
		public static DialogResult Show(string text)
		{
			return Show(null, text);
		}

		/// <summary>
		/// The caption is the application's product name; a null owner shows over the active form.
		/// </summary>
		public static DialogResult Show(IWin32Window owner, string text)
		{
			return MessageBox.Show(owner, text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
