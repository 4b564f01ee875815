/*
 * Scaling container that adds a settable float scale factor.
 */
namespace Welsario.MultiVox.Base
{
	public interface IMixedScalingContainer:ICustomScalingContainer
	{
		float ScaleFactor { get; set; }
	}
}
