/*
 * Declares twenty-three small interfaces, each exposing one read-write property typed as a single
 * DICOM module class and named after that module. A type that implements one of them offers that
 * module under a fixed property name, so code can get or replace the module through the interface
 * without depending on the concrete class that holds it. The interfaces share no state and need no
 * call order, and a class may implement any number of them.
 */
namespace Welsario.Dicom.Lib
{
	/// <summary>
	/// The property name drops the Module suffix of its type, and every interface below follows the
	/// same pattern.
	/// </summary>
	public interface IAcquisitionContextModule
	{
		AcquisitionContextModule AcquisitionContext { get; set; }
	}

	public interface IApprovalModule
	{
		ApprovalModule Approval { get; set; }
	}

	public interface IBasicFilmBoxModule
	{
		BasicFilmBoxModule BasicFilmBox { get; set; }
	}

	public interface IBasicFilmSessionModule
	{
		BasicFilmSessionModule BasicFilmSession { get; set; }
	}

	public interface IBasicImageBoxPixelModule
	{
		BasicImageBoxPixelModule BasicImageBoxPixel { get; set; }
	}

	public interface IBitmapDisplayShutterModule
	{
		BitmapDisplayShutterModule BitmapDisplayShutter { get; set; }
	}

	public interface IBulkMotionSynchronizationModule
	{
		BulkMotionSynchronizationModule BulkMotionSynchronization { get; set; }
	}

	public interface ICardiacSynchronizationModule
	{
		CardiacSynchronizationModule CardiacSynchronization { get; set; }
	}

	public interface ICineModule
	{
		CineModule Cine { get; set; }
	}

	public interface IClinicalTrialSeriesModule
	{
		ClinicalTrialSeriesModule ClinicalTrialSeries { get; set; }
	}

	public interface IClinicalTrialStudyModule
	{
		ClinicalTrialStudyModule ClinicalTrialStudy { get; set; }
	}

	public interface IClinicalTrialSubjectModule
	{
		ClinicalTrialSubjectModule ClinicalTrialSubject { get; set; }
	}

	public interface IContrastModule
	{
		ContrastModule Contrast { get; set; }
	}

	public interface IDeviceModule
	{
		DeviceModule Device { get; set; }
	}

	/// <summary>
	/// The DX, CR and CT interfaces that follow keep the modality letters in both the interface
	/// name and the property name.
	/// </summary>
	public interface IDXAnatomyImagedModule
	{
		DXAnatomyImagedModule DXAnatomyImaged { get; set; }
	}

	public interface IDXDetectorModule
	{
		DXDetectorModule DXDetector { get; set; }
	}

	public interface IDXImageModule
	{
		DXImageModule DXImage { get; set; }
	}

	public interface IDXPositioningModule
	{
		DXPositioningModule DXPositioning { get; set; }
	}

	public interface IDXSeriesModule
	{
		DXSeriesModule DXSeries { get; set; }
	}

	public interface ICRImageModule
	{
		CRImageModule CRImage { get; set; }
	}

	public interface ICRSeriesModule
	{
		CRSeriesModule CRSeries { get; set; }
	}

	public interface ICTImageModule
	{
		CTImageModule CTImage { get; set; }
	}

	public interface ICTSeriesModule
	{
		CTSeriesModule CTSeries { get; set; }
	}
}
