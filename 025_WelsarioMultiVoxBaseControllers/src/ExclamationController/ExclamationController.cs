/*
 * Watches the shared image series list and, each time a series is added, counts how many distinct
 * exams the loaded series belong to. When that count exceeds the configured limit, it writes a
 * text report and shows a warning form over the main window. Warnings are throttled, and the
 * controller adds no menus, control or per-window behaviour.
 */
namespace Welsario.MultiVox.BaseControllers.ExclamationController
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Forms;

  using Welsario.Imaging.Base;
  using Welsario.Imaging.Windows;
  using Welsario.MultiVox.Info;
  using Imaging;

  public class ExclamationController : GroupController<IImageSeriesContainer>
  {
    public ExclamationController()
    {
      ImageSeriesList.Default.SeriesAdded += this.Default_SeriesAdded;
    }

    /// <summary>
    /// Time of the last warning. It stays null until the first one, so the first overflow always
    /// warns.
    /// </summary>
    DateTime? lastExclamationTime;
    void Default_SeriesAdded( object sender, SeriesEventArgs e )
    {
      // Series without Information or Exam are skipped, and exams are compared by Guid, so several
      // series of one exam count once. Example: with a limit of 3, series from four exams give 4 >
      // 3 and trigger a warning.
      if( ImageSeriesList.Default.Select( w => this.ExamFromSeries( w ) ).Where( w => w != null )
        .Select( w => w.Guid ).Distinct().Count() > Welsario.Framework.SerializableSettings<MultiVox.Configuration.LocalSettings>.Instance.StudyCountExclamationCount )
        this.ExclamationStudyCount();
    }

    void ExclamationStudyCount()
    {
      // Example: a warning at time t suppresses any further warning until more than ten seconds
      // after t.
      if( !this.lastExclamationTime.HasValue || DateTime.Now.Subtract( this.lastExclamationTime.Value ) > TimeSpan.FromSeconds( 10 ) )
      {
        this.lastExclamationTime = DateTime.Now;
        LocalCacheReportControl.CreateReport().TextReport( Properties.Resources.String_TooManyStudiesLoaded );
        new ExclamationForm( Properties.Resources.String_TooManyStudiesLoaded )
          .Show( MultiVox.Base.MultiVoxInstance.MainForm );
      }
    }

    private Exam ExamFromSeries( ImageSeries w )
    {
      var information = w.InfoEx as Information;
      if( information != null && information.Exam != null )
        return information.Exam;
      else
        return null;
    }

    public override void Dispose()
    {
      // The event belongs to the static default list, so unsubscribing here stops that list from
      // calling this controller after disposal.
      ImageSeriesList.Default.SeriesAdded -= this.Default_SeriesAdded;
      base.Dispose();
    }


    public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
    {
      get
      {
        return null;
      }
    }

    protected override void RegisterWindow( IImageSeriesContainer window )
    {

    }

    protected override void UnRegisterWindow( IImageSeriesContainer window )
    {

    }

    public override UserControl UserControl
    {
      get
      {
        return null;
      }
    }
  }
}
