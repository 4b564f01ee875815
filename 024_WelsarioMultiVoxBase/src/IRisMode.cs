/*
 * Mode that exposes its RIS connection and its current patients.
 */
using Welsario.MultiVox.Info;
namespace Welsario.MultiVox.Base
{
	public interface IRisMode
	{
		IRisConnection RISConnection { get; }
		Patient[] CurrentPatients { get; }
	}
}
