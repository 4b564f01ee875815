/*
 * Ensures an AVI export tool exists and binds the video target selector.
 */
namespace Welsario.MultiVox.BaseControllers.VideoExport
{
  using System.Linq;

  using Ninject;
  using Ninject.Modules;

  using Base;
  using AVIModule;
  using Processing;

  public class VideoExportModule : NinjectModule
  {
    public override void Load()
    {
      var exportTools = this.Kernel.GetAll<IVideoExportTool>();
      // AVIExportModule is loaded only if no tool bound so far handles .avi.
      if( !exportTools.Where( w => w.FileExtension == ".avi" ).Any() )
        this.Kernel.Load<AVIExportModule>();
      this.Kernel.Bind<IVideoTargetSelector>().To<VideoTargetSelector>();
    }
  }
}
