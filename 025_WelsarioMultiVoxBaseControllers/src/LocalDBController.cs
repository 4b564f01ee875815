/*
 * Adds one File-menu entry that opens the local storage window, and keeps at most one such window
 * open, shared by all controller instances. Clicking the entry or calling Show hands the
 * controller's owner mode to the static opener. The opener creates, wires and shows the form only
 * when none is open. The form's close handler clears the shared reference so that the next request
 * builds a new form.
 */
using System;
using System.Collections.Generic;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.Windows.Controls;
using Welsario.Imaging.Native;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Dialogs.LocalDB;
using System.IO;
using Welsario.MultiVox.Configuration.Data;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Lib.Data;
using System.Windows.Forms;
using Welsario.Dicom.Imaging.WinMetadata;
using Welsario.Dicom.Imaging.Series;
using Welsario.Math.MV3DMath;

namespace Welsario.MultiVox.BaseControllers
{
  public class LocalDBController : GroupController<IImageSeriesContainer>
  {
    private ModeBase ownerMode;
    /// <summary>
    /// Static, so all instances share it. It is non-null while the window is open.
    /// </summary>
    private static LocalDBForm form;

    public ModeBase OwnerMode 
    {
      get { return ownerMode; }
      set { ownerMode = value; }
    }

    /// <summary>
    /// Each read builds a new dictionary, but every one holds the same fileCollection.
    /// </summary>
    public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
    {
      get
      {
        Dictionary<MenuCategory, ToolStripItemCollection> ret = new Dictionary<MenuCategory, ToolStripItemCollection>();
        ret.Add(MenuCategory.File, fileCollection);
        return ret;
      }
    }

    /// <summary>
    /// Its ToolStrip owner is created only to construct the collection. The constructor fills it
    /// once.
    /// </summary>
    private ToolStripItemCollection fileCollection = new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[0]);

    public LocalDBController()
      : base() 
    {
      InitFileCollection();
    }

    #region Init Menu Collections
    private void InitFileCollection()
    {
      ToolStripMenuItem tsmi;
      tsmi = new ToolStripMenuItem(Properties.Resources.String_LocalStorage);
      tsmi.Click += new EventHandler(tsmi_Click);
      fileCollection.Add(tsmi);
    }
    #endregion

    #region MenuItems onClick Handlers
    private void tsmi_Click(object sender, EventArgs e)
    {
      // Uses whatever OwnerMode holds at click time.
      ShowLocalDBForm(ownerMode);
    }
    #endregion

    public void Show()
    {
      ShowLocalDBForm(ownerMode);
    }

    public static void ShowLocalDBForm(ModeBase ownerMode)
    {
      // When a form is already open, the call does nothing: it neither focuses the form nor
      // applies a different ownerMode.
      if (form == null)
      {
        form = new LocalDBForm(ownerMode);
        form.FormClosed += new FormClosedEventHandler(form_FormClosed);
        form.Show(MultiVoxInstance.MainForm);
      }
    }

    private static void form_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Unhooking first and then clearing the field lets the next call create and show a new form.
      form.FormClosed -= form_FormClosed;
      form = null;
    }

    #region IController Members

    protected override void RegisterWindow(IImageSeriesContainer window)
    {
    }

    protected override void UnRegisterWindow(IImageSeriesContainer window)
    {
    }

    /// <summary>
    /// Not used control
    /// </summary>
    public override UserControl UserControl
    {
      get { return null; }
    }

    #endregion
  }
}
