/*
 * Control whose pending edits are applied when CommitChanges is called.
 */
namespace Welsario.MultiVox.Base
{
	public interface ICommitableControl
	{
		void CommitChanges();
	}
}
