/*
 * Builds a StudyModule from the dataset of the series' center frame only.
 */
using Welsario.Dicom.Lib;
using Welsario.Imaging;

namespace Welsario.MultiVox.Base.DicomEnvironment
{
    internal class StudyModuleResolver: IStudyModuleResolver
    {   
        public StudyModule Resolve(ImageSeries series)
        {
            return new StudyModule(series.CenterFrame.DataSet);
        }
    }
}
