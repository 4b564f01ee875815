/*
 * Registers four ffmpeg-based export tools, for MPEG, MP4, MOV and animated GIF output. Each is a
 * separate binding of the same interface with its own extension, description and command template,
 * so resolving all tools yields four instances.
 */
namespace Welsario.MultiVox.BaseControllers.VideoExport.FF
{
  using MultiVox.Base.Progress;
  using Ninject;
  using Ninject.Modules;

  using VideoExport.Base;

  public class Module : NinjectModule
  {
    public override void Load()
    {
      // In each template, {0} is the temporary AVI input and {1} the target file. The -y option
      // lets ffmpeg overwrite an existing target.
      this.Kernel.Bind<IVideoExportTool>().To<FFTool>()
        .WithPropertyValue( "FileExtension", ".mpg" )
        .WithPropertyValue( "FileTypeDescription", Properties.Resources.String_MPEGFiles )
        .WithPropertyValue( "FFMpegCommand", "-i \"{0}\" -target pal-vcd -y \"{1}\"" )
        ;

      this.Kernel.Bind<IVideoExportTool>().To<FFTool>()
        .WithPropertyValue( "FileExtension", ".mp4" )
        .WithPropertyValue( "FileTypeDescription", Properties.Resources.String_MP4Files )
        .WithPropertyValue( "FFMpegCommand", "-i \"{0}\" -c:v libx264 -pix_fmt yuv420p -preset slow -crf 22 -c:a copy -f mp4 -y \"{1}\"" )
        ;

      this.Kernel.Bind<IVideoExportTool>().To<FFTool>()
        .WithPropertyValue( "FileExtension", ".mov" )
        .WithPropertyValue( "FileTypeDescription", Properties.Resources.String_MOVFiles )
        .WithPropertyValue( "FFMpegCommand", "-i \"{0}\" -c:v libx264 -pix_fmt yuv420p -preset slow -crf 22 -c:a copy -y  \"{1}\"" )
        ;

      this.Kernel.Bind<IVideoExportTool>().To<FFTool>()
        .WithPropertyValue( "FileExtension", ".gif" )
        .WithPropertyValue( "FileTypeDescription", Properties.Resources.String_AnimatedGifFiles )
        .WithPropertyValue( "FFMpegCommand", "-i \"{0}\" -y  \"{1}\"" )
        ;
    }
  }
}
