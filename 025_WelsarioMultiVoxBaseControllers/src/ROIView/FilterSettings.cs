/*
 * Lets the user pick one ROI filter type from three check boxes and a filter level on a scroll
 * bar, and keeps both in step with the shared ControllersSettings instance. The constructor loads
 * the stored type and level into the controls while their handlers are detached, then reattaches
 * them. From then on, each check-box or scroll change writes the new value to the field and to
 * ControllersSettings, raises SettingsChanged and refreshes enable states and colors. The series
 * button hands the work to the ROIItemControl passed in.
 */
using System;
using Welsario.MultiVox.Base.Controls;
using Welsario.Framework;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;

namespace Welsario.MultiVox.BaseControllers.ROIView
{
  [BackColorChangeLock(LockColorChanged = true)]
  public partial class FilterSettings : UserControl
  {
    /// <summary>
    /// Null means no filter is selected; after construction it changes only in the check-box
    /// handlers.
    /// </summary>
    private ROIFilterType? roiFilterType;

    public int RoiFilterLevel
    {
      get { return this.roiFilterLevel; }
    }
    /// <summary>
    /// Kept inside the scroll bar's range by the constructor's clamp, so with a range of 1 to 10 a
    /// stored 0 becomes 1 and a stored 15 becomes 10.
    /// </summary>
    private int roiFilterLevel;

    public ROIFilterType? RoiFilterType
    {
      get { return this.roiFilterType; }
    }

    /// <summary>
    /// Raised with this control as sender after the type or level has been written to
    /// ControllersSettings, so subscribers can read the new values from RoiFilterType and
    /// RoiFilterLevel.
    /// </summary>
    public event System.EventHandler SettingsChanged;

    private readonly ROIItemControl roiControl;

    public FilterSettings(ROIItemControl roiControl)
    {
      this.InitializeComponent();
      this.roiControl = roiControl;

      this.roiFilterType = ControllersSettings.Instance.ROIFilterType;
      this.roiFilterLevel = ControllersSettings.Instance.ROIFilterLevel;
      // Detached so that setting Checked below neither writes back to ControllersSettings nor
      // raises SettingsChanged; they are reattached once the controls match the stored state.
      this.checkBox_Sharpen.CheckedChanged -= this.checkBox_Sharpen_CheckedChanged;
      this.checkBox_Smooth.CheckedChanged -= this.checkBox_Smooth_CheckedChanged;
      this.checkBox_Magic.CheckedChanged -= this.checkBox_Magic_CheckedChanged;
      this.hScrollBar_FilterLevel.Scroll -= this.hScrollBar_FilterLevel_Scroll;

      // A null type leaves all three boxes unchecked, and so does an enum value not listed here,
      // although the field keeps that value.
      if (this.roiFilterType.HasValue)
        switch (this.roiFilterType.Value)
        {
          case ROIFilterType.Sharpen:
            this.checkBox_Sharpen.Checked = true;
            break;
          case ROIFilterType.Smooth:
            this.checkBox_Smooth.Checked = true;
            break;
          case ROIFilterType.Magic:
            this.checkBox_Magic.Checked = true;
            break;
        }
      // Assigning a Value outside Minimum..Maximum would throw, so the stored level is clamped
      // first.
      if (this.roiFilterLevel < this.hScrollBar_FilterLevel.Minimum)
        this.roiFilterLevel = this.hScrollBar_FilterLevel.Minimum;
      if (this.roiFilterLevel > this.hScrollBar_FilterLevel.Maximum)
        this.roiFilterLevel = this.hScrollBar_FilterLevel.Maximum;
      this.hScrollBar_FilterLevel.Value = this.roiFilterLevel;

      this.checkBox_Sharpen.CheckedChanged += this.checkBox_Sharpen_CheckedChanged;
      this.checkBox_Smooth.CheckedChanged += this.checkBox_Smooth_CheckedChanged;
      this.checkBox_Magic.CheckedChanged += this.checkBox_Magic_CheckedChanged;
      this.hScrollBar_FilterLevel.Scroll += this.hScrollBar_FilterLevel_Scroll;

      this.UpdateControlStates();
    }

    private void UpdateControlStates()
    {
      // The button and the level bar are usable only while some type is selected; Magic also
      // disables the bar, so its level cannot be changed there.
      this.button_FilterSeries.Enabled = this.hScrollBar_FilterLevel.Enabled = this.roiFilterType.HasValue;
      if (this.roiFilterType == ROIFilterType.Magic)
        this.hScrollBar_FilterLevel.Enabled = false;

      foreach (var checkBox in this.checkBoxes)
      {
        var cb = checkBox;
        // A checked box gets a red background and the others go back to the system control color,
        // which marks the current choice.
        cb.BackColor = (cb.Checked ? Color.Red : SystemColors.Control);
        checkBox.ForeColor = SystemColors.ControlText;
      }

      foreach (var button in new[] { this.button_FilterSeries })
      {
        button.BackColor = SystemColors.Control;
        button.ForeColor = SystemColors.ControlText;
      }
    }

    /// <summary>
    /// Yields the three filter boxes each time it is enumerated; the handlers use it to keep at
    /// most one box checked.
    /// </summary>
    private IEnumerable<CheckBox> checkBoxes
    {
      get
      {
        yield return this.checkBox_Smooth;
        yield return this.checkBox_Magic;
        yield return this.checkBox_Sharpen;
      }
    }

    /// <summary>
    /// Checking Smooth selects and stores it, then unchecks the other two. Each uncheck re-enters
    /// that box's own handler, which finds Smooth still checked and leaves the type alone.
    /// Unchecking Smooth with no other box checked sets the type to null and raises SettingsChanged
    /// once.
    /// </summary>
    private void checkBox_Smooth_CheckedChanged(object sender, EventArgs e)
    {
      if (this.checkBox_Smooth.Checked)
      {
        this.roiFilterType = ControllersSettings.Instance.ROIFilterType = ROIFilterType.Smooth;
        foreach (var cb in this.checkBoxes.Where(w => w != sender))
          cb.Checked = false;
        if (this.SettingsChanged != null)
          this.SettingsChanged(this, EventArgs.Empty);
      }
      if (this.checkBoxes.Where(w => w.Checked).Count() == 0)
      {
        this.roiFilterType = ControllersSettings.Instance.ROIFilterType = null;
        if (this.SettingsChanged != null)
          this.SettingsChanged(this, EventArgs.Empty);
      }
      this.UpdateControlStates();
    }

    /// <summary>
    /// Same flow as the Smooth handler, for the Magic box; selecting Magic also disables the level
    /// bar through UpdateControlStates.
    /// </summary>
    private void checkBox_Magic_CheckedChanged(object sender, EventArgs e)
    {
      if (this.checkBox_Magic.Checked)
      {
        this.roiFilterType = ControllersSettings.Instance.ROIFilterType = ROIFilterType.Magic;
        foreach (var cb in this.checkBoxes.Where(w => w != sender))
          cb.Checked = false;
        if (this.SettingsChanged != null)
          this.SettingsChanged(this, EventArgs.Empty);
      }
      if (this.checkBoxes.Where(w => w.Checked).Count() == 0)
      {
        this.roiFilterType = ControllersSettings.Instance.ROIFilterType = null;
        if (this.SettingsChanged != null)
          this.SettingsChanged(this, EventArgs.Empty);
      }
      this.UpdateControlStates();
    }

    /// <summary>
    /// Same flow as the Smooth handler, for the Sharpen box.
    /// </summary>
    private void checkBox_Sharpen_CheckedChanged(object sender, EventArgs e)
    {
      if (this.checkBox_Sharpen.Checked)
      {
        this.roiFilterType = ControllersSettings.Instance.ROIFilterType = ROIFilterType.Sharpen;
        foreach (var cb in this.checkBoxes.Where(w => w != sender))
          cb.Checked = false;
        if (this.SettingsChanged != null)
          this.SettingsChanged(this, EventArgs.Empty);
      }
      if (this.checkBoxes.Where(w => w.Checked).Count() == 0)
      {
        this.roiFilterType = ControllersSettings.Instance.ROIFilterType = null;
        if (this.SettingsChanged != null)
          this.SettingsChanged(this, EventArgs.Empty);
      }
      this.UpdateControlStates();
    }

    private void hScrollBar_FilterLevel_Scroll(object sender, ScrollEventArgs e)
    {
      // Scroll fires for each scroll step, including while the thumb is dragged, so the level is
      // stored and SettingsChanged is raised every time.
      this.roiFilterLevel = ControllersSettings.Instance.ROIFilterLevel = this.hScrollBar_FilterLevel.Value;
      if (this.SettingsChanged != null)
        this.SettingsChanged(this, EventArgs.Empty);
    }

    private void button_FilterSeries_Click(object sender, EventArgs e)
    {
      // The filtering itself is left to the ROIItemControl given to the constructor; this control
      // only holds the chosen type and level.
      this.roiControl.FilterSeries();
    }
  }
}
