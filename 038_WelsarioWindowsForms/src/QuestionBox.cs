using System.Windows.Forms;

namespace Welsario.Windows.Forms
{
	/// <summary>
	/// Asks a question with the question icon and Yes and No buttons.
	/// </summary>
	public static class QuestionBox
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
			return MessageBox.Show(owner, text, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}
	}
}
