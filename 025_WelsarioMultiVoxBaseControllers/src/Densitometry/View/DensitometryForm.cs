/*
 * Shows densitometry results in a grid and binds the window's buttons to commands from the
 * contour, marker and computation view models. The constructor binds the controls, subscribes to
 * changes in the result records and fills the table once. Closing the form disposes the binders
 * and unsubscribes. UpdateTable rebuilds the whole row list on each change and hands it to the
 * grid, whose columns bind to RowItem properties by name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Welsario.MultiVox.Base;
using Telerik.WinControls.UI;
using Welsario.MultiVox.BaseControllers.Properties;

namespace Welsario.MultiVox.BaseControllers.Densitometry.View
{
  internal class DensitometryForm : RadForm
  {
    private readonly Base.ResultState result;
    private readonly ViewModel.ComputationViewModel computation;

    public DensitometryForm(ViewModel.CreateContoursViewModel model, ViewModel.ComputationViewModel computation, ViewModel.MarkersViewModel markers, Base.ResultState result)
    {
      InitializeComponent();

      this.result = result;
      this.computation = computation;
      // Collects the binders so one Dispose call on close releases all of them.
      var disposables = new DisposablesCollection();

      disposables.Add(new Welsario.MultiVox.Base.Views.RadButtonCommandBinder(radButton_StartTrabecular, model.StartTrabecularContourCommand));
      disposables.Add(new Welsario.MultiVox.Base.Views.RadButtonCommandBinder(radButton_StartCortical, model.StartCorticalContourCommand));

      disposables.Add(new Welsario.MultiVox.Base.Views.RadDropDownButtonCommandCollectionBinder(radDropDownButton_EditMarkers, markers.EditMarker));

      disposables.Add(new Welsario.MultiVox.Base.Views.RadButtonCommandBinder(radButton_ToClipboard, computation.CopyResultToClipboard));

      // Kept in a variable so the same delegate instance can be removed in FormClosed; writing an
      // inline delegate twice would leave the subscription in place.
      System.EventHandler recordsChanged = delegate
      {
        UpdateTable();
      };

      // Disposing the binders and detaching from the results on close releases the form's hold
      // on the view-model commands and the results' hold on the form.
      FormClosed += delegate
      {
        disposables.Dispose();
        result.Records.ItemChanged -= recordsChanged;
      };

      result.Records.ItemChanged += recordsChanged;

      // Fills the grid with the records that exist now; later changes arrive through
      // recordsChanged.
      UpdateTable();
    }

    /// <summary>
    /// Property names must match the columns' DataPropertyName values, or the affected column shows
    /// nothing.
    /// </summary>
    private class RowItem
    {
      public string FrameNumber { get; set; }
      public string Contour { get; set; }
      public string Value { get; set; }
    }

    private void UpdateTable()
    {
      var rows = new List<RowItem>();
      // A null record list yields an empty row list, so the grid is cleared instead of keeping old
      // rows.
      if (result.Records.Item != null)
      {
        int frame = 1;
        foreach (var record in result.Records.Item)
        {
          // Each record gives two rows. For example, with Trabecular 0.4567 and Cortical null, the
          // values read "0.457" and "-".
          rows.Add(new RowItem() { FrameNumber = Properties.Resources.String_Densitometry_FrameN + " " + frame.ToString(), Contour = Properties.Resources.String_Densitometry_Trabecular, Value = record.Trabecular.HasValue ? record.Trabecular.Value.ToString("0.000") : "-" });
          // A single space keeps the frame label to the first row of each pair.
          rows.Add(new RowItem() { FrameNumber = " ", Contour = Properties.Resources.String_Densitometry_Cortical, Value = record.Cortical.HasValue ? record.Cortical.Value.ToString("0.000") : "-" });

          ++frame;
        }
      }

      // List raises no change notifications, so the list is rebuilt and reassigned rather than
      // edited in place.
      dataGridView.DataSource = rows;
    }

    #region Windows Form Designer generated code

    private System.ComponentModel.IContainer components;
    private Telerik.WinControls.UI.RadButton radButton_StartTrabecular;
    private Telerik.WinControls.UI.RadButton radButton_StartCortical;
    private Telerik.WinControls.UI.RadDropDownButton radDropDownButton_EditMarkers;
    private Telerik.WinControls.UI.RadLabel radLabel_EditMarkers;
    private System.Windows.Forms.DataGridView dataGridView;
    private Telerik.WinControls.UI.RadButton radButton_ToClipboard;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column2;

    /// <summary>
    /// Disposes only the designer components; the binders are released in the FormClosed handler
    /// instead.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DensitometryForm));
      this.radButton_StartTrabecular = new Telerik.WinControls.UI.RadButton();
      this.radButton_StartCortical = new Telerik.WinControls.UI.RadButton();
      this.radDropDownButton_EditMarkers = new Telerik.WinControls.UI.RadDropDownButton();
      this.radLabel_EditMarkers = new Telerik.WinControls.UI.RadLabel();
      this.dataGridView = new System.Windows.Forms.DataGridView();
      this.radButton_ToClipboard = new Telerik.WinControls.UI.RadButton();
      this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.radButton_StartTrabecular)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radButton_StartCortical)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radDropDownButton_EditMarkers)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabel_EditMarkers)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radButton_ToClipboard)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // radButton_StartTrabecular
      // 
      this.radButton_StartTrabecular.AccessibleDescription = null;
      this.radButton_StartTrabecular.AccessibleName = null;
      resources.ApplyResources(this.radButton_StartTrabecular, "radButton_StartTrabecular");
      this.radButton_StartTrabecular.BackgroundImage = null;
      this.radButton_StartTrabecular.Font = null;
      this.radButton_StartTrabecular.Name = "radButton_StartTrabecular";
      this.radButton_StartTrabecular.RootElement.AccessibleDescription = null;
      this.radButton_StartTrabecular.RootElement.AccessibleName = null;
      this.radButton_StartTrabecular.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radButton_StartTrabecular.RootElement.Alignment")));
      this.radButton_StartTrabecular.RootElement.AngleTransform = ((float)(resources.GetObject("radButton_StartTrabecular.RootElement.AngleTransform")));
      this.radButton_StartTrabecular.RootElement.FlipText = ((bool)(resources.GetObject("radButton_StartTrabecular.RootElement.FlipText")));
      this.radButton_StartTrabecular.RootElement.KeyTip = resources.GetString("radButton_StartTrabecular.RootElement.KeyTip");
      this.radButton_StartTrabecular.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radButton_StartTrabecular.RootElement.Margin")));
      this.radButton_StartTrabecular.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("radButton_StartTrabecular.RootElement.Padding")));
      this.radButton_StartTrabecular.RootElement.Text = null;
      this.radButton_StartTrabecular.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radButton_StartTrabecular.RootElement.TextOrientation")));
      this.radButton_StartTrabecular.RootElement.ToolTipText = resources.GetString("radButton_StartTrabecular.RootElement.ToolTipText");
      this.radButton_StartTrabecular.TextWrap = true;
      // 
      // radButton_StartCortical
      // 
      this.radButton_StartCortical.AccessibleDescription = null;
      this.radButton_StartCortical.AccessibleName = null;
      resources.ApplyResources(this.radButton_StartCortical, "radButton_StartCortical");
      this.radButton_StartCortical.BackgroundImage = null;
      this.radButton_StartCortical.Font = null;
      this.radButton_StartCortical.Name = "radButton_StartCortical";
      this.radButton_StartCortical.RootElement.AccessibleDescription = null;
      this.radButton_StartCortical.RootElement.AccessibleName = null;
      this.radButton_StartCortical.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radButton_StartCortical.RootElement.Alignment")));
      this.radButton_StartCortical.RootElement.AngleTransform = ((float)(resources.GetObject("radButton_StartCortical.RootElement.AngleTransform")));
      this.radButton_StartCortical.RootElement.FlipText = ((bool)(resources.GetObject("radButton_StartCortical.RootElement.FlipText")));
      this.radButton_StartCortical.RootElement.KeyTip = resources.GetString("radButton_StartCortical.RootElement.KeyTip");
      this.radButton_StartCortical.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radButton_StartCortical.RootElement.Margin")));
      this.radButton_StartCortical.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("radButton_StartCortical.RootElement.Padding")));
      this.radButton_StartCortical.RootElement.Text = null;
      this.radButton_StartCortical.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radButton_StartCortical.RootElement.TextOrientation")));
      this.radButton_StartCortical.RootElement.ToolTipText = resources.GetString("radButton_StartCortical.RootElement.ToolTipText");
      this.radButton_StartCortical.TextWrap = true;
      // 
      // radDropDownButton_EditMarkers
      // 
      this.radDropDownButton_EditMarkers.AccessibleDescription = null;
      this.radDropDownButton_EditMarkers.AccessibleName = null;
      resources.ApplyResources(this.radDropDownButton_EditMarkers, "radDropDownButton_EditMarkers");
      this.radDropDownButton_EditMarkers.BackgroundImage = null;
      this.radDropDownButton_EditMarkers.Font = null;
      this.radDropDownButton_EditMarkers.Name = "radDropDownButton_EditMarkers";
      this.radDropDownButton_EditMarkers.RootElement.AccessibleDescription = null;
      this.radDropDownButton_EditMarkers.RootElement.AccessibleName = null;
      this.radDropDownButton_EditMarkers.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radDropDownButton_EditMarkers.RootElement.Alignment")));
      this.radDropDownButton_EditMarkers.RootElement.AngleTransform = ((float)(resources.GetObject("radDropDownButton_EditMarkers.RootElement.AngleTransform")));
      this.radDropDownButton_EditMarkers.RootElement.FlipText = ((bool)(resources.GetObject("radDropDownButton_EditMarkers.RootElement.FlipText")));
      this.radDropDownButton_EditMarkers.RootElement.KeyTip = resources.GetString("radDropDownButton_EditMarkers.RootElement.KeyTip");
      this.radDropDownButton_EditMarkers.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radDropDownButton_EditMarkers.RootElement.Margin")));
      this.radDropDownButton_EditMarkers.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("radDropDownButton_EditMarkers.RootElement.Padding")));
      this.radDropDownButton_EditMarkers.RootElement.Text = null;
      this.radDropDownButton_EditMarkers.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radDropDownButton_EditMarkers.RootElement.TextOrientation")));
      this.radDropDownButton_EditMarkers.RootElement.ToolTipText = resources.GetString("radDropDownButton_EditMarkers.RootElement.ToolTipText");
      // 
      // radLabel_EditMarkers
      // 
      this.radLabel_EditMarkers.AccessibleDescription = null;
      this.radLabel_EditMarkers.AccessibleName = null;
      resources.ApplyResources(this.radLabel_EditMarkers, "radLabel_EditMarkers");
      this.radLabel_EditMarkers.BackgroundImage = null;
      this.radLabel_EditMarkers.Font = null;
      this.radLabel_EditMarkers.Image = null;
      this.radLabel_EditMarkers.Name = "radLabel_EditMarkers";
      this.radLabel_EditMarkers.RootElement.AccessibleDescription = null;
      this.radLabel_EditMarkers.RootElement.AccessibleName = null;
      this.radLabel_EditMarkers.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel_EditMarkers.RootElement.Alignment")));
      this.radLabel_EditMarkers.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel_EditMarkers.RootElement.AngleTransform")));
      this.radLabel_EditMarkers.RootElement.FlipText = ((bool)(resources.GetObject("radLabel_EditMarkers.RootElement.FlipText")));
      this.radLabel_EditMarkers.RootElement.KeyTip = resources.GetString("radLabel_EditMarkers.RootElement.KeyTip");
      this.radLabel_EditMarkers.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel_EditMarkers.RootElement.Margin")));
      this.radLabel_EditMarkers.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel_EditMarkers.RootElement.Padding")));
      this.radLabel_EditMarkers.RootElement.Text = null;
      this.radLabel_EditMarkers.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel_EditMarkers.RootElement.TextOrientation")));
      this.radLabel_EditMarkers.RootElement.ToolTipText = resources.GetString("radLabel_EditMarkers.RootElement.ToolTipText");
      // 
      // dataGridView
      // 
      this.dataGridView.AccessibleDescription = null;
      this.dataGridView.AccessibleName = null;
      this.dataGridView.AllowUserToAddRows = false;
      this.dataGridView.AllowUserToDeleteRows = false;
      resources.ApplyResources(this.dataGridView, "dataGridView");
      this.dataGridView.BackgroundImage = null;
      this.dataGridView.CausesValidation = false;
      this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.Column1,
            this.Column2});
      this.dataGridView.Font = null;
      this.dataGridView.MultiSelect = false;
      this.dataGridView.Name = "dataGridView";
      this.dataGridView.ReadOnly = true;
      this.dataGridView.RowHeadersVisible = false;
      this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dataGridView.ShowCellErrors = false;
      this.dataGridView.ShowCellToolTips = false;
      this.dataGridView.ShowEditingIcon = false;
      this.dataGridView.ShowRowErrors = false;
      // 
      // radButton_ToClipboard
      // 
      this.radButton_ToClipboard.AccessibleDescription = null;
      this.radButton_ToClipboard.AccessibleName = null;
      resources.ApplyResources(this.radButton_ToClipboard, "radButton_ToClipboard");
      this.radButton_ToClipboard.BackgroundImage = null;
      this.radButton_ToClipboard.Font = null;
      this.radButton_ToClipboard.Name = "radButton_ToClipboard";
      this.radButton_ToClipboard.RootElement.AccessibleDescription = resources.GetString("radButton_ToClipboard.RootElement.AccessibleDescription");
      this.radButton_ToClipboard.RootElement.AccessibleName = resources.GetString("radButton_ToClipboard.RootElement.AccessibleName");
      this.radButton_ToClipboard.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radButton_ToClipboard.RootElement.Alignment")));
      this.radButton_ToClipboard.RootElement.AngleTransform = ((float)(resources.GetObject("radButton_ToClipboard.RootElement.AngleTransform")));
      this.radButton_ToClipboard.RootElement.FlipText = ((bool)(resources.GetObject("radButton_ToClipboard.RootElement.FlipText")));
      this.radButton_ToClipboard.RootElement.KeyTip = resources.GetString("radButton_ToClipboard.RootElement.KeyTip");
      this.radButton_ToClipboard.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radButton_ToClipboard.RootElement.Margin")));
      this.radButton_ToClipboard.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("radButton_ToClipboard.RootElement.Padding")));
      this.radButton_ToClipboard.RootElement.Text = null;
      this.radButton_ToClipboard.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radButton_ToClipboard.RootElement.TextOrientation")));
      this.radButton_ToClipboard.RootElement.ToolTipText = resources.GetString("radButton_ToClipboard.RootElement.ToolTipText");
      // 
      // Column3
      // 
      this.Column3.DataPropertyName = "FrameNumber";
      resources.ApplyResources(this.Column3, "Column3");
      this.Column3.Name = "Column3";
      this.Column3.ReadOnly = true;
      // 
      // Column1
      // 
      this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.Column1.DataPropertyName = "Contour";
      resources.ApplyResources(this.Column1, "Column1");
      this.Column1.Name = "Column1";
      this.Column1.ReadOnly = true;
      this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // Column2
      // 
      this.Column2.DataPropertyName = "Value";
      resources.ApplyResources(this.Column2, "Column2");
      this.Column2.Name = "Column2";
      this.Column2.ReadOnly = true;
      this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // DensitometryForm
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.radButton_ToClipboard);
      this.Controls.Add(this.radButton_StartCortical);
      this.Controls.Add(this.dataGridView);
      this.Controls.Add(this.radLabel_EditMarkers);
      this.Controls.Add(this.radDropDownButton_EditMarkers);
      this.Controls.Add(this.radButton_StartTrabecular);
      this.Font = null;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Icon = null;
      this.KeyPreview = true;
      this.Name = "DensitometryForm";
      this.RootElement.AccessibleDescription = null;
      this.RootElement.AccessibleName = null;
      this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("DensitometryForm.RootElement.Alignment")));
      this.RootElement.AngleTransform = ((float)(resources.GetObject("DensitometryForm.RootElement.AngleTransform")));
      this.RootElement.ApplyShapeToControl = true;
      this.RootElement.FlipText = ((bool)(resources.GetObject("DensitometryForm.RootElement.FlipText")));
      this.RootElement.KeyTip = resources.GetString("DensitometryForm.RootElement.KeyTip");
      this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("DensitometryForm.RootElement.Margin")));
      this.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("DensitometryForm.RootElement.Padding")));
      this.RootElement.Text = null;
      this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("DensitometryForm.RootElement.TextOrientation")));
      this.RootElement.ToolTipText = resources.GetString("DensitometryForm.RootElement.ToolTipText");
      ((System.ComponentModel.ISupportInitialize)(this.radButton_StartTrabecular)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radButton_StartCortical)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radDropDownButton_EditMarkers)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabel_EditMarkers)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radButton_ToClipboard)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
