/*
 * Minimal export context that passes each image's data set through unchanged and fills only the
 * frame count. FillDicomModule sets NumberOfFrames of a multi-frame module to the series size and
 * returns false for every other module. It gives no encoder, no preferred transfer syntax, no
 * conversion and no secondary-capture fallback, and its virtual members let subclasses change most
 * of those choices.
 */
namespace Welsario.MultiVox.Base.DicomExport
{
  using System;

  using Codecs.Imaging;
  using Dicom.Imaging;
  using Dicom.Lib;
  using Framework;
  using Imaging;
  using IProgress = Framework.IProgress;

  public class DicomPackContext : IDicomExportContext
  {
    private readonly IProgress progress;

    public DicomPackContext(IProgress progress)
    {
      this.progress = progress;
    }


    public virtual ImageEncoderParameters EncoderParameters
    {
      get { return null; }
    }

    public bool FillDicomModule(GenericImageIOD imageIOD, DicomModule dicomModule, ImageSeries imageSeries, Image image)
    {
      if (dicomModule is MultiFrameModule)
      {
          ((MultiFrameModule)dicomModule).NumberOfFrames = imageSeries.Count;
          return true;
      }

      return false;
    }

    public virtual bool ForceToSecondaryCapture
    {
      get { return false; }
    }

    public virtual bool ForceTransferSyntaxConversion
    {
      get { return false; }
    }

    public DicomDataSet GetDicomDataSet(Image image)
    {
      // Returns the image's own data set without copying or filtering; it is null when the image
      // has none.
      return image.DataSet;
    }

    public IProgress IProgress
    {
      get { return this.progress; }
    }

    public virtual string PreferedTransferSyntax
    {
        get { return null; }
    }

    public bool TrySecondaryCaptureOnError
    {
        get { return false; }
    }
    
    public virtual bool UseMultiFrameSecondaryCapture
    {
        get { return false; }
    }
  }
}
