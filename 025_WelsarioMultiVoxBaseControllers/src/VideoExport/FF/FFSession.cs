/*
 * Exports video in two stages. Frames are first written into a temporary AVI file through an AVI
 * export session. On disposal, ffmpeg converts that file into the target format using the command
 * template. The AVI session is created lazily on the first frame, so disposing a session with no
 * frames does nothing.
 */
namespace Welsario.MultiVox.BaseControllers.VideoExport.FF
{
  using System;
  using System.Diagnostics;
  using System.IO;

  using Imaging;
  using MultiVox.Base;
  using MultiVox.Base.Progress;

  using Welsario.EntLib.Logging;

  using VideoExport.AVIModule;

  using Progress = MultiVox.Base.Progress;

  using Base;

  class FFSession : IVideoExportSession
  {
    public FFSession( string targetFileName, IBackProgress backProgress, string ffmpegCommand )
    {
      this.targetFileName = targetFileName;
      this.backProgress = backProgress;
      this.ffmpegCommand = ffmpegCommand;
      // A random name in the temp folder gives each session its own intermediate file.
      this.aviFileName = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() + ".avi" );
    }

    readonly string targetFileName;
    readonly IBackProgress backProgress;

    AVIExportSession aviSession;
    readonly string aviFileName;
    readonly string ffmpegCommand;

    public void WriteFrame( ImageBuffer exportBuffer )
    {
      if( this.aviSession == null )
        this.aviSession = new AVIExportSession( this.aviFileName, false );
      this.aviSession.WriteFrame( exportBuffer );
    }

    public void Dispose()
    {
      if( this.aviSession == null )
        return;
      // The AVI file is closed before ffmpeg is started to read it.
      this.aviSession.Dispose();
      var hasError = this.backProgress.Do(
        delegate( IProgressEx progress )
        {
          progress.StatusText = Properties.Resources.String_Encoding;
          try
          {
            // In the template, {0} becomes the temporary AVI path and {1} the target path.
            // ffmpeg.exe is started without a shell or window, and the call waits for it to exit.
            var process = Process.Start( new ProcessStartInfo(
              "ffmpeg.exe",
              string.Format( this.ffmpegCommand, this.aviFileName, this.targetFileName ) )
            {
              UseShellExecute = false,
              CreateNoWindow = true,
              ErrorDialog = false
            } );
            process.WaitForExit();
            // A nonzero exit code becomes an exception, so it is logged and the delegate returns
            // false, like any other failure.
            if( process.ExitCode != 0 )
              throw new InvalidOperationException( "Encoder returns error" );
            return true;
          }
          catch( Exception ex )
          {
            Log.WriteCritical( ex );
            return false;
          }
        } );

      // The temporary AVI is always deleted, and when hasError is false the target is deleted too.
      // Any deletion failure is ignored.
      try
      {
        File.Delete( this.aviFileName );
        if( !hasError )
          File.Delete( this.targetFileName );
      }
      catch
      {
      }

      // After cleanup, a failed conversion reaches the caller as an exception.
      if( !hasError )
        throw new InvalidOperationException( "Encoder error" );
    }
  }
}
