/*
 * Maps an image series to a DICOM StudyModule.
 */
using Welsario.Imaging;

namespace Welsario.MultiVox.Base
{
	public interface IStudyModuleResolver
	{
		Welsario.Dicom.Lib.StudyModule Resolve(ImageSeries series);
	}
}
