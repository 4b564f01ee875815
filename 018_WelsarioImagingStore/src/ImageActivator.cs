/*
 * Rebuilds an Image object from one Image XML element. It first picks a pixel buffer from one of
 * three places: a per-call cache keyed by a hash of the ModuleDataSource XML, the shared empty
 * placeholder buffer, or a new buffer store built by GetBufferStore. It then adds scale, guid,
 * DICOM data set, frame info, LUT and transform. The binaryBoxes dictionary and the dataSets list
 * are passed in by the caller and filled lazily, so later images reuse boxes and parsed data sets.
 * Locks on the dictionary and on each box serialize work on a shared box stream.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Welsario.Framework;
using Welsario.Dicom.Lib;
using System.Drawing;
using Welsario.Imaging.Overlay;
using Welsario.Math;

using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Welsario.Imaging.Store {
  public class ImageActivator {
    private readonly IReadonlyStreamFactory readonlyStreamFactory;
    public ImageActivator(IReadonlyStreamFactory readonlyStreamFactory) {
      this.readonlyStreamFactory = readonlyStreamFactory;
    }
    public Image CreateImage(XmlElement image_el, string filePath, Dictionary<Guid, BinaryBox> binaryBoxes, List<DicomDataSet> dataSets)
    {
      // A new empty cache is passed, so buffers are not shared with images built by other calls.
      return CreateImage(image_el, filePath, binaryBoxes, dataSets, new Dictionary<Guid, IImageBuffer>());
    }

    public Image CreateImage(XmlElement image_el, string filePath, Dictionary<Guid, BinaryBox> binaryBoxes, List<DicomDataSet> dataSets, Dictionary<Guid, IImageBuffer> pixelDataCache) {
      float scalex, scaley;
      string scaleX = image_el.GetAttribute("ScaleX");
      string scaleY = image_el.GetAttribute("ScaleY");
      // A missing or unparsable scale becomes 1. Invariant culture matches how
      // ImageSeriesStore.Save writes ScaleX and ScaleY.
      if (!float.TryParse(scaleX, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out scalex)) scalex = 1f;
      if (!float.TryParse(scaleY, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out scaley)) scaley = 1f;
      DBStoreDescription storeDesc = null;
      IImageBuffer imageBufferStore = null;
      XmlElement moduleDataSource = (XmlElement)image_el.SelectSingleNode(".//ModuleDataSource");
      Guid pixelDataGuid = Guid.Empty;
      if (moduleDataSource != null)
      {
        MD5 md5 = System.Security.Cryptography.MD5.Create();

        // MD5 yields 16 bytes, exactly a Guid's size. Images whose ModuleDataSource XML is
        // identical map to the same key and share one buffer.
        pixelDataGuid = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(moduleDataSource.OuterXml)));
        // On a miss, storeDesc stays null and the buffer is built further down, which also fills
        // storeDesc.
        if (pixelDataCache.TryGetValue(pixelDataGuid, out imageBufferStore))
        {
          storeDesc = new DBStoreDescription();
          storeDesc.FromElement(moduleDataSource);
        }
        else
          imageBufferStore = null;
      }
      XmlElement emptyImageBufferSource = (XmlElement)image_el.SelectSingleNode(".//EmptyImageBufferSource");
      // This overrides any cache hit and uses the static placeholder from
      // ImageSeriesStore.EmptyImageData.
      if (emptyImageBufferSource != null) {
        imageBufferStore = ImageSeriesStore.EmptyImageData;
        storeDesc = new DBStoreDescription() { StoreType = StoreType.Empty };
      }
      if (imageBufferStore == null) {
        // GetBufferStore returns null when no known source element exists. A null store fails the
        // 'is' test and takes the attribute path.
        IImageBufferStore bufferStore = GetBufferStore(image_el, filePath, binaryBoxes, out storeDesc, pixelDataCache);
        if (bufferStore is IBrowseableBufferStore) {
          IBrowseableBufferStore bbf = bufferStore as IBrowseableBufferStore;
          imageBufferStore = new DirectImageBufferProxy(bbf.Size.Width, bbf.Size.Height, bbf.Format, bufferStore);
        }
        else {
          // int.Parse throws if Width or Height is missing, so non-browseable stores require these
          // attributes.
          int w = int.Parse(image_el.GetAttribute("Width"));
          int h = int.Parse(image_el.GetAttribute("Height"));
          PixelFormat pf = PixelFormat.FromString(image_el.GetAttribute("Format"));

          imageBufferStore = new DirectImageBufferProxy(w, h, pf, bufferStore);
        }

        // This is reached only on a cache miss, so Add never meets an existing key here.
        if ((moduleDataSource!=null)&&(pixelDataGuid!=Guid.Empty))
          pixelDataCache.Add(pixelDataGuid, imageBufferStore);
      }

      Image result = new Image(imageBufferStore);
      result.StoreDescription.SetFrom(storeDesc);
      result.Scale = new SizeF(scalex, scaley);
      result.Guid = new Guid(image_el.GetAttribute("Guid"));

      // Images sharing a data set guid share one parsed DicomDataSet instance through the dataSets
      // list. The box for FileGuid must already be in binaryBoxes (GetBufferStore registers it);
      // otherwise the indexer throws.
      if (image_el.GetAttribute("ABBDicomDataSetBoxGuid") != string.Empty) {
        XmlElement abbDataSource = (XmlElement)image_el.SelectSingleNode("ABBDataSource");
        Guid imageBinaryBoxGuid = new Guid(abbDataSource.GetAttribute("FileGuid"));
        Guid ds_guid = new Guid(image_el.GetAttribute("ABBDicomDataSetBoxGuid"));

        DicomDataSet ds = dataSets.Find(delegate(DicomDataSet ds_x) { return ds_x.Guid == ds_guid; });
        if (ds == null) {
          BinaryBox box;
          // The dictionary is locked only for the lookup. The box lock covers the whole
          // Begin/copy/End sequence because its stream position is shared.
          lock (binaryBoxes) {
            box = binaryBoxes[imageBinaryBoxGuid];
          }

          lock (box) {
            // The section is copied into memory so the DICOM parser reads its own stream, not the
            // box stream.
            int ds_length = (int)box.BeginBinary(ds_guid);
            using (MemoryStream ms_x2 = new MemoryStream(ds_length)) {
              BinaryBoxCopier.CopyStreams(box.Stream, ms_x2, ds_length);
              ms_x2.Seek(0, SeekOrigin.Begin);
              DicomReader dref_x = new DicomReader(ms_x2);
              ds = dref_x.ReadDataSet();
            }
            box.EndBinary();
          }

          // Setting the guid lets later Find calls match this data set.
          ds.Guid = ds_guid;

          dataSets.Add(ds);
        }

        result.DataSet = ds;
      }



      // Fallback for images with no stored data set: use one the buffer store itself exposes, if
      // any.
      if (result.DataSet == null) {
        if (imageBufferStore is DirectImageBufferProxy) {
          if (((DirectImageBufferProxy)imageBufferStore).BufferStore is IDicomDataSetBufferStore) {
            IDicomDataSetBufferStore dicomDsBuffStore = (IDicomDataSetBufferStore)(((DirectImageBufferProxy)imageBufferStore).BufferStore);
            result.DataSet = dicomDsBuffStore.DataSet;
          }
        }
      }
      XmlElement frameDbInfoElement = (XmlElement)image_el.SelectSingleNode("./FrameDbInfo");
      if (frameDbInfoElement != null) {
        result.FrameDbInfo = frameDbInfoElement;
      }
      
      if (image_el.SelectSingleNode("./Lut") != null) {
        result.SetLut(LutF.Load((XmlElement)image_el.SelectSingleNode("./Lut"), result));
      }
      if (image_el.SelectSingleNode("./Transform2D") != null) {
        result.Transform = Transform.LoadMatrix2D((XmlElement)image_el.SelectSingleNode("./Transform2D"));
      }
      return result;
    }

    /// <summary>
    /// Sources are checked in order ABBDataSource, ModuleDataSource, DBFileDataSource. The first
    /// one found wins, and null is returned if none exists. storeDesc is never null on return.
    /// </summary>
    private IImageBufferStore GetBufferStore(XmlElement imXML, string abbPath, Dictionary<Guid, BinaryBox> binaryBoxes, out DBStoreDescription storeDesc, Dictionary<Guid, IImageBuffer> pixelDataCache) {
      storeDesc = new DBStoreDescription();

      XmlElement abbDataSource = (XmlElement)imXML.SelectSingleNode(".//ABBDataSource");
      if (abbDataSource != null) {

        ImageBufferStore.DataStoreType setype = ImageBufferStore.DataStoreType.RAW;
        // Any StoreType value other than GZIP keeps the RAW default.
        switch (abbDataSource.GetAttribute("StoreType")) {
          case "GZIP":
            setype = ImageBufferStore.DataStoreType.GZIP;
            break;

          case "RAW":
            setype = ImageBufferStore.DataStoreType.RAW;
            break;
        }

        Guid fileGuid = new Guid(abbDataSource.GetAttribute("FileGuid"));
        BinaryBox b;
        // The first image that references a file opens a read stream through the factory and
        // registers the box. Later images reuse it from the caller's dictionary.
        lock (binaryBoxes) {
          if (!binaryBoxes.ContainsKey(fileGuid)) {
            Stream stream = readonlyStreamFactory.CreateStream(abbPath);
            binaryBoxes.Add(fileGuid, new BinaryBox(BinaryBox.BinaryBoxMode.ABBReading, stream));
          }
          b = binaryBoxes[fileGuid];
        }
        Guid boxGuid = new Guid(abbDataSource.GetAttribute("BoxGuid"));

        var bufferStore = ImageBufferStore.CreateBinaryBoxByGuid(readonlyStreamFactory, b, boxGuid, setype);
        
        storeDesc.FromElement(abbDataSource);
        return bufferStore;
      }

      abbDataSource = (XmlElement)imXML.SelectSingleNode(".//ModuleDataSource");
      if (abbDataSource!=null)
      {
        storeDesc.FromElement(abbDataSource);
        return ModuleBufferStore.ActivateIImageBufferStore(readonlyStreamFactory,
          abbDataSource,
          abbPath);
      }
      abbDataSource = (XmlElement)imXML.SelectSingleNode(".//DBFileDataSource");
      if (abbDataSource != null) {
        IImageBufferStore bufferStore = null;

        // A CustomDataSource under TemporaryDataSource is preferred. If neither is found, the
        // store is null but the description is still filled.
        XmlElement el = (XmlElement)abbDataSource.SelectSingleNode(".//TemporaryDataSource//CustomDataSource");
        if (el != null)
        {
          bufferStore = ImageBufferStore.CreateCustomBufferStore(readonlyStreamFactory, abbPath, el.OuterXml);
        }
        else
        {
          el = (XmlElement)abbDataSource.SelectSingleNode(".//CustomDataSource");
          if (el != null)
          {
            bufferStore = ImageBufferStore.CreateCustomBufferStore(readonlyStreamFactory, abbPath, el.OuterXml);
          }
        }

        storeDesc = new DBStoreDescription();
        storeDesc.FromElement(abbDataSource);
        storeDesc.FromElement(abbDataSource);

        return bufferStore;
      }

      return null;
    }

  }
}
