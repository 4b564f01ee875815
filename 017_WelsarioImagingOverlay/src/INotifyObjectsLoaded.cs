/*
 * Declares one callback that hands an implementer an array of IGuidObject references.
 */
using Welsario.Framework;

namespace Welsario.Imaging.Overlay
{
	public interface INotifyObjectsLoaded
	{
		void PerformObjectsLoaded(IGuidObject[] referenceList);
	}
}
