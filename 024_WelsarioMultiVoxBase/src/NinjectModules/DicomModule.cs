/*
 * Binds DICOM filter-parameter storage and study-module resolution to their DicomFilterParameters
 * and DicomEnvironment implementations, both in the default transient scope.
 */
using Welsario.Dicom.Windows;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.NinjectModules
{
    public class DicomModule:NinjectModule
    {
        public override void Load()
        {
            Bind<IDicomFilterParametersStorage>().To<DicomFilterParameters.Storage>();
            Bind<IStudyModuleResolver>().To<DicomEnvironment.StudyModuleResolver>();
        }
    }
}
