/*
 * Video export tool whose extension, description and ffmpeg command template are set from outside.
 * Each StartSession call returns a new ffmpeg-backed session for the given file.
 */
namespace Welsario.MultiVox.BaseControllers.VideoExport.FF
{
  using MultiVox.Base.Progress;
  using Base;

  class FFTool : IVideoExportTool
  {
    public FFTool( IBackProgress backProgress )
    {
      this.backProgress = backProgress;
    }

    readonly IBackProgress backProgress;

    public string FileExtension { get; set; }
    public string FileTypeDescription { get; set; }
    public string FFMpegCommand { get; set; }

    public IVideoExportSession StartSession( string fileName )
    {
      return new FFSession( fileName, this.backProgress, this.FFMpegCommand );
    }
  }
}
