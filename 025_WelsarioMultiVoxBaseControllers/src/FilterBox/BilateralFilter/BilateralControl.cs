/*
 * Provides a bilateral image filter. Two float states hold its parameters, a small two-line
 * control edits them, and any change raises ParametersChanged. QuerySession copies the current
 * values into a session. The session runs a native bilateral filter on single-component images and
 * copies all other images into the destination unchanged.
 */
namespace Welsario.MultiVox.BaseControllers.FilterBox.BilateralFilter
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;

  using Welsario.Imaging;
  using Welsario.Imaging.Native;
  using Welsario.Windows.Controls.LinesArrange;
  using Welsario.Windows.Controls.LinesArrange.Base;
  using Welsario.Windows.Controls.LinesArrange.StateViews;
  using Welsario.Framework.States;

  /// <summary>
  /// Shows two numeric editors, labeled S and R, bound directly to the filter's states, so edits
  /// change those states without further code.
  /// </summary>
  class BilateralControl : UserControl
  {
    public BilateralControl( ICurrentItemState<float> sigmaRange, ICurrentItemState<float> domainRange )
    {
      var arrangeControl = new SimpleControlArrange( 30 );

      var linesView = new LinesView();
      linesView.AddLine( new Line( 
        new LineItem { Header = "S:", Space = 1, StateView = new NumericUpDownStateView( 1, 200, sigmaRange ) } ) );

      linesView.AddLine( new Line(
        new LineItem { Header = "R:", Space = 1, StateView = new NumericUpDownStateView( 2, 200, domainRange ) } ) );

      arrangeControl.Arrange( this, linesView );
    }
  }

  public class BilateralFilter : IFilterBase
  {
    /// <summary>
    /// The defaults are 15 and 50. The first is shown as S and passed to the native call as
    /// domainSigma; the second is shown as R and passed as rangeSigma.
    /// </summary>
    readonly Welsario.Framework.States.CurrentItemState<float> sigmaRange = new Framework.States.CurrentItemState<float>{ Item = 15 };
    readonly Welsario.Framework.States.CurrentItemState<float> domainRange = new Framework.States.CurrentItemState<float>{ Item = 50 };

    public BilateralFilter()
    {
      // One handler per state forwards every ItemChanged as ParametersChanged with empty
      // arguments. The null check skips raising when nobody is subscribed.
      foreach( var state in new[] { this.sigmaRange, this.domainRange } )
      {
        state.ItemChanged += delegate
        {
          if( this.ParametersChanged != null )
            this.ParametersChanged( this, EventArgs.Empty );
        };
      }
    }

    public string Name
    {
      get
      {
        return Properties.Resources.String_BilateralFilter;
      }
    }

    public UserControl QueryControl()
    {
      return new BilateralControl( this.sigmaRange, this.domainRange );
    }

    public IFilterSession QuerySession(
      Imaging.ImageSeries series )
    {
      // The values are read now, so a session keeps the parameters it was created with even if the
      // states change later.
      return new BilateralSession( series, this.sigmaRange.Item, this.domainRange.Item );
    }

    public event EventHandler ParametersChanged;


    class BilateralSession : IFilterSession
    {
      readonly Imaging.ImageSeries series;
      readonly float sigmaRange;
      readonly float domainRange;
      public BilateralSession(
        Imaging.ImageSeries series,
        float sigmaRange, float domainRange )
      {
        this.series = series;
        this.sigmaRange = sigmaRange;
        this.domainRange = domainRange;
      }
      public Imaging.ImageSeries Series
      {
        get
        {
          return this.series;
        }
      }

      [System.Runtime.InteropServices.DllImport( "Welsario.Native.Run.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl )]
      public static extern void ImageBuffer_BilateralFilter(
        Imaging.Native.NativeImageBuffer imageSource,
        Imaging.Native.NativeImageBuffer imageDest,
        double domainSigma,
        double rangeSigma );

      public void FilterImage( Imaging.Image sourceImage, ImageBuffer destBuffer )
      {
        // Only one-component images are filtered. Other formats are copied so the destination
        // buffer is still filled.
        if( sourceImage.Format.Components == 1 )
        {
          // Times the native call for verbose logging.
          using( new MultiVox.Base.ScopeStopwatchToVerbose( "ImageBuffer_BilateralFilter" ) )
          {
            // The scope gives direct access to the source data for the length of the native call
            // and is disposed right after it.
            using( var sourceAccess = DirectImageBufferProxy.GetBufferScope( sourceImage.Data ) )
            {
              ImageBuffer_BilateralFilter(
                sourceAccess.Buffer.ToNative(), 
                destBuffer.ToNative(), this.sigmaRange, this.domainRange );
            }
          }
        }
        else
        {
          using( var sourceAccess = DirectImageBufferProxy.GetBufferScope( sourceImage.Data ) )
            ImageBuffer.Copy( sourceAccess.Buffer, destBuffer );          
        }
      }
    }
  }
}
