/*
 * Saves an image series as an XML description plus one binary box file. For GZIP-stored images,
 * Save compresses the pixels into new box sections and writes each DICOM data set once, without
 * its pixel data. Other images reference their existing stores, and plain files are registered
 * through IFileStoreToGuid. After the loop, a box that received sections is registered and its
 * guid is written into the pending ABBDataSource elements and those images' descriptions; an empty
 * box file is deleted. ABB and FileGuids expose state from Save.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Welsario.Framework;
using System.Xml;
using System.Xml.XPath;
using System.IO;

namespace Welsario.Imaging.Store {
  public class ImageSeriesStore {

    ImageSeries series;
    IProgress progress;
    string fileName;
    IFileStoreToGuid fileStoreToGuid;

    bool storeScale = true;
    bool storeLut = true;
    bool storeTransform = true;

    /// <summary>
    /// Guids of every file the saved XML references. The list is added to by each Save and never
    /// cleared.
    /// </summary>
    List<Guid> fileGuids = new List<Guid>();

    BinaryBox aBB;
    /// <summary>
    /// A 10x10 buffer in format Y that ImageActivator hands out for EmptyImageBufferSource
    /// elements.
    /// </summary>
    static ImageBuffer emptyImageData = new ImageBuffer(10, 10, PixelFormat.Y);

    public static ImageBuffer EmptyImageData {
      get { return emptyImageData; }
    }

    public bool StoreScale {
      get { return storeScale; }
      set { storeScale = value; }
    }
    public bool StoreLut {
      get { return storeLut; }
      set { storeLut = value; }
    }
    public bool StoreTransform {
      get { return storeTransform; }
      set { storeTransform = value; }
    }

    /// <summary>
    /// Set when Save starts. After Save returns, it refers to a box already disposed by the using
    /// block.
    /// </summary>
    public BinaryBox ABB {
      get {
        return aBB;
      }
    }

    public IFileStoreToGuid FileStoreToGuid {
      get {
        return fileStoreToGuid;
      }
    }

    public string FileName {
      get {
        return fileName;
      }
    }

    public ImageSeries Series {
      get {
        return series;
      }
    }

    public IProgress Progress {
      get {
        return progress;
      }
      set {
        progress = value;
      }
    }

    /// <summary>
    /// Returns a copy, so callers cannot change the internal list.
    /// </summary>
    public Guid[] FileGuids {
      get {
        return fileGuids.ToArray();
      }
    }

    public ImageSeriesStore(ImageSeries series, string fileName, IFileStoreToGuid fileStoreToGuid) {
      this.series = series;
      this.fileName = fileName;
      this.fileStoreToGuid = fileStoreToGuid;
    }



    public XmlDocument Save(IProgress progress) {

      List<Guid> dicomDatasetGuids = new List<Guid>();

      XmlDocument result = new XmlDocument();
      result.AppendChild(result.CreateElement("ImageSeries"));
      result.DocumentElement.SetAttribute("Guid", series.Guid.ToString());
      result.DocumentElement.SetAttribute("Version", "1.0");
      if (series.SeriesDbInfo != null) {
        result.DocumentElement.AppendChild(result.ImportNode(series.SeriesDbInfo, true));
      }
      if (series.InfoEx != null && series.InfoEx.Modality != null) {
        result.DocumentElement.SetAttribute("Modality", series.InfoEx.Modality);
      }

      bool storeIsOmmited = false;
      // Maps each file name to its guid so a file referenced by many frames is registered only
      // once per Save. This local dictionary hides the field with the same name.
      Dictionary<string, Guid> fileGuids = new Dictionary<string, Guid>();
      // Maps box guid to image, so the image's store description can be updated once the box
      // file's guid is known.
      Dictionary<Guid, Image> rimages_gz = new Dictionary<Guid, Image>();
      // FileMode.Create truncates any existing file at this path.
      using (Stream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Read)) {
        using (BinaryBox binaryBox = new BinaryBox(BinaryBox.BinaryBoxMode.ABBWritingUncompressed, fileStream)) {
          aBB = binaryBox;
          if (progress != null) {
            progress.Maximum = series.Count;
            progress.StatusText = Properties.Resources.String_WritingToCache;
            progress.Value = 0;
          }

          foreach (Image im in series) {
            XmlElement imElement = result.CreateElement("Image");
            if (im.FrameDbInfo != null) {
              imElement.AppendChild(result.ImportNode(im.FrameDbInfo, true));
            }

            imElement.SetAttribute("Guid", im.Guid.ToString());

            imElement.SetAttribute("Width", im.Width.ToString());
            imElement.SetAttribute("Height", im.Height.ToString());
            imElement.SetAttribute("Format", im.Format.ToString());
            if (storeScale) {
              // Making sure that ScaleY containts point separator .
              imElement.SetAttribute("ScaleX", im.Scale.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
              imElement.SetAttribute("ScaleY", im.Scale.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            if (storeTransform) {
              imElement.AppendChild(Transform.Save(result, im.Transform));
            }

            if (storeLut && im.Lut != null && im.Lut.Params != null) {
              imElement.AppendChild(im.Lut.Save(result));
            }

            // If it is gzip-able then let's gzip it.

            if (im.StoreDescription.StoreType == StoreType.GZIPCompressed) {
              XmlElement dataSource = GetDataSource(im, result);
              rimages_gz[new Guid(dataSource.GetAttribute("BoxGuid"))] = im;
              imElement.AppendChild(dataSource);

              // Dicom data set?

              if (im.DataSet != null) {
                // Any nonzero return from BeginBinary for a data set section aborts the save.
                if (!dicomDatasetGuids.Contains(im.DataSet.Guid)) {
                  long bbPos = ABB.BeginBinary(im.DataSet.Guid);
                  if (bbPos != 0) {
                    throw new Exception("BinaryBox create section exception");
                  }

                  List<Welsario.Dicom.Lib.DicomElement> serialization_cache = new List<Welsario.Dicom.Lib.DicomElement>();
                  // Working on a clone keeps the image's own data set intact. Pixel-data elements
                  // are collected first and removed afterwards, not during the enumeration of ds.
                  Welsario.Dicom.Lib.DicomDataSet ds = im.DataSet.Clone();
                  foreach (Welsario.Dicom.Lib.DicomElement d in ds) {
                    if (d.PixelData) serialization_cache.Add(d);
                  }
                  foreach (Welsario.Dicom.Lib.DicomElement d in serialization_cache) {
                    ds.RemoveItem(d.Tag);
                  }
                  Welsario.Dicom.Lib.DicomWriter dw = new Welsario.Dicom.Lib.DicomWriter(ABB.Stream);
                  dw.Write(ds);

                  ABB.EndBinary();

                  dicomDatasetGuids.Add(im.DataSet.Guid);
                }
                imElement.SetAttribute("ABBDicomDataSetBoxGuid", im.DataSet.Guid.ToString());
              }

            } else {
              if (im.StoreDescription.StoreType == StoreType.ABB && im.DataSet != null) {                
                imElement.SetAttribute("ABBDicomDataSetBoxGuid", im.DataSet.Guid.ToString());
              }
              // A FILE store without a db guid is registered once per file name. Its data set
              // supplies the SOP Instance UID.
              if (im.StoreDescription.StoreType == StoreType.FILE && im.StoreDescription.DbFileGuid == Guid.Empty) {
                if (!fileGuids.ContainsKey(im.StoreDescription.FileName)) {
                  fileGuids[im.StoreDescription.FileName] = StoreFileStoreToGuid(fileStoreToGuid, im.StoreDescription.FileName, im.DataSet);
                }
                im.StoreDescription.DbFileGuid = fileGuids[im.StoreDescription.FileName];
              }

              // Empty stores reference no file, so they add no guid.
              if (im.StoreDescription.StoreType!=StoreType.Empty)
                if (!this.fileGuids.Contains(im.StoreDescription.DbFileGuid)) {
                  this.fileGuids.Add(im.StoreDescription.DbFileGuid);
                }
              imElement.AppendChild(im.StoreDescription.GetStoreXMLElement(result));

            }

            result.DocumentElement.AppendChild(imElement);
            if (progress != null)
              progress.Increment(1);
          }

          // A box with zero sections means no image was GZIP-stored, so the file is deleted below
          // instead of registered.
          storeIsOmmited = aBB.BinaryCount == 0;
        }
      }

      if (storeIsOmmited == false) {
        Guid abbGuid = StoreFileStoreToGuid(fileStoreToGuid, fileName, null);
        this.fileGuids.Add(abbGuid);
        XmlNodeList lst = result.DocumentElement.SelectNodes("Image/ABBDataSource");
        foreach (XmlElement binnode in lst) {
          if (binnode.GetAttribute("FileGuid") == String.Empty) {
            binnode.SetAttribute("FileGuid", abbGuid.ToString());

            // Every ABBDataSource without a FileGuid came from SaveGZIPCompressed and was recorded
            // in rimages_gz, so this lookup finds it.
            Image im = rimages_gz[new Guid(binnode.GetAttribute("BoxGuid"))];
            im.StoreDescription.FromElement(binnode);
          }
        }
      } else {

        System.IO.File.Delete(fileName);
      }
      if (progress != null) {
        progress.StatusText = Properties.Resources.String_WritingComplete;
        progress.Value = 0;
      }

      return result;
    }

    /// <summary>
    /// Opens the file read-only and passes its stream, length and SOP Instance UID (null when there
    /// is no data set) to the guid registry.
    /// </summary>
    static Guid StoreFileStoreToGuid(IFileStoreToGuid fstore, string name, Welsario.Dicom.Lib.DicomDataSet dicomDataSet) {
      string s = null;
      if(dicomDataSet!=null)
      {
        Welsario.Dicom.Lib.SOPCommonModule module = new Welsario.Dicom.Lib.SOPCommonModule(dicomDataSet);
        s = module.SOPInstanceUID;
      }
      using (Stream stream = new FileStream(name, FileMode.Open, FileAccess.Read, FileShare.Read)) {
        return fstore.FileStoreToGuid(stream, stream.Length, s);
      }
    }

    XmlElement GetDataSource(Image image, XmlDocument document) {
      return SaveGZIPCompressed(image, document);
    }

    /// <summary>
    /// Section layout: gzip pixel bytes, then Width, Height, the Format string, the "ABBFRAME"
    /// marker, and finally the trailer length as an int. A reader can find the trailer from the
    /// section end. Example for format "Y": 4+4+2+9 = 19 trailer bytes, then 19 is written.
    /// </summary>
    XmlElement SaveGZIPCompressed(Image image, XmlDocument document) {
      XmlElement imEl = document.CreateElement("ABBDataSource");

      Guid boxGuid = Guid.NewGuid();
      imEl.SetAttribute("StoreType", "GZIP");
      imEl.SetAttribute("BoxGuid", boxGuid.ToString());

      ABB.BeginBinary(boxGuid);

      // Pitch must be a multiple of Width. For example, width 512 with pitch 1024 passes, while
      // pitch 1030 throws.
      if (image.Data.Pitch % image.Data.Width != 0)
        throw new Exception("Pitched images store not implemented yet");

      using (DirectBufferScope buffer = DirectImageBufferProxy.GetBufferScope(image.Data)) {

        using (MemBufferStream mstream = new MemBufferStream(buffer.Buffer.MemBuffer)) {

          // leaveOpen is true so disposing the GZipStream writes the gzip footer without closing
          // the box stream.
          using (System.IO.Compression.GZipStream stream3 = new System.IO.Compression.GZipStream(ABB.Stream, System.IO.Compression.CompressionMode.Compress, true)) {
            StreamsCopy(mstream, stream3, buffer.Buffer.MemBuffer.Length);
          }
        }
      }
      BinaryWriter writer = new BinaryWriter(ABB.Stream, Encoding.ASCII);
      long pos1 = ABB.Stream.Position;
      writer.Write(image.Width);
      writer.Write(image.Height);
      writer.Write(image.Format.ToString());
      writer.Write("ABBFRAME");
      long pos2 = ABB.Stream.Position;
      writer.Write((int)(pos2 - pos1));
      ABB.EndBinary();
      return imEl;

    }
    /// <summary>
    /// Copies in chunks of up to 64 KiB and clamps the last read to the bytes still needed. For
    /// count 150000, reads are 65536, 65536, then 18928, and the loop breaks at the total. It also
    /// stops after any read shorter than the buffer.
    /// </summary>
    void StreamsCopy(Stream source, Stream dest, long count)
    {

      long readTotal = 0;
      byte[] bufIn = new byte[65536];
      int readCurrent = 0;
      do {
        if (count - readTotal < bufIn.Length) { // If near the end
          readCurrent = source.Read(bufIn, 0, (int)(count - readTotal));
        } else
          readCurrent = source.Read(bufIn, 0, bufIn.Length);

        readTotal += readCurrent;
        dest.Write(bufIn, 0, readCurrent);
        if (readTotal == count) break;
      } while (readCurrent >= bufIn.Length);

    }
  }
}
