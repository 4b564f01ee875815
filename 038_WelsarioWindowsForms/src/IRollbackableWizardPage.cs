/*
 * Interfaces stack up a settings page: a dockable window, then commit with a display name, then
 * optional rollback.
 */
using System.Windows.Forms;
namespace Welsario.Windows.Forms
{
	public interface IDockedControl : IWin32Window
	{
		DockStyle Dock { set; get; }

	}

	public interface IParamsPageControl : IDockedControl
	{
		void CommitChanges();

		string DisplayName { get; }
	}

	public interface IRollbackableParamsPageControl : IParamsPageControl
	{
		void RollbackChanges();
	}
}
