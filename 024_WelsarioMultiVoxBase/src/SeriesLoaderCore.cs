namespace Welsario.MultiVox.Base
{
  using System.Xml;
  using Welsario.Imaging;

  /// <summary>
  /// Loads one series from the database by its image header, through <see cref="SeriesLoader"/>.
  /// </summary>
  public class SeriesLoaderCore
  {
    private readonly IReadonlyStreamFactory streamFactory;
    private readonly IRis ris;

    public SeriesLoaderCore(IReadonlyStreamFactory streamFactory, IRis ris)
    {
      this.streamFactory = streamFactory;
      this.ris = ris;
    }

    public ImageSeries Load(string imageHeader)
    {
      var document = new XmlDocument();
      document.LoadXml(imageHeader);
      return SeriesLoader.LoadSeriesAsync(ris, document.DocumentElement, null, null);
    }
  }
}
