/*
 * Read-only license flags for the 3D, XA and CardioVVC modes.
 */
namespace Welsario.MultiVox.Base
{
	public interface ILicense
	{
		bool IsMode3D
		{
			get;
		}
		bool IsModeXA
		{
			get;
		}
        bool IsModeCardioVVC
        {
            get;
        }
	}
}
