/*
 * Exposes the sequence of CommandDescription entries that a provider contributes.
 */
using System.Collections.Generic;
namespace Welsario.MultiVox.Base
{
	public interface ICommandProvider
	{
		IEnumerable<CommandDescription> Commands { get; }
	}
}
