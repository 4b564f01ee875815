using Welsario.Dicom.Imaging;
using Ninject;

namespace Welsario.MultiVox.Base.DicomExport
{
    public interface IDicomExportContextFactory
    {
        /// <summary>
        /// This is presumably the only point in whole application where some DI-container can be used.
        /// </summary>
        /// <returns></returns>
        IDicomExportContext CreateContext(IKernel injectionKernel);
    }
}
