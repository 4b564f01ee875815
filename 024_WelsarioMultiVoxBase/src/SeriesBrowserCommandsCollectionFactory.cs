/*
 * Builds the command collection for a given series tab page.
 */
using Welsario.Framework.ActionCommands;
namespace Welsario.MultiVox.Base
{
	public delegate CommandCollection SeriesBrowserCommandsCollectionFactory(ISeriesTabPage seriesTabPage);
}
