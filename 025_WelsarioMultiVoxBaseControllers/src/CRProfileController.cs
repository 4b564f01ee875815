/*
 * Builds a display profile submenu for the View menu, listing the CR view layout profiles from the
 * app settings that the selected series tab can fill, and applies a chosen profile to the viewer.
 * The browser control setter follows the selected tab, and any change of tab, tab series or stored
 * profiles rebuilds the submenu through UpdateAvailableItems. Applying a profile resets the layout
 * grid and matches images to the profile's source orientations. It turns each matched image toward
 * its target orientation, then places the images either into the first auto-display group or into
 * sheet windows in index order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.PatientOrientation;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.Configuration;

namespace Welsario.MultiVox.BaseControllers
{
  public class CRProfileController : GroupController<IImageSeriesContainer>
  {
    /// <summary>
    /// The collection is bound to its own ToolStrip and is what MenuItems hands out under the View
    /// category.
    /// </summary>
    private System.Windows.Forms.ToolStripItemCollection viewCollection = new ToolStripItemCollection(new ToolStrip(),new ToolStripItem[0]);
    private ISeriesTabPage tabPage;
    private ISeriesBrowserControl seriesBrowserControl;
    private System.Windows.Forms.ToolStripMenuItem collectionItem;
    private AutoDisplayController autoDisplayController;

    private ISeriesTabPage TabPage
    {
      get { return tabPage; }
      set
      {
        // Detaching from the old tab first keeps a tab that is no longer selected from still
        // triggering rebuilds.
        if (tabPage != null)
          tabPage.SeriesChanged -= tabPage_SeriesChanged;

        tabPage = value;

        if (tabPage != null)
          tabPage.SeriesChanged += tabPage_SeriesChanged;

        UpdateAvailableItems();
      }
    }

    private void tabPage_SeriesChanged(object sender, System.EventArgs e)
    {
      UpdateAvailableItems();
    }

    public ISeriesBrowserControl SeriesBrowserControl
    {
      get { return seriesBrowserControl; }
      set
      {
        if (seriesBrowserControl != null)
          seriesBrowserControl.SelectedTabChanged -= seriesBrowserControl_SelectedTabChanged;
        
        seriesBrowserControl = value;

        if (seriesBrowserControl != null)
        {
          seriesBrowserControl.SelectedTabChanged += seriesBrowserControl_SelectedTabChanged;
          // Going through the TabPage setter subscribes to the new tab and rebuilds the submenu.
          TabPage = seriesBrowserControl.SelectedTab;
        }
        else
          TabPage = null;

        UpdateAvailableItems();
      }
    }

    private void seriesBrowserControl_SelectedTabChanged(object sender, System.EventArgs e)
    {
      TabPage = SeriesBrowserControl.SelectedTab;
    }

    public AutoDisplayController AutoDisplayController
    {
      get { return autoDisplayController; }
      set
      {
        autoDisplayController = value;
      }
    }

    public LayoutController LayoutController { get; set; }

    public CRProfileController()
    {
      InitViewCollection();
    }

    private void InitViewCollection()
    {
      collectionItem = new System.Windows.Forms.ToolStripMenuItem(Resources.String_DisplayProfile);
      viewCollection.Add(collectionItem);

      SerializableSettings<AppSettings>.Instance.CRViewProfilesChanged += Instance_CRViewProfilesChanged;
    }

    void Instance_CRViewProfilesChanged(object sender, System.EventArgs e)
    {
      UpdateAvailableItems();
    }

    void q_Click(object sender, System.EventArgs e)
    {
      LayoutProfile profile = ((System.Windows.Forms.ToolStripItem)sender).Tag as LayoutProfile;

      if (profile != null)
        ApplyProfile(profile);
    }

    /// <summary>
    /// Returns without changes when no tab is selected or its series hold no images. Otherwise
    /// LayoutController and AutoDisplayController must be set, because both are used
    /// unconditionally below.
    /// </summary>
    public void ApplyProfile(LayoutProfile profile)
    {
      if (TabPage == null)
        return;

      // Flattens all series of the tab into one array; Distinct drops an image that appears in
      // more than one series.
      Image[] images =
        TabPage.Series.SelectMany(series => series, (series, w) => w)
          .Distinct()
          .ToArray();

      if (images.Length == 0)
        return;

      // With auto-display active, grouping is forced to Simple and every group is emptied;
      // otherwise every managed window's frame is cleared before the new layout is filled.
      if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
      {
        SerializableSettings<AutoDisplaySettings>.Instance.GroupMode = GroupMode.Simple;

        foreach (var group in autoDisplayController.Groups)
          group.ClearSeriesList(true);
      }
      else
      {
        foreach (IImageSeriesContainer window in WindowList)
          window.Frame = null;
      }

      LayoutController.SetLayout(profile.Columns, profile.Rows);

      var list = new List<Image>();
      // Each source orientation entry takes the first matching image not already taken; an entry
      // with no match maps to null.
      foreach (var item in profile.FromItems)
        list.Add(images.Where(f2 => PatientOrientationItem.OrientationFromImage(f2).Equals(item) && !list.Contains(f2)).FirstOrDefault());

      // Only images that found a match are reoriented. For example, FromItems [A, A] with a single
      // A image gives the list [image, null].
      foreach (var f in list)
        if (f != null)
          TransformImage(f, profile);

      // Collects the windows of every sheet in sheet order, sorted by Index within each sheet,
      // leaving out windows in Sheets mode.
      var sheetWindows =
        autoDisplayController.Sheets.SelectMany(sheet => sheet.Windows.OrderBy(w => w.Index), (sheet, w) => new { sheet, w })
          .Where(a => a.w.SheetMode != SheetWindowMode.Sheets)
          .Select(a => a.w)
          .ToArray();

      Image[] frames = list.ToArray();

      if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
      {
        // The auto-display group gets images only when every profile orientation entry has a
        // frame slot.
        if (frames.Length == profile.FromItems.Length)
          autoDisplayController.Groups[0].AddImages(frames, true);
      }
      else
      {
        // Frame i goes to window i, and a null entry clears that window; windows past the end of
        // the frame list are not touched.
        for (int i = 0; i < sheetWindows.Length; i++)
        {
          if (i < frames.Length)
            sheetWindows[i].Frame = frames[i];
        }
      }

    }

    /// <summary>
    /// Uses the first FromItems entry equal to the image's orientation and the ToItems entry at the
    /// same index as the target. It resets the transform, rotates 90 degrees when the image X axis
    /// lies along the target Y axis, then flips X and Y where each still points opposite to the
    /// target. Example: current (X=A, Y=F) and target (X=F, Y=A): X equals the target Y, so it
    /// rotates, giving Y=A and X=Invert(F). That X is the inverse of the target X, so X is flipped
    /// to F, and Y already matches.
    /// </summary>
    private void TransformImage(Image image, LayoutProfile profile)
    {
      var imageOrientation = PatientOrientationItem.OrientationFromImage(image);
      for (int i = 0; i < profile.FromItems.Length; i++)

        if (profile.FromItems[i].Equals(imageOrientation))
        {
          var targetOrientation = profile.ToItems[i];

          // Starting from a fresh matrix keeps repeated applications from stacking rotations and
          // flips.
          image.Transform = new Matrix2D();

          var currentXLetter = imageOrientation.XLetter;
          var currentYLetter = imageOrientation.YLetter;

          if (currentXLetter == targetOrientation.YLetter || currentXLetter == PatientOrientationItem.Invert(targetOrientation.YLetter))
          {
            image.Rotate(90, image.MetricCenter);

            currentYLetter = currentXLetter;
            currentXLetter = PatientOrientationItem.Invert(imageOrientation.YLetter);
          }

          if (currentXLetter == PatientOrientationItem.Invert(targetOrientation.XLetter))
          {
            image.FlipX(image.MetricCenter.X);

            currentXLetter = PatientOrientationItem.Invert(currentXLetter);
          }

          if (currentYLetter == PatientOrientationItem.Invert(targetOrientation.YLetter))
          {
            image.FlipY(image.MetricCenter.Y);

            currentYLetter = PatientOrientationItem.Invert(currentYLetter);
          }

          break;
        }
    }

    public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
    {
      get { return new Dictionary<MenuCategory, ToolStripItemCollection>() { { MenuCategory.View, viewCollection } }; }
    }

    /// <summary>
    /// This controller needs no per-window event wiring.
    /// </summary>
    protected override void RegisterWindow(IImageSeriesContainer window)
    {
    }

    protected override void UnRegisterWindow(IImageSeriesContainer window)
    {
    }

    public override System.Windows.Forms.UserControl UserControl
    {
      get { return null; }
    }

    private void UpdateAvailableItems()
    {
      var items = GetAvailableProfiles();

      // Skips the rebuild when the available profiles equal, in order, those already tagged on the
      // submenu items, and only refreshes Enabled.
      if (items.SequenceEqual(collectionItem.DropDownItems.OfType<ToolStripItem>().Select(w => w.Tag).OfType<LayoutProfile>()))
      {
        collectionItem.Enabled = collectionItem.DropDownItems.Count > 0;
        return;
      }

      // Handlers are detached before Clear so discarded items no longer reference this controller.
      foreach (var w in collectionItem.DropDownItems)
        ((ToolStripItem)w).Click -= q_Click;

      collectionItem.DropDownItems.Clear();

      foreach (var profile in items)
      {
        var item = collectionItem.DropDownItems.Add(profile.Name);
        item.Tag = profile;
        item.Click += q_Click;
      }

      collectionItem.Enabled = collectionItem.DropDownItems.Count > 0;
    }

    public LayoutProfile[] GetAvailableProfiles()
    {
      // An empty array here leaves the submenu empty and disabled.
      if (TabPage == null || TabPage.Series.Length == 0)
        return new LayoutProfile[0];
      
      var arr =
        SerializableSettings<AppSettings>.Instance.CRViewProfiles.Where(profile => CheckProfile(TabPage.Series, profile)).ToArray();

      return arr;
    }

    /// <summary>
    /// A profile qualifies when each FromItems entry is matched by a distinct image, since Remove
    /// drops one occurrence per image. For example, FromItems [A, A] with one A image leaves one
    /// entry, so the result is false. A profile with no FromItems always qualifies.
    /// </summary>
    private bool CheckProfile(ImageSeries[] imageSeries, LayoutProfile profile)
    {
      var tmp = imageSeries.SelectMany(ser => ser, (ser, f) => f);

      var list = new List<OrientationItem>();
      list.AddRange(profile.FromItems);

      foreach (var f in tmp)
      {
        var item = PatientOrientationItem.OrientationFromImage(f);

        if (item != null && list.Contains(item))
          list.Remove(item);

        if (list.Count == 0)
          break;
      }

      return list.Count == 0;
    }
  }
}
