namespace Welsario.Imaging
{
  using System;

  /// <summary>
  /// Buffer store for image in file with MVX signature
  /// </summary>
  public class MvxReaderImageStore : IImageBufferStore
  {
    MvxReader reader;
    Guid boxGuid;
    /// <summary>
    /// Keeps the reader and box guid; the image is read only when Restore is called.
    /// </summary>
    public MvxReaderImageStore( MvxReader reader, Guid guid )
    {
      boxGuid = guid;
      this.reader = reader;
    }

    public void Restore( ImageBuffer buffer )
    {
      // Fills the caller's buffer from the box with this guid.
      reader.ReadImageBuffer( boxGuid, buffer );
    }
  }
}
