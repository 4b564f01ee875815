/*
 * Writes one or more image series to a file as one XML description, gzip-compressed into a binary
 * block. The series, then the shared storable objects they register in a common StoreCollection,
 * then each series' center frame are serialized in that order under one MultiVoxFile element. The
 * XML is built fully in memory first, and only after that succeeds is it written to the box as a
 * length-prefixed compressed stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using Welsario.Framework;

namespace Welsario.Imaging
{
    public class ImageWriter
    {
        private IProgress progress;
        public Welsario.Framework.IProgress Progress
        {
            get { return progress; }
            set { progress = value; }
        }


        /// <summary>
        /// Returns false if building the XML throws; exceptions from the later compression and
        /// write stage are not caught here and reach the caller. FileMode.Create replaces any
        /// existing file before content is produced.
        /// </summary>
        public bool WriteMvxFile(ImageSeries[] series, string filename)
        {
            using (FileStream fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                using (BinaryBox box = new Welsario.Framework.BinaryBox(BinaryBox.BinaryBoxMode.Write, fileStream))
                {
                    try
                    {
                        // One collection is passed to every Save call below, so objects added to
                        // StorableObjects during the series pass can be written afterwards in one
                        // place.
                        StoreCollection storeCol = new Welsario.Framework.StoreCollection();
                        storeCol.Box = box;
                        storeCol.StorableObjects = new List<Welsario.Framework.IStorable>();
                        storeCol.RingReferenceList = new List<Welsario.Framework.IGuidObject>();
                        System.Xml.XmlElement multiVoxFileElement = doc.CreateElement("MultiVoxFile");
                        multiVoxFileElement.SetAttribute("Version", "1.0");

                        foreach (ImageSeries imageSeries in series)
                        {
                            System.Xml.XmlElement element = imageSeries.Save(doc, storeCol, this.Progress);
                            multiVoxFileElement.AppendChild(element);
                        }

                        // This must run after all series are saved, because that pass fills
                        // StorableObjects. List.Contains compares with Equals, so an object
                        // registered twice, for example by two series, is written only once.
                        if (storeCol.StorableObjects.Count > 0)
                        {
                            System.Xml.XmlElement storablesElement = doc.CreateElement("StorableObjects");
                            List<Welsario.Framework.IStorable> stored = new List<Welsario.Framework.IStorable>();
                            foreach (Welsario.Framework.IStorable s in storeCol.StorableObjects)
                            {
                                if (!stored.Contains(s))
                                {
                                    System.Xml.XmlElement el = s.Save(doc, storeCol);
                                    storablesElement.AppendChild(el);
                                    stored.Add(s);
                                }
                            }
                            multiVoxFileElement.AppendChild(storablesElement);
                        }

                        // The Thumbnail element gets one child per series, in the order of the
                        // series array.
                        System.Xml.XmlElement centerFramesElement = doc.CreateElement("Thumbnail");
                        foreach (ImageSeries imageSeries in series)
                        {
                            Image centerFrame = imageSeries.CenterFrame;
                            System.Xml.XmlElement centerFrameElement = centerFrame.Save(doc, storeCol);
                            centerFramesElement.AppendChild(centerFrameElement);
                        }
                        multiVoxFileElement.AppendChild(centerFramesElement);

                        doc.AppendChild(multiVoxFileElement);
                    }
                    catch
                    {
                        return false;
                    }


                    using (MemoryStream ms = new MemoryStream())
                    {
                        doc.Save(ms);

                        // The block body is a four-byte count of the uncompressed XML bytes
                        // followed by the gzip data; a 5000-byte XML writes 5000 before its
                        // compressed bytes.
                        box.BeginBinary(Guid.Empty);

                        BinaryWriter writer = new BinaryWriter(box.Stream);
                        writer.Write((int)ms.Length);
                        // leaveOpen is true so disposing the GZipStream flushes its last block
                        // without closing the box's stream, and that disposal happens before
                        // EndBinary closes the block.
                        using (GZipStream gz = new GZipStream(box.Stream, CompressionMode.Compress, true))
                        {
                            ms.Seek(0, SeekOrigin.Begin);
                            // copy from memory to gz to compress stream
                            BinaryBoxCopier.CopyStreams(ms, gz, (int)ms.Length);
                        }

                        box.EndBinary();
                    }
                }
            }
            return true;
        }
    }
}
