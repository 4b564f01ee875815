/*
 * Opens an mvx container read-only and keeps its FileStream and BinaryBox open for the reader's
 * lifetime. On construction it reads a gzip-compressed XML index out of the box and maps each
 * image DataGuid under ImageSeries, plus the thumbnail's, to its XML element. ReadImageBuffer uses
 * that map to pick the element's StoreType, then pulls the image bytes from the box, gzip-decoded
 * or copied raw, under a lock. LoadImageSeries rebuilds every series and storable object from the
 * XML, runs the reference reflector over them, then sends each object its loaded notification.
 * Dispose or the finalizer closes the stream and the box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml;
using System.Reflection;

using Welsario.Framework;
using Welsario.Imaging.Overlay;

namespace Welsario.Imaging
{
    ///<summary>
    /// Reader for mvx file.
    ///<see cref="ImageSeries"/>
    ///</summary>
    public class MvxReader : IDisposable
    {
        /// <summary>
        /// Thread safe lock.
        /// </summary>
        private readonly object readerLock = new object();

        /// <summary>
        /// mvx file name.
        /// </summary>
        private string fileName;

        /// <summary>
        /// Binary stream for store mvx file
        /// </summary>
        private FileStream binaryStream;

        /// <summary>
        /// Fast-record <see cref="BinaryBox"/>
        /// </summary>
        private BinaryBox binaryBox;

        /// <summary>
        /// Getter for <see cref="BinaryBox"/>
        /// <see cref="BinaryBox"/>
        /// </summary>
        public BinaryBox BinaryBox
        {
            get { return binaryBox; }
        }
        /// <summary>
        /// Xml document that described content of .mvx file
        /// </summary>
        private XmlDocument document;

        /// <summary>
        /// Dictionary that contains uid of data sets and xml element of corresponding image data in document file.
        /// </summary>
        Dictionary<Guid, XmlElement> dictionary = new Dictionary<Guid, XmlElement>();

        /// <summary>
        /// Constructor for <see cref="MvxReader"/>
        /// </summary>
        /// <param name="fileName">mvx file def</param>
        public MvxReader(string fileName)
        {
            // ParseMvx reads the index through binaryBox, so it must run after the box is built on
            // the open stream.
            this.fileName = fileName;
            binaryStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            binaryBox = new BinaryBox(BinaryBox.BinaryBoxMode.Read, binaryStream);
            ParseMvx();
        }

        /// <summary>
        /// Close checks binaryStream for null, so running this after an explicit Dispose does
        /// nothing further.
        /// </summary>
        ~MvxReader()
        {
            Dispose();
        }

        /// <summary>
        /// Loads mvx thumb
        /// </summary>
        /// <returns></returns>
        public ImageSeries GetMvxThumb()
        {
            // Same setup as LoadImageSeries but without a progress reporter; Tag is set to this
            // reader.
            StoreCollection storeCollection = new StoreCollection();
            storeCollection.Box = binaryBox;
            storeCollection.RingReferenceList = new List<IGuidObject>();
            storeCollection.StorableObjects = new List<IStorable>();
            storeCollection.FileName = fileName;
            storeCollection.Tag = this;

            // Only "1.0" is accepted; a missing Version attribute yields an empty string and also
            // throws.
            if (document.DocumentElement.GetAttribute("Version") != "1.0")
            {
                throw new Exception("Unknown version of format " + document.DocumentElement.GetAttribute("Version"));
            }

            XmlElement element = (XmlElement)document.DocumentElement.SelectSingleNode("./Thumbnail/Image");

            // A file without a thumbnail gives null rather than an exception.
            if (element == null)
            {
                return null;
            }

            return new ImageSeries(Image.Load(element, storeCollection));
        }     

        /// <summary>
        /// Loads image <paramref name="g"/> from mvx file
        /// </summary>
        /// <param name="g">Guid of image</param>
        /// <param name="buffer">buffer where image will be loaded</param>
        public void ReadImageBuffer(Guid g, ImageBuffer buffer)
        {
            // Only guids indexed by ParseMvx are found: images under ImageSeries and the thumbnail
            // image.
            XmlElement element = GetElementForDataGuid(g);
            if (element == null)
            {
                throw new Exception("MVX not contains image with guid + " + g.ToString());
            }
            // Both loaders move the box's shared Stream between BeginBinary and EndBinary, so the
            // lock covers that whole sequence to keep concurrent reads from interleaving
            // positions.
            switch (element.GetAttribute("StoreType"))
            {
                case "GZIP":
                    lock (readerLock)
                    {
                        LoadGZIP(buffer, g);
                    }
                    break;
                case "UNCOMPRESSED":
                    lock (readerLock)
                    {
                        LoadUncompressed(buffer, g);
                    }
                    break;
                default:
                    throw new Exception("StoreType xml error");
            }
        }

        /// <summary>
        /// Returns an XmlElement of the image information by the given guid of the image
        /// </summary>
        /// <param name="g">Image data guid</param>
        /// <returns></returns>
        public XmlElement GetElementForDataGuid(Guid g)
        {
            XmlElement element;
            // TryGetValue leaves element null when the guid is absent, so unknown guids return
            // null.
            dictionary.TryGetValue(g, out element);
            return element;
        }

        /// <summary>
        /// Loads GZIP image from mvx
        /// </summary>
        /// <param name="buffer">the buffer where the image will be loaded</param>
        /// <param name="guid">Guid of an image</param>
        private void LoadGZIP(ImageBuffer buffer, Guid guid)
        {
            // BeginBinary returns the block's byte length; the following reads take exactly that
            // many bytes from binaryBox.Stream.
            long length = binaryBox.BeginBinary(guid);
            using (MemBufferStream mbsOut = new MemBufferStream(buffer.MemBuffer))
            {
                // The compressed block is first copied whole into a memory buffer, so
                // decompression reads from that bounded copy, not the shared file stream.
                using (MemBufferStream mbsCompressed = new MemBufferStream((int)length))
                {
                    BinaryBoxCopier.CopyStreams(binaryBox.Stream, mbsCompressed, (int)length);
                    mbsCompressed.Seek(0, SeekOrigin.Begin);
                    // leaveOpen is true, so disposing the GZipStream leaves mbsCompressed to its
                    // own using block.
                    using (GZipStream gzs = new GZipStream(mbsCompressed, CompressionMode.Decompress, true))
                    {
                        // Exactly buffer.Length decompressed bytes are written into the image's
                        // MemBuffer.
                        BinaryBoxCopier.CopyStreams(gzs, mbsOut, buffer.Length, true);  
                    }
                }
            }
            // Closes the block opened by BeginBinary after all its bytes are consumed.
            binaryBox.EndBinary();
        }


        /// <summary>
        /// Loads non-compressed buffer
        /// </summary>
        /// <param name="buffer">the buffer where the image will be loaded</param>
        /// <param name="guid">Guid of an image</param>
        private void LoadUncompressed(ImageBuffer buffer, Guid guid)
        {
            long length = binaryBox.BeginBinary(guid);

            using (MemBufferStream mbsOut = new MemBufferStream(buffer.MemBuffer))
            {
                // One 1 MiB scratch block is reused for every chunk.
                byte[] blockOne = new byte[1024 * 1024];

                long readed = 0;

                while (readed != length)
                {
                    int actualBlockRead;
                    // Full blocks are read while more than 1 MiB remains, then the remainder once;
                    // for a 2.5 MiB block that is 1 MiB, 1 MiB, then 0.5 MiB, after which readed
                    // equals length. A zero-length block skips the loop. A short read throws
                    // instead of retrying.
                    if (blockOne.Length < length - readed)
                    {
                        actualBlockRead = binaryBox.Stream.Read(blockOne, 0, blockOne.Length);
                        if (actualBlockRead != blockOne.Length)
                        {
                            throw new Exception("Stream reading error");
                        }
                    }
                    else
                    {
                        actualBlockRead = binaryBox.Stream.Read(blockOne, 0, (int)(length - readed));
                        if (actualBlockRead != (int)(length - readed))
                        {
                            throw new Exception("Stream reading error");
                        }
                    }
                    mbsOut.Write(blockOne, 0, actualBlockRead);
                    readed += actualBlockRead;
                }
            }
            
            binaryBox.EndBinary();
        }

        /// <summary>
        /// Loads all image series from mvx file.
        /// </summary>
        /// <returns>Array of <see cref="ImageSeries"/></returns>
        public ImageSeries[] LoadImageSeries(IProgress progress)
        {
            //parse mvx
            StoreCollection storeCollection = new StoreCollection();
            // Ring references and storables start empty and fill as series and storable elements
            // load.
            storeCollection.Box = binaryBox;
            storeCollection.RingReferenceList = new List<IGuidObject>();
            storeCollection.StorableObjects = new List<IStorable>();
            storeCollection.Progress = progress;
            storeCollection.FileName = fileName;
            storeCollection.Tag = this;
            // Same version rule as GetMvxThumb: anything but "1.0" throws.
            if (document.DocumentElement.GetAttribute("Version") != "1.0")
            {
                throw new Exception("Unknown version of format " + document.DocumentElement.GetAttribute("Version"));
            }

            List<ImageSeries> imageSeries = new List<ImageSeries>();
            // Makes the StorableObjects section load once, right after the first series; with no
            // ImageSeries elements it is never loaded.
            bool storablesLoaded = false;

            foreach (XmlElement element in document.DocumentElement.SelectNodes("./ImageSeries"))
            {
                // Each series is loaded before the storables, and all of them share
                // storeCollection.
                ImageSeries iS = ImageSeries.Load(element, storeCollection, storeCollection.Progress);
                XmlNodeList nodeList = document.DocumentElement.SelectNodes("./StorableObjects");
                if (nodeList.Count > 0 && !storablesLoaded)
                {
                    storablesLoaded = true;
                    // Only the first StorableObjects node is read; each child's element name is
                    // used as the type's full name.
                    foreach (XmlElement element1 in nodeList[0].ChildNodes)
                    {
                        string assemblyName = element1.GetAttribute("AssemblyName");
                        IStorable storable = null;
                        // GetAttribute returns an empty string when AssemblyName is missing, which
                        // selects the patch-assembly search below.
                        if (assemblyName != String.Empty)
                        {
                            Assembly assemblyNew = Assembly.Load(assemblyName);
                            storable = CreateStorable(assemblyNew, element1.Name);
                            if (storable == null)
                            {
                                throw new Exception("Storable objects exception. Missing assembly/type pair.");
                            }
                        }
                        else
                        {
                            // Each configured patch assembly is tried in order; load or creation
                            // errors are ignored, and the first assembly that yields a storable
                            // ends the search.
                            foreach (string assemblyVoxLib in SerializableSettings<LocalSettings>.Instance.PatchAssemblies)
                            {
                                try
                                {
                                    Assembly assemblyNew = Assembly.Load(assemblyVoxLib);
                                    storable = CreateStorable(assemblyNew, element1.Name);
                                }
                                catch
                                {
                                }
                                if (storable != null)
                                {
                                    break;
                                }
                            }
                            if (storable == null)
                            {
                                throw new Exception("Storable objects exception. Missing assembly/type pair.");
                            }
                        }
                        // The storable reads its own state from its element, then joins the ring
                        // reference list; the cast throws if it does not implement IGuidObject.
                        storable.Load(element1, storeCollection);
                        storeCollection.RingReferenceList.Add((IGuidObject)storable);
                    }
                }
                imageSeries.Add(iS);
            }
                    
            {
                List<INotifyObjectsLoaded> loaded = new List<INotifyObjectsLoaded>();
                // Runs only after every series and storable is loaded, so the whole ring list is
                // present before any notification.
                RingingReferencesReflector.Reflect<IGuidObject>(storeCollection.RingReferenceList);

                // Ring-list objects are notified first; the loaded list makes each object notified
                // once even if it also sits in StorableObjects. Each gets the full ring reference
                // array.
                for (int i = 0; i < storeCollection.RingReferenceList.Count; i++)
                {
                    if (storeCollection.RingReferenceList[i] is INotifyObjectsLoaded && !loaded.Contains((INotifyObjectsLoaded)storeCollection.RingReferenceList[i]))
                    {
                        ((INotifyObjectsLoaded)storeCollection.RingReferenceList[i]).PerformObjectsLoaded(storeCollection.RingReferenceList.ToArray());
                        loaded.Add(((INotifyObjectsLoaded)storeCollection.RingReferenceList[i]));
                    }
                }

                // Objects in StorableObjects that were not already notified through the ring list
                // are notified here.
                for (int i = 0; i < storeCollection.StorableObjects.Count; i++)
                {
                    if (storeCollection.StorableObjects[i] is INotifyObjectsLoaded && !loaded.Contains((INotifyObjectsLoaded) storeCollection.StorableObjects[i]))
                    {
                        ((INotifyObjectsLoaded)storeCollection.StorableObjects[i]).PerformObjectsLoaded(storeCollection.RingReferenceList.ToArray());
                        loaded.Add(((INotifyObjectsLoaded)storeCollection.StorableObjects[i]));
                    }
                }

                return imageSeries.ToArray();
            }
        }

        /// <summary>
        /// Creates a storable object of the named type if that type is a concrete <see cref="IStorable"/>.
        /// </summary>
        /// <param name="assembly">Assembly that declares the type.</param>
        /// <param name="typeName">Full name of the type.</param>
        /// <returns>The new object, or null if the type is missing or not storable.</returns>
        private static IStorable CreateStorable(Assembly assembly, string typeName)
        {
            // Returns null for a missing, abstract or non-IStorable type; Activator needs a public
            // parameterless constructor.
            Type type = assembly.GetType(typeName);
            if (type == null || type.IsAbstract || !typeof(IStorable).IsAssignableFrom(type))
            {
                return null;
            }
            return (IStorable)Activator.CreateInstance(type);
        }

        /// <summary>
        /// Parses mvx file
        /// </summary>
        private void ParseMvx()
        {
            // The index is the block that BeginBinary(Guid.Empty) opens; EndBinary is called only
            // when that block has nonzero length.
            if (binaryBox.BeginBinary(Guid.Empty) != 0)
            {
                document = ReadDocumentFromGZIP(binaryBox.Stream);
                binaryBox.EndBinary();
            }

            // The root element must be MultiVoxFile or the file is rejected.
            if (document.DocumentElement.Name != "MultiVoxFile")
            {
                throw new FileLoadException("There is not MultiVox file");
            }

            XmlNodeList nodeList = document.DocumentElement.SelectNodes("./ImageSeries/Image");

            foreach (XmlElement element in nodeList)
            {
                // new Guid throws on a missing or malformed DataGuid, and Add throws if two images
                // share a guid.
                dictionary.Add(new Guid(element.GetAttribute("DataGuid")), element);
            }

            XmlElement thumb = (XmlElement) document.DocumentElement.SelectSingleNode("./Thumbnail/Image");

            if (thumb != null)
            {
                // The thumbnail is indexed too, so ReadImageBuffer can fetch its data; a guid also
                // used by a series image makes Add throw.
                dictionary.Add(new Guid(thumb.GetAttribute("DataGuid")), thumb);                
            }
        }

        /// <summary>
        /// Reads document from compressed by gzip stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <returns></returns>
        private XmlDocument ReadDocumentFromGZIP(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            // With no resolver, external DTDs and entities named in the XML are not fetched.
            document.XmlResolver = null;
            BinaryReader reader = new BinaryReader(stream);
            // A four-byte length prefix ahead of the gzip data gives the uncompressed size, and
            // the loop stops at that many bytes.
            int length = reader.ReadInt32();

            // leaveOpen is true, so the box's stream stays open after the index is read.
            using (GZipStream gZipStream = new GZipStream(stream, CompressionMode.Decompress, true))
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    byte[] array = new byte[1024];
                    int totalRead = 0;
                    while (true)
                    {
                        int bytesRead = gZipStream.Read(array, 0, 1024);
                        if (bytesRead == 0)
                            break;
                        // Caps output at length: for length 2500, two reads of 1024 reach 2048,
                        // then only 452 bytes of the next read are written. If the gzip data ends
                        // first, a zero read stops the loop.
                        if (totalRead + bytesRead > length)
                        {
                            memoryStream.Write(array, 0, length - totalRead);
                            break;
                        }
                        memoryStream.Write(array, 0, bytesRead);
                        totalRead += bytesRead;
                    }
                    // Rewinds the buffer so XmlDocument.Load parses from its start.
                    memoryStream.Seek(0, SeekOrigin.Begin);
                    document.Load(memoryStream);
                }
            }
            return document;
        }

        #region IDisposable Members

        /// <summary>
        /// Delegates to Close, so Dispose and the finalizer share one cleanup path.
        /// </summary>
        public void Dispose()
        {
            Close();
        }

        #endregion


        private void Close()
        {
            // The null check makes Close run its cleanup only once; the box is disposed only on
            // that first pass.
            if (binaryStream != null)
            {
                binaryStream.Dispose();
                binaryStream = null;
                if (binaryBox != null)
                {
                    binaryBox.Dispose();
                }
            }
        }
    }
}
