/*
 * Creates the single-image export context through the Ninject kernel, so that its injected
 * Patient, Exam and Progress are set.
 */
using Welsario.MultiVox.Base.DicomExport;
using Welsario.Dicom.Imaging;
using Ninject;

namespace Welsario.MultiVox.BaseControllers.XMARO.DicomContexts
{
	class SingleContextFactory: IDicomExportContextFactory
	{
		public IDicomExportContext CreateContext(IKernel injectionKernel)
		{
			return injectionKernel.Get<SingleContext>();
		}
	}
}
