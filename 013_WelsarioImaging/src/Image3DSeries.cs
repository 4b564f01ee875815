/*
 * Pairs the slices passed to ImageSeries with a SlimDX matrix exposed read-only as
 * MetricTransform, defaulting to identity.
 */
namespace Welsario.Imaging
{
  using SlimDX;

  public class Image3DSeries : ImageSeries
  {
    public Matrix MetricTransform
    {
      get { return m_MetricTransform; }
    }
    Matrix m_MetricTransform = Matrix.Identity;

    public Image3DSeries(Image[] slices, Matrix metricTransform)
      : base(slices)
    {
      m_MetricTransform = metricTransform;
    }
  }
}
