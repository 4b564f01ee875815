/*
 * Exposes one frame of a DICOM file as a buffer store that can decode its pixels on demand. Stores
 * that point at the same DicomImageFile share it: a static counter tracks how many stores hold
 * each file, and the file is disposed when the last one is disposed. Public constructors first
 * resolve the file, either from the cache keyed by a FileGuid attribute or by opening it anew, and
 * then Init selects the frame's pixel data container. Restore goes through Load, which decodes
 * while holding a lock on the shared file and converts the result to restoreFormat when one is
 * set. CreateBufferStores builds one store per frame that has usable pixel data, or a single mock
 * store when the file has no pixel data.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Welsario.Dicom.Lib;
using Welsario.Framework;
using Welsario.Framework.Baseline;
using Welsario.Imaging;
using Welsario.Dicom.Services;
using System.Globalization;
using Welsario.Framework.Launcher;

namespace Welsario.Dicom.Imaging
{
	/// <summary>
	/// Stores a reference to a Dicom Image Buffer (The buffer itself is stored in 
	/// the Welsario.Imaging.ImageBufferCache). The buffer store contains a list of related
	/// images and a reference for locating the buffers in Welsario.Imaging.ImageBufferCache
	/// </summary>
	public class DCMImageBufferStore : ModuleBufferStore, IBrowseableBufferStore, IImageBufferStore, IDicomDataSetBufferStore, IDisposable
	{
		/// <summary>
		/// Holds one count per live store for each DicomImageFile; Dispose disposes the file only
		/// when its count drops to zero.
		/// </summary>
		private static readonly WeakRefCounter dicomImageFileCounter = new WeakRefCounter();
		/// <summary>
		/// Keyed by the FileGuid attribute of a store description, and only read or written inside
		/// the lock in GetDicomImageFile.
		/// </summary>
		private static WeakCache<Guid, DicomImageFile> fileDataSetsCache = new WeakCache<Guid, DicomImageFile>();
		private DicomImageFile dicomImageFile;
		private int _frameIndex;
		private DicomDataSet.PixelDataContainer pixelDataContainer;
		/// <summary>
		/// When set, Load converts decoded pixels to this format and Format reports it instead of
		/// the file's own format.
		/// </summary>
		private PixelFormat? restoreFormat;
		public DicomDataSet DataSet
		{
			get
			{
				return dicomImageFile.DataSet;
			}
		}

		public ImagePixelModule PixelModule
		{
			get
			{
				return dicomImageFile.PixelModule;
			}
		}

		public int FrameIndex
		{
			get { return _frameIndex; }
		}

		/// <summary>
		/// When no shared image pool is set, each access returns a new HeapMemoryPool.
		/// </summary>
		internal static Welsario.Framework.IMemoryPool MemoryPool
		{
			get
			{
				if (ImageBuffer.ImageBufferPool != null)
					return ImageBuffer.ImageBufferPool;
				return new HeapMemoryPool();
			}
		}

		/// <summary>
		/// Takes the container directly and skips Init, so the index can be -1 for the mock store
		/// built by CreateBufferStores.
		/// </summary>
		private DCMImageBufferStore(DicomImageFile dicomFile,DicomDataSet.PixelDataContainer container, int index)
		{
			pixelDataContainer = container;
			dicomImageFile = dicomFile;
			_frameIndex = index;
			dicomImageFileCounter.Increment(dicomFile);
		}

		public DCMImageBufferStore(IReadonlyStreamFactory streamFactory, string fileName, int frameIndex)
			: this(streamFactory, fileName, frameIndex, null)
		{

		}

		public DCMImageBufferStore(IReadonlyStreamFactory streamFactory, string fileName, int frameIndex, PixelFormat? restoreFormat)
			: this(streamFactory, fileName, frameIndex, restoreFormat, false)
		{

		}

		public DCMImageBufferStore(IReadonlyStreamFactory streamFactory, string fileName, int frameIndex, PixelFormat? restoreFormat, bool temporaryFile)
		{
			this.restoreFormat = restoreFormat;
			XmlDocument doc = new XmlDocument();
			XmlElement elem = GetStoreElement(doc);
			elem.SetAttribute("FrameIndex", frameIndex.ToString(CultureInfo.InvariantCulture));

			dicomImageFile = GetDicomImageFile(streamFactory, fileName, elem, temporaryFile);

			Init(frameIndex);
		}

		public DCMImageBufferStore(DicomImageFile dicomFile, int frameIndex, PixelFormat? restoreFormat)
		{
			this.restoreFormat = restoreFormat;
			dicomImageFile = dicomFile;
			dicomImageFileCounter.Increment(dicomImageFile);
			Init(frameIndex);
		}

		/// <summary>
		/// FrameIndex must be present and parse as an integer; FileGuid, if present, lets this
		/// store reuse a file already opened by another store.
		/// </summary>
		public DCMImageBufferStore(IReadonlyStreamFactory streamFactory, string fileName, XmlElement description)
		{
			dicomImageFile = GetDicomImageFile(streamFactory, fileName, description, false);
			int index = int.Parse(description.GetAttribute("FrameIndex"));

			Init(index);
		}
		
		/// <summary>
		/// Releases this store's reference to the shared file if Dispose was never called.
		/// </summary>
		~DCMImageBufferStore()
		{
			Dispose();
		}

		/// <summary>
		/// If the frame index is out of range, Dispose gives back the counter reference the
		/// constructor already took, and then the exception is rethrown.
		/// </summary>
		private void Init(int frameIndex)
		{
			try
			{
				_frameIndex = frameIndex;
				pixelDataContainer = GetPixelDataContainer(dicomImageFile.PixelModule, frameIndex);
			}
			catch (Exception) //ctor, dispose
			{
				Dispose();
				throw;
			}
		}

		/// <summary>
		/// With a FileGuid, an undisposed cached file is reused, and a disposed one counts as a
		/// miss; without one, a new file is opened and left out of the cache. Each path increments
		/// the counter exactly once.
		/// </summary>
		private static DicomImageFile GetDicomImageFile(IReadonlyStreamFactory streamFactory, string fileName, XmlElement description, bool temporaryFile)
		{
			Guid fileGuid = Guid.Empty;
			DicomImageFile result = null;

			lock (fileDataSetsCache)
			{
				if (!string.IsNullOrEmpty(description.GetAttribute("FileGuid")))
				{
					fileGuid = new Guid(description.GetAttribute("FileGuid"));
					result = fileDataSetsCache[fileGuid];
					if (result != null)
					{
						if (!result.IsDisposed)
						{
							dicomImageFileCounter.Increment(result);
						}
						else
						{
							result = null;
						}
					}
				}
				if (result == null)
				{
					result = new DicomImageFile(streamFactory, fileName, temporaryFile);
					dicomImageFileCounter.Increment(result);
					if (fileGuid != Guid.Empty)
					{
						fileDataSetsCache[fileGuid] = result;
					}
				}
			}

			return result;
		}

		internal static DCMImageBufferStore[] CreateBufferStores(DicomImageFile cacheObject)
		{
			List<DCMImageBufferStore> result = new List<DCMImageBufferStore>();
			// When there is no pixel data, a custom buffer is built from the data set and wrapped
			// as a single frame.
			if (cacheObject.PixelModule == null || cacheObject.PixelModule.PixelData == null)
			{
				// create mock buffer store
				ImageBuffer buffer = DicomImageReader.CreateCustomImageBuffer(cacheObject.DataSet);
				// The transfer syntax is the DICOM Implicit VR Little Endian UID, which marks the
				// buffer memory as uncompressed.
				var pixelDataContainer = new DicomDataSet.PixelDataContainer("1.2.840.10008.1.2", buffer.MemBuffer, buffer.Format.BytesPerPixel);
				DCMImageBufferStore store = new DCMImageBufferStore(cacheObject, pixelDataContainer, -1);
				return new DCMImageBufferStore[] { store };
			}
			else
			{
				// i counts every container, including skipped ones, so each store's index matches
				// its position in PixelData; for example, if only containers 0 and 2 are usable,
				// the stores get indices 0 and 2.
				int i = 0;
				foreach (DicomDataSet.PixelDataContainer pixelDataContainer in cacheObject.PixelModule.PixelData)
				{
					DicomReader.PixelDataPointer pixelDataPointer = pixelDataContainer.PixelDataPointer;
					if (pixelDataPointer != null)
					{
						// Re-creates the pointer over the same stream range so that reads allocate
						// from this class's MemoryPool.
						DicomDataSet.PixelDataContainer p = new DicomDataSet.PixelDataContainer(pixelDataContainer.TransferSyntax, new DicomReader.PixelDataPointer(cacheObject.Stream, pixelDataPointer.DataPos, pixelDataPointer.DataSize, MemoryPool), pixelDataContainer.ValuesSize);
						DCMImageBufferStore store = new DCMImageBufferStore(cacheObject, p, i);
						result.Add(store);
					}
					else if (pixelDataContainer.PixelData is DicomDataSet.PackedPixelData)
					{
						//compressed dicom or mock
						DCMImageBufferStore store = new DCMImageBufferStore(cacheObject, pixelDataContainer, i);
						result.Add(store);
					}
					++i;
				}
			}
			return result.ToArray();
		}

		/// <summary>
		/// A list is indexed directly; any other sequence is walked, and an index past its end
		/// throws.
		/// </summary>
		private static DicomDataSet.PixelDataContainer GetPixelDataContainer(ImagePixelModule pixelModule, int frameIndex)
		{
			if (pixelModule.PixelData is IList<DicomDataSet.PixelDataContainer>)
			{
				return (pixelModule.PixelData as IList<DicomDataSet.PixelDataContainer>)[frameIndex];
			}
			else
			{
				int i = 0;
				foreach (var container in pixelModule.PixelData)
				{
					if (i == frameIndex)
					{
						return container;
					}
					i++;
				}
			}
			throw new ArgumentOutOfRangeException();
		}

		#region implements BufferStore

		/// <summary>
		/// Load decodes into a temporary buffer, which is copied into the caller's buffer and then
		/// disposed.
		/// </summary>
		public override void Restore(ImageBuffer buffer)
		{
			using (ImageBuffer data = Load())
			{
				ImageBuffer.Copy(data, buffer);
			}
		}

		#endregion

		#region implements BrowseableBufferStore
		
		public string FileName
		{
			get { return dicomImageFile.FileName; }
		}
		
		public PixelFormat Format
		{
			get
			{
				if (restoreFormat.HasValue)
				{
					return restoreFormat.Value;
				}
				else
				{
					return dicomImageFile.Format;
				}
			}
		}
		
		public System.Drawing.Size Size
		{
			get { return dicomImageFile.Size; }
		}
		
		/// <summary>
		/// A missing pixel module or container is treated as a closed file.
		/// </summary>
		private ImageBuffer Load()
		{
			if (dicomImageFile.PixelModule == null || pixelDataContainer==null)
			{
				throw new Exception("dicom object already closed");
			}

			ImageBuffer img;

			// Serializes decoding among all stores that share this file and its stream.
			lock (dicomImageFile)
			{
				img = DicomImageReader.CreateImageBuffer(
						dicomImageFile.PixelModule, 
						dicomImageFile.DataSet,
						pixelDataContainer);
			}

			// For example, if the file decodes to a different format than restoreFormat, a new
			// buffer of the same size is filled by conversion and the decoded one is released.
			if (restoreFormat != null && restoreFormat.Value != img.Format)
			{
				ImageBuffer temp = new ImageBuffer(img.Width, img.Height, restoreFormat.Value);
				ImageConverters.Convert(img, temp);
				img.Dispose();
				img = temp;
			}

			return img;
		}

		#endregion

		#region implements ModularBufferStore


		public DicomDataSet.PixelDataContainer PixelDataContainer
		{
			get { return pixelDataContainer; }
		}

		#endregion

		#region IDisposable Members

		bool disposed;
		/// <summary>
		/// The disposed flag keeps the counter from being decremented twice when both Dispose and
		/// the finalizer run.
		/// </summary>
		public void Dispose()
		{
			if (disposed == false)
			{
				if (dicomImageFile != null)
				{
					if (dicomImageFileCounter.Decrement(dicomImageFile) == 0)
					{
					  dicomImageFile.Dispose();
					}
				}
				disposed = true;
			}
		}
		#endregion

	}
}
