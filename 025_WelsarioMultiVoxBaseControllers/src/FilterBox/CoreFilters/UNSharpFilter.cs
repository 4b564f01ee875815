/*
 * Implements an unsharp-mask filter whose kernel size and strength K persist across instances. The
 * constructor restores stored settings, and every property set raises ParametersChanged, which the
 * filter handles itself by saving the current values. Each session takes a snapshot of both values
 * and sharpens every image by first blurring it with a Gaussian, then combining the blur with the
 * source.
 */
namespace Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters
{
  using System;
  using Imaging;
  using Imaging.Base;
  using Math.Filters;
  using MultiVox.Context.Interfaces;

  public class UNSharpFilter : IFilterBase
  {
    public UNSharpFilter()
    {
      // Settings stored by an earlier instance replace the defaults. When none are stored, K stays
      // 0.2 and kernel keeps its field default.
      var storeSettings = (UNSharpFilter._StoreSettings)FilterPropertyStorage.GetSettings(GetType());
      if( storeSettings != null )
      {
        this.k = storeSettings.K;
        this.kernel = storeSettings.Kernel;
      }
      // Subscribed after loading, so restoring settings does not write them back. From then on,
      // each change to Kernel or K is saved.
      this.ParametersChanged += this.UNSharpFilter_ParametersChanged;
    }
    void UNSharpFilter_ParametersChanged( object sender, EventArgs e )
    {
      var storeSettings = new UNSharpFilter._StoreSettings { K = this.k, Kernel = this.kernel };
      FilterPropertyStorage.SaveSettings( GetType(), storeSettings );
    }

    public Kernel Kernel
    {
      get
      {
        return kernel;
      }

      set
      {
        kernel = value;
        if( ParametersChanged != null )
          ParametersChanged( this, EventArgs.Empty );
      }
    }

    public float K
    {
      get
      {
        return k;
      }

      set
      {
        k = value;
        if( ParametersChanged != null )
          ParametersChanged( this, EventArgs.Empty );
      }
    }

    public string Name
    {
      get
      {
        return Properties.Resources.String_UNSharpFilter;
      }
    }

    public System.Windows.Forms.UserControl QueryControl()
    {
      return new UNSharpControl(this);
    }

    public IFilterSession QuerySession( ImageSeries series )
    {
      return new UNSharpFilterSession( series, this.Kernel, K );
    }
    Kernel kernel;
    float k = 0.2f;

    public event EventHandler ParametersChanged;

    public class UNSharpFilterSession : IFilterSession
    {
      private readonly ImageSeries series;
      private readonly Kernel kernel;
      private readonly float k;

      public UNSharpFilterSession( ImageSeries series, Kernel kernel, float k )
      {
        this.k = k;
        this.kernel = kernel;
        this.series = series;
      }
      public ImageSeries Series
      {
        get
        {
          return series;
        }
      }

      public void FilterImage( Image sourceImage, ImageBuffer destBuffer )
      {
        using( var gaussedBuff = new ImageBuffer(
          sourceImage.Width, sourceImage.Height,
          sourceImage.Format ) )
        {
          using( var sourceAccess = DirectImageBufferProxy.GetBufferScope( sourceImage.Data ) )
          {
            // Kernel.K3_3 selects a width of 3 and any other value a width of 5. The blurred copy
            // goes into a temporary buffer with the source's size and format, which is disposed
            // after use.
            FilterGauss.FilterImage(
              sourceAccess.Buffer,
              gaussedBuff, kernel == Kernel.K3_3 ? 3 : 5 );
            // Combines the source with its blurred copy, passing k as the strength, and writes the
            // result into destBuffer.
            FilterSharpen.UNSharpImage( sourceAccess.Buffer, destBuffer, gaussedBuff, this.k );
          }
        }
      }
    }



    /// <summary>
    /// Marked serializable so the storage can persist it. Its public fields carry the two saved
    /// values.
    /// </summary>
    [Serializable]
    public class _StoreSettings
    {
      public float K;
      public Kernel Kernel;
    }
  }
}
