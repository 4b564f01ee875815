/*
 * Collects image series dropped onto the list view and shows each as a 64x64 thumbnail of its
 * center frame. A drop can carry a whole series or a single image, in which case the image's
 * series is taken. A series is added only if it is not already collected, and then the list is
 * rebuilt. OK closes the dialog with DialogResult.OK, and callers then read Series.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.MultiVox.Base.ImagePresentation.Base;
using Welsario.WPF;

namespace Welsario.MultiVox.Base.SeriesSelector.Views
{
  public partial class SeriesSelectorDialog : Form
  {
    private readonly IMessageBox messageBox;
    private readonly IBitmapCreator bitmapCreator;
    public IEnumerable<ImageSeries> Series
    {
      get { return seriesList; }
    }
    /// <summary>
    /// Holds the series in drop order. The Contains check keeps each series here at most once.
    /// </summary>
    private readonly List<ImageSeries> seriesList = new List<ImageSeries>();
    public SeriesSelectorDialog(IMessageBox messageBox, IBitmapCreator bitmapCreator)
    {
      this.bitmapCreator = bitmapCreator;
      this.messageBox = messageBox;

      InitializeComponent();
      listView_Images.AllowDrop = true;
      listView_Images.DragDrop += listView_Images_DragDrop;
      listView_Images.DragEnter += listView_Images_DragEnter;
    }

    private void listView_Images_DragDrop(object sender, DragEventArgs e)
    {
      ImageSeries series = null;
      try
      {
        // If both known formats are offered, the later one in GetFormats order wins. Any other
        // format ends the handler without adding anything, even after a known format was read.
        foreach (string format in e.Data.GetFormats())
        {
          if (format == "Welsario.Imaging.ImageSeries")
          {
            series = (ImageSeries)e.Data.GetData(format);
            continue;
          }
          if (format == "Welsario.Imaging.Image")
          {
            series = ((Image)e.Data.GetData(format)).Series;
            continue;
          }
          return;
        }
        if (series == null) return;
        if (!seriesList.Contains(series))
        {
          seriesList.Add(series);
          UpdateItems();
        }
      }
      finally
      {
        // Running in finally lets the base drop handling happen on every early return as well.
        base.OnDragDrop(e);
      }
    }
    private void listView_Images_DragEnter(object sender, DragEventArgs e)
    {
      foreach (string format in e.Data.GetFormats())
      {
        if (format == "Welsario.Imaging.ImageSeries" || format == "Welsario.Imaging.Image")
        {
          e.Effect = DragDropEffects.Copy;
        }
      }
      base.OnDragEnter(e);
    }

    private void UpdateItems()
    {
      listView_Images.Items.Clear();
      // A new ImageList is built on each rebuild. Each ImageIndex is the count before Add, so the
      // third series gets index 2 and its own thumbnail.
      var _imageList = new ImageList();
      _imageList.ImageSize = new System.Drawing.Size(64, 64);
      listView_Images.LargeImageList = _imageList;

      foreach (var entry in seriesList)
      {
        var image = bitmapCreator.CreateImage(entry.CenterFrame, 64, 64);
        var item = new ListViewItem();
        item.Tag = entry.CenterFrame;
        item.ImageIndex = _imageList.Images.Count;
        _imageList.Images.Add(image);
        listView_Images.Items.Add(item);
      }
    }

    private void button_OK_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
      Close();
    }
  }
}
