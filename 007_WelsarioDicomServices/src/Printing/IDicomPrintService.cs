/*
 * A print service that can be started and stopped, and its factory.
 */
namespace Welsario.Dicom.Services.Printing
{
	public interface IDicomPrintService
	{
		void Start();
		void Stop();
	}

	public interface IDicomPrintServiceBuilder
	{
		IDicomPrintService CreateInstance();
	}
}
