/*
 * Turns the pixel data of a DICOM data set into image buffers and then into images that carry
 * pixel spacing, lookup tables and overlays. GetImages enumerates GetImageBuffers, which may first
 * patch the pixel module for one vendor's private layout and then builds one buffer per pixel-data
 * container. For each container, CreateImageBuffer either decodes packed data through DecodeFrame
 * or wraps raw memory through CreateBuffer, then normalises three- and six-byte pixels to BGR or
 * BGR2 and expands palette data. CreateImage attaches the metadata, and GetStoreImages takes the
 * same CreateImage route with proxy buffers over per-frame stores. The ImagePixelModule is shared
 * state: several steps rewrite its fields, and later steps read the new values.
 */
using System;
using Welsario.Imaging;
using Welsario.Dicom.Lib;
using Welsario.Codecs;
using Welsario.EntLib.Logging;
using Welsario.Codecs.Imaging;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using Welsario.Framework;
using Image = Welsario.Imaging.Image;

namespace Welsario.Dicom.Imaging
{
	public static class DicomImageReader {
		/// <summary>
		/// Private tags checked by IsMarotech and read by MarotechPatch_v1 when it rebuilds
		/// geometry and pixel data.
		/// </summary>
		private const uint MarotechImplementationTag = 0x00370035;
		private const uint MarotechVersionTag = 0x00373502;
		private const uint MarotechRowsTag = 0x00373521;
		private const uint MarotechColumnsTag = 0x00373522;
		private const uint MarotechPixelDataTag = 0x00373523;

		#region Public Methods
		public static PixelFormat ToPixelFormat(ImagePixelModule pixelModule, ColorCoding? coding, bool? byPlain)
		{
			// Rounds bits up to whole bytes: 12 bits gives (12+7)/8 = 2, 8 bits gives 1, 16 bits
			// gives 2.
			var bytesPerComponent = (pixelModule.BitsAllocated + 7) / 8;
			// An explicit coding wins; otherwise the photometric interpretation is mapped, which
			// throws for names the mapper does not know.
			var colorCoding = coding ?? (ColorCodingFromPhotometricInterpretation(pixelModule.PhotometricInterpretation));
			var unsigned = pixelModule.PixelRepresentation == 1;
			// Parses as (byPlain ?? PlanarConfiguration == 1) ? true : false, so an explicit
			// byPlain overrides the module.
			var planar = byPlain ?? pixelModule.PlanarConfiguration == 1 ? true : false;

			return new PixelFormat(bytesPerComponent, colorCoding, unsigned, planar);
		}

		public static PixelFormat ToTargetPixelFormat(ImagePixelModule pixelModule, ColorCoding? coding, bool? byPlain)
		{
			// Colour data always targets one byte per component in BGR order, whatever the source
			// layout; other data keeps the format ToPixelFormat derives.
			if (pixelModule.ColorData) {
				return new PixelFormat(1, ColorCoding.BGR, false, false);
			} else {
				return ToPixelFormat(pixelModule, coding, byPlain);
			}
		}

		internal static ImageBuffer CreateBuffer(ImagePixelModule pixelModule, ColorCoding? coding, bool? byPlain, MemBuffer memBuffer)
		{
			var format = ToPixelFormat(pixelModule, coding, byPlain);

			// With a supplied buffer the pixels are not copied, and DisposeMemBuffer hands
			// ownership of that memory to the new ImageBuffer, so the caller must not dispose it
			// separately.
			if (memBuffer != null) {
				return new ImageBuffer(pixelModule.Columns, pixelModule.Rows, 0, format, memBuffer) {
					DisposeMemBuffer = true
				};
			} else {
				return new ImageBuffer(pixelModule.Columns, pixelModule.Rows, format);
			}
		}

		public static ImageBuffer CreateImageBuffer(ImagePixelModule pixelModule, DicomDataSet dataset, DicomDataSet.PixelDataContainer pixelDataContainer)
		{
			return CreateImageBuffer(pixelModule, dataset, pixelDataContainer, false);
		}

		/// <summary>
		/// Builds one frame. Packed containers are decoded and raw containers wrapped or copied,
		/// then the result is normalised: palette to BGR, three-byte pixels to BGR, six-byte pixels
		/// to BGR2, and BGR in non-colour data to single-channel Y. Each replaced buffer is
		/// disposed, and a failure disposes the buffer held so far before rethrowing.
		/// </summary>
		public static ImageBuffer CreateImageBuffer(ImagePixelModule pixelModule, DicomDataSet dataset, DicomDataSet.PixelDataContainer pixelDataContainer, bool raw)
		{
			ImageBuffer iiBuffer = null;

			object rawData = pixelDataContainer.PixelData;
			try {
				if (rawData is DicomDataSet.PackedPixelData) {
					iiBuffer = DecodeFrame((DicomDataSet.PackedPixelData)rawData, pixelModule, null);

					if (pixelModule.ColorData) {
						ColorCoding cc = ColorCodingFromPhotometricInterpretation(pixelModule.PhotometricInterpretation);

						// Every YCbCr variant is collapsed to plain YBCB_601. It is only applied
						// to the decoded buffer when the next condition holds.
						if (cc == ColorCoding.YCbCr_Ict || cc == ColorCoding.YCbBr_Rct || cc == ColorCoding.YBCB_601_422 || cc == ColorCoding.YBCB_601_422_Par) {
							cc = ColorCoding.YBCB_601;
						}

						// The format is relabelled only for packed data with this one transfer
						// syntax and only when a data set was given; other packed colour data
						// keeps the format the decoder chose.
						if ((((DicomDataSet.PackedPixelData)rawData).TransferSyntax == "1.2.840.10008.1.2.4.70") && dataset!=null) {
							iiBuffer.Format = new PixelFormat(iiBuffer.Format.BytesPerComponent, cc);
						}
					}
				} else {
					MemBuffer memBuffer = (MemBuffer)rawData;

					// Three samples per pixel labelled as monochrome are treated as RGB. This
					// rewrites the shared pixel module, so later frames and the palette check
					// below see "RGB".
					if (pixelModule.SamplesPerPixel == 3) {
						if (pixelModule.PhotometricInterpretation == "MONOCHROME1"
							|| pixelModule.PhotometricInterpretation == "MONOCHROME2") {
							pixelModule.PhotometricInterpretation = "RGB";
						}
					}

					// When the raw data covers the expected size, it is wrapped without copying.
					// Otherwise a full-size buffer is allocated and only the shorter data is
					// copied in, and the bytes after memBuffer.Length are not written here.
					if (pixelModule.ProposedDataSize <= memBuffer.Length) {
						iiBuffer = CreateBuffer(pixelModule, null, null, memBuffer);
					} else {
						iiBuffer = CreateBuffer(pixelModule, null, null, null);
						MemBuffer.Copy(memBuffer, 0, iiBuffer.MemBuffer, 0, memBuffer.Length);
					}
				}

				// Palette indices are expanded to BGR through the palette tables, and the index
				// buffer is disposed once converted.
				if (pixelModule.PhotometricInterpretation == "PALETTE COLOR") {
					ImageBuffer rgbBuffer = ConvertPaletteBuffer(pixelModule, iiBuffer);
					iiBuffer.Dispose();
					iiBuffer = rgbBuffer;
				} else if (iiBuffer.Format.BytesPerPixel == 3 && (iiBuffer.Format != PixelFormat.BGR)) {
					// An in-place conversion is tried first. Only when it fails is a new BGR
					// buffer allocated and filled, and the old one disposed.
					if (!ImageConverters.TryConvert(iiBuffer, PixelFormat.BGR)) {
						var newIImageBuffer = new ImageBuffer(iiBuffer.Width, iiBuffer.Height, PixelFormat.BGR);
						ImageConverters.Convert(iiBuffer, newIImageBuffer);
						iiBuffer.Dispose();
						iiBuffer = newIImageBuffer;
					}
				} else if (iiBuffer.Format.BytesPerPixel == 6 && (iiBuffer.Format != PixelFormat.BGR2)) {
					if (!ImageConverters.TryConvert(iiBuffer, PixelFormat.BGR2)) {
						var newIImageBuffer = new ImageBuffer(iiBuffer.Width, iiBuffer.Height, PixelFormat.BGR2);
						ImageConverters.Convert(iiBuffer, newIImageBuffer);
						iiBuffer.Dispose();
						iiBuffer = newIImageBuffer;
					}
				} else if (iiBuffer.Format == PixelFormat.BGR && !pixelModule.ColorData) {
					var newIImageBuffer = new ImageBuffer(iiBuffer.Width, iiBuffer.Height, PixelFormat.Y);
					ImageConverters.Convert(iiBuffer, newIImageBuffer, (ColorComponent)(-1));
					iiBuffer.Dispose();
					iiBuffer = newIImageBuffer;
				}

				return iiBuffer;
			} catch (System.Exception) {
				if (iiBuffer != null) {
					iiBuffer.Dispose();
				}
				throw;
			}
		}

		/// <summary>
		/// Used when the data set has no pixel data: gives a blank buffer shaped by the pixel
		/// module. Missing rows or columns default to 128, so 0 x 512 becomes 128 x 512.
		/// </summary>
		public static ImageBuffer CreateCustomImageBuffer(DicomDataSet dataset) {
			ImagePixelModule pixelModule = new ImagePixelModule(dataset);

			int width = pixelModule.Columns == 0 ? 128 : pixelModule.Columns;
			int height = pixelModule.Rows == 0 ? 128 : pixelModule.Rows;
			int bytesPerComponent = (pixelModule.BitsAllocated + 7) / 8;
			// A null interpretation is mapped to Physical0 here, because the mapper would throw on
			// null.
			ColorCoding coding = (pixelModule.PhotometricInterpretation == null ? ColorCoding.Physical0 : ColorCodingFromPhotometricInterpretation(pixelModule.PhotometricInterpretation));
			bool unsigned = (pixelModule.PixelRepresentation == 1);
			bool planar = (pixelModule.PlanarConfiguration == 1);
			PixelFormat format = new PixelFormat(bytesPerComponent, coding, unsigned, planar);

			return new ImageBuffer(width, height, format);
		}

		/// <summary>
		/// Gets a collection of matrices extracted from the data set.
		/// </summary>
		/// <param name="dataset">The DICOM data set representing the image.</param>
		/// <returns>A sequence of matrices.</returns>
		public static IEnumerable<ImageBuffer> GetImageBuffers(DicomDataSet dataset)
		{
			// Runs lazily. Nothing below executes until the caller starts enumerating, and each
			// frame is decoded only when the enumeration asks for it.
			ImagePixelModule pixelModule = new ImagePixelModule(dataset);

			if (pixelModule.PixelData == null) {
				yield return CreateCustomImageBuffer(dataset);
				yield break;
			}

			new ModalityLUTModule(dataset);

			// The patch must run before the loop because it may replace Rows, Columns, bit depth
			// and the PixelData collection itself.
			if (IsMarotech(dataset)) {
				MarotechPatch_v1(dataset, pixelModule);
			}

			foreach (DicomDataSet.PixelDataContainer pixelDataContainer in pixelModule.PixelData) {
				ImageBuffer matrix = CreateImageBuffer(pixelModule, dataset, pixelDataContainer);
				yield return matrix;
			}
		}

		public static bool IsMarotech(DicomDataSet dataset)
		{
			DicomElement element;
			// Both tags must be LO strings. The implementation tag must equal the vendor name, and
			// the first value of the version tag must match the expected version string.
			element = (DicomElement)dataset.FindItem(MarotechImplementationTag);
			bool is_implementation_ok = (element != null && element.VR == DicomLib.VR.LO && (string)element.Data == "MAROTECH Inc.");

			element = (DicomElement)dataset.FindItem(MarotechVersionTag);
			return(is_implementation_ok && element != null && element.VR == DicomLib.VR.LO && element.Data is string[] && ((string[])element.Data).Length>0 && ((string[])element.Data)[0] == "MAROJPEG3");
		}

		/// <summary>
		/// Only acts when the first container is uncompressed and smaller than ProposedDataSize. It
		/// then takes rows and columns from the private tags, forces 8-bit unsigned storage
		/// (HighBit 7), and replaces all pixel data with one JPEG Baseline container holding the
		/// private pixel-data bytes.
		/// </summary>
		internal static void MarotechPatch_v1(DicomDataSet dataset, ImagePixelModule pixelModule) {
			if (IsMarotech(dataset)) {
				using (IEnumerator<DicomDataSet.PixelDataContainer> enumerator = pixelModule.PixelData.GetEnumerator()) {
					if (enumerator.MoveNext()) {
						if (!enumerator.Current.Compressed && enumerator.Current.Size < (ulong)pixelModule.ProposedDataSize) {
							// Assumes both private tags decode to int arrays with at least one
							// value.
							pixelModule.Rows = ((int[])dataset.GetData(MarotechRowsTag))[0];
							pixelModule.Columns = ((int[])dataset.GetData(MarotechColumnsTag))[0];
							pixelModule.BitsStored = pixelModule.BitsAllocated = 8;
							pixelModule.HighBit = 7;
							pixelModule.PixelRepresentation = 0;

							pixelModule.PixelData = new DicomDataSet.PixelDataContainer[] {
								new DicomDataSet.PixelDataContainer(DicomLib.TransferSyntax.JPEGBaseline, new DicomDataSet.PackedPixelData(DicomLib.TransferSyntax.JPEGBaseline, (byte[])dataset.GetData(MarotechPixelDataTag)), 1),
								};
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets a collection of images extracted from the data set.
		/// </summary>
		/// <param name="dataset">The DICOM data set representing the image.</param>
		/// <returns>A sequence of images.</returns>
		public static IEnumerable<Image> GetImages(DicomDataSet dataset) {
			// This pixel module is separate from the one GetImageBuffers builds and patches.
			// CreateImage reads BitsStored and the photometric interpretation from it.
			ImagePixelModule pixelModule = new ImagePixelModule(dataset);
			IEnumerable<ImageBuffer> iiBuffers = GetImageBuffers(dataset);

			foreach (ImageBuffer iiBuffer in iiBuffers) {
				Image image = CreateImage(dataset, pixelModule, iiBuffer);
				yield return image;
			}
		}

		public static IEnumerable<Image> GetImages(string dcmFileName) {
			// The file stream is passed to the reader, and the using block disposes the reader
			// when the method returns.
			using (DicomFileReader fileReader = new DicomFileReader(new FileStream(dcmFileName, FileMode.Open, FileAccess.Read, FileShare.Read))) {
				return GetImages(fileReader.ReadDataSet());
			}
		}

		/// <summary>
		/// Public form of the store-based loader; it exposes only the data set of the cache object
		/// it creates.
		/// </summary>
		public static Image[] GetStoreImages(IReadonlyStreamFactory streamFactory, string dcmFileName, out DicomDataSet dataSet) {
			DicomImageFile dataSetCacheObject;
			Image[] images = GetStoreImages(streamFactory, dcmFileName, out dataSetCacheObject);
			dataSet = dataSetCacheObject.DataSet;
			return images;
		}

		private static Image[] GetStoreImages(IReadonlyStreamFactory streamFactory, string dcmFileName, out DicomImageFile dataSetCacheObject) {
			// Each store is wrapped in a DirectImageBufferProxy of the store's size and format,
			// and the image is built from that proxy rather than from a decoded ImageBuffer.
			dataSetCacheObject = new DicomImageFile(streamFactory, dcmFileName, false);

			DCMImageBufferStore[] bufferStores = DCMImageBufferStore.CreateBufferStores(dataSetCacheObject);
			List<Image> images = new List<Image>();
			for (int i = 0; i < bufferStores.Length; i++) {
				DCMImageBufferStore bufferStore = bufferStores[i];
				IImageBuffer buffer = new DirectImageBufferProxy(bufferStore.Size.Width, bufferStore.Size.Height, bufferStore.Format, bufferStore);
				Image image = CreateImage(dataSetCacheObject.DataSet, dataSetCacheObject.PixelModule, buffer); 
				images.Add(image);
			}

			return images.ToArray();
		}
		
		public static Image CreateImage(DicomDataSet dataSet, ImagePixelModule pixelModule, IImageBuffer buffer) {
			Image image = new Image(buffer);

			// Spacing falls back in order: PixelSpacing, then ImagerPixelSpacing, then
			// NominalScannedPixelSpacing. The first one present is used.
			double[] pixelSpacing = (double[])dataSet.GetData((uint)DicomLib.DataIdentifier.PixelSpacing);

			if (pixelSpacing == null) {
				pixelSpacing = (double[])dataSet.GetData((uint)DicomLib.DataIdentifier.ImagerPixelSpacing);
			}

			if (pixelSpacing == null) {
				pixelSpacing = (double[])dataSet.GetData((uint)DicomLib.DataIdentifier.NominalScannedPixelSpacing);
			}

			if (pixelSpacing != null) {
				// Element 1 goes to the horizontal scale and element 0 to the vertical one. Values
				// (0.5, 0.25) give a Scale of 0.25 wide by 0.5 high.
				image.Scale = new SizeF((float)pixelSpacing[1], (float)pixelSpacing[0]);
			}

			// Data sets that IsMarotech accepts get no modality LUT, VOI LUT or overlays; only
			// spacing and inversion are applied.
			if (!IsMarotech(dataSet)) {
				ModalityLUTModule ModalityLUTModule = new ModalityLUTModule(dataSet);
				if (ModalityLUTModule.Valid()) {
					// When CreateModalityLUT returns null, for example for a LUT deeper than 16
					// bits, the image's existing modality LUT is kept.
					image.Lut.ModalityLut = CreateModalityLUT(ModalityLUTModule, pixelModule.BitsStored) ?? image.Lut.ModalityLut;
				}

				VOILUTModule VOILUTModule = new VOILUTModule(dataSet);
				if (VOILUTModule.Valid()) {
					// SetLUT already logs its own failures; this empty catch also drops anything
					// thrown outside that handler.
					try {
						SetLUT(image, VOILUTModule);
					} catch { }
				}

				AddOverlays(image, dataSet, buffer);
			}

			// Inversion is set on every path, so MONOCHROME1 images display with low values
			// bright.
			image.Lut.Inversion = pixelModule.PhotometricInterpretation == "MONOCHROME1";
			image.DataSet = dataSet;

			return image;
		}

		/// <param name="iiBuffer">Original frame image</param>
		private static bool AddOverlays(Image image, DicomDataSet dataSet, IImageBuffer iiBuffer) {
			// Overlays stored in unused pixel bits go to one list, and overlays with separate data
			// go to the other. The two lists are built in different ways below.
			List<OverlayPlaneModule> binarySequences = new List<OverlayPlaneModule>();
			List<OverlayPlaneModule> bitPlaneSequences = new List<OverlayPlaneModule>();

			foreach (OverlayPlaneModule overlayModule in OverlayPlaneModule.GetOverlayPlaneModules(dataSet)) {
				if (overlayModule.OverlayStoreType == OverlayPlaneModule.OverlayStoreTypeEnum.GraphicsInPixels) {
					binarySequences.Add(overlayModule);
				} else {
					bitPlaneSequences.Add(overlayModule);
				}
			}

			if (bitPlaneSequences.Count > 0) {
				// Each bit-plane overlay gets one bit of a shared buffer. With fewer than 8
				// overlays a one-byte Y buffer is enough; with 8 or more, a two-byte Y2 buffer is
				// used.
				ImageBuffer overlayBuffer = new ImageBuffer(iiBuffer.Width, iiBuffer.Height, bitPlaneSequences.Count < 8 ? PixelFormat.Y : PixelFormat.Y2);

				uint maskedBit = 0;
				foreach (OverlayPlaneModule overlayModule in bitPlaneSequences) {
					BinaryOverlay overlay = CreateBinaryOverlayFromModule(overlayBuffer, maskedBit, overlayModule, iiBuffer);
					if (overlay != null) {
						image.AddBinaryOverlay(overlay);
						// The bit index advances only when an overlay was created, so successful
						// overlays take bits 0, 1, 2 and so on with no gaps.
						maskedBit++;
					}
				}
			}

			// build all binaries overlays together
			if (binarySequences.Count > 0 && iiBuffer is DirectImageBufferProxy) {
				// Assumes the proxy's store is a DCMImageBufferStore.
				DCMImageBufferStore bufferStore = (DCMImageBufferStore)((DirectImageBufferProxy)iiBuffer).BufferStore;
				var indexes = new List<int>();
				foreach (OverlayPlaneModule overlayModule in binarySequences) {
					indexes.Add(overlayModule.OverlayBitPosition);
				}

				BinaryOverlayFromPixelsBuffer pixelOverlaysBuffer = new BinaryOverlayFromPixelsBuffer(bufferStore.PixelModule, bufferStore.PixelDataContainer, indexes.ToArray());
				// The bit index advances for every module, so bit i of the shared buffer matches
				// entry i of the indexes array passed above.
				byte maskedBit = 0;
				foreach (OverlayPlaneModule overlayModule in binarySequences) {
					BinaryOverlay overlay = new BinaryOverlay(pixelOverlaysBuffer, maskedBit);
					if (overlay != null) {
						image.AddBinaryOverlay(overlay);
					}

					maskedBit++;
				}
			}
			return true;
		}

		/// <summary>
		/// Type "G" takes bits from OverlayData, or, when there is none, copies the chosen bit
		/// plane out of an ImageBuffer frame. Type "R" fills the whole overlay rectangle. Any other
		/// type, or a "G" overlay with neither source, returns null.
		/// </summary>
		public static BinaryOverlay CreateBinaryOverlayFromModule(ImageBuffer overlayBuffer, uint maskedBit, OverlayPlaneModule overlayModule, IImageBuffer iiBuffer) {
			BinaryOverlay overlay = null;
			if (overlayModule.OverlayType == "G") {
				if (overlayModule.OverlayData != null) {
					overlay = new BinaryOverlay(overlayBuffer, (byte)maskedBit);
                    overlayBuffer.SetBitPlane((int)maskedBit, overlayModule.OverlayData, false,
						new Point(overlayModule.OverlayOrigin[1] - 1, overlayModule.OverlayOrigin[0] - 1),
						new Size(overlayModule.OverlayColumns, overlayModule.OverlayRows));
				} else if (iiBuffer is ImageBuffer) {
					overlay = new BinaryOverlay(overlayBuffer, (byte)maskedBit);
					ImageConverters.CopyBitPlanes((ImageBuffer)iiBuffer, overlayBuffer, overlayModule.OverlayBitPosition);
				}
			} else if (overlayModule.OverlayType == "R") {
                overlay = new BinaryOverlay(overlayBuffer, (byte)maskedBit);
                overlayBuffer.SetBitPlane((int)maskedBit, true,
					new Point(overlayModule.OverlayOrigin[1] - 1, overlayModule.OverlayOrigin[0] - 1),
					new Size(overlayModule.OverlayColumns, overlayModule.OverlayRows));
			}
			return overlay;
		}

		/// <summary>
		/// Rescale intercept and slope take precedence over a LUT sequence. LUTs of depth 8 use
		/// byte tables, depths up to 16 use ushort tables, and anything deeper gives null.
		/// </summary>
		public static ModalityLut CreateModalityLUT(ModalityLUTModule modalityLutModule, int bitsStored) {
			if (modalityLutModule.RescaleIntercept != null) {
				return new ModalityLut((float)(double)modalityLutModule.RescaleIntercept, (float)(double)modalityLutModule.RescaleSlope);
			} else if (modalityLutModule.ModalityLUTSequence != null) {
				if (modalityLutModule.ModalityLUTSequence.Depth == 8) {
					return new ModalityLut(modalityLutModule.ModalityLUTSequence.GetLookupTableData8(), modalityLutModule.ModalityLUTSequence.LUTDescriptor[1]);
				} else if (modalityLutModule.ModalityLUTSequence.Depth <= 16) {
					return new ModalityLut(modalityLutModule.ModalityLUTSequence.GetLookupTableData16(), modalityLutModule.ModalityLUTSequence.LUTDescriptor[1]);
				}
			}
			return null;
		}

		public static ModalityLut CreateModalityLUT(DicomDataSet dataSet) {
			ImagePixelModule pixelModule = new ImagePixelModule(dataSet);

			return DicomImageReader.CreateModalityLUT(new ModalityLUTModule(dataSet), pixelModule.BitsStored);
		}

		/// <summary>
		/// Public entry that reads the VOI module from the data set and also sets the MONOCHROME1
		/// inversion, which the private overload does not touch.
		/// </summary>
		public static void SetLUT(Image image, DicomDataSet dataset) {
			VOILUTModule VOILUTModule = new VOILUTModule(dataset);
			ImagePixelModule pixelModule = new ImagePixelModule(dataset);
			DicomImageReader.SetLUT(image, VOILUTModule);
			image.Lut.Inversion = pixelModule.PhotometricInterpretation == "MONOCHROME1";
		}

		private static void SetLUT(Image image, VOILUTModule lutModule) {
			try {
				if (lutModule.WindowCenter != null) {
					// Only the first window width and center are used, even when the data set
					// lists several.
					image.Lut.Params = new LutParams((float)lutModule.WindowWidth[0], (float)lutModule.WindowCenter[0]);
				} else if (lutModule.VOILUTSequence != null && lutModule.VOILUTSequence.Length > 0) {
					if (lutModule.VOILUTSequence[0].Depth == 8) {
						byte[] lut = lutModule.VOILUTSequence[0].GetLookupTableData8();
						image.Lut.InitLut(new VOILut("DICOM", lut, 0));
					} else if (lutModule.VOILUTSequence[0].Depth <= 16) {
						ushort[] lut = lutModule.VOILUTSequence[0].GetLookupTableData16();
						image.Lut.InitLut(new VOILut("DICOM", lut, 0));
					}
				}
			} catch (System.Exception ex) {
				Log.WriteWarning("DicomImageRead.SetLUT/r/n" + ex.ToString(), new Guid("acb478b9-3264-41e9-bba3-60b368277bd9"));
			}
		}

		internal static ImageBuffer ConvertPaletteBuffer(ImagePixelModule pixelModule, ImageBuffer palette) {
			// 65536 entries cover every 16-bit palette index.
			Lut3 rgbLUT = new Lut3(65536);
			byte[][] tables = pixelModule.GetPaletteTables();
			// The tables are stored in reverse order, so channel 0 gets the last table and channel
			// 2 the first, matching the BGR layout of the output buffer.
			rgbLUT[0] = tables[2];
			rgbLUT[1] = tables[1];
			rgbLUT[2] = tables[0];
			ImageBuffer colorBuffer = new ImageBuffer(palette.Width, palette.Height, 0, PixelFormat.BGR);
			rgbLUT.Convert(palette, colorBuffer);
			return colorBuffer;
		}

		/// <summary>
		/// Picks a codec from the transfer syntax. The JPEG and JPEG 2000 decoders may use ibuffer;
		/// the RLE decoder and the final private-syntax decoder always allocate a fresh buffer from
		/// the pixel module. Unknown syntaxes throw NotSupportedException.
		/// </summary>
		internal static ImageBuffer DecodeFrame(DicomDataSet.PackedPixelData packedData, ImagePixelModule pixelModule, ImageBuffer ibuffer) {
			if (packedData == null) {
				throw new System.ArgumentException("packedData");
			}

			switch (packedData.TransferSyntax) {
				case DicomLib.TransferSyntax.JPEGBaseline:
				case DicomLib.TransferSyntax.JPEGExtended:
				case DicomLib.TransferSyntax.JPEGLossless:
				case DicomLib.TransferSyntax.JPEGLosslessFirstOrder: {
						var decoder = new JpegBaseDecoder();
						var buffer = decoder.Decode(packedData.Data, ibuffer);
						// A signed pixel representation relabels 16-bit grey output as sY2. This
						// is a change of format label only; the pixel data is not converted.
						if (pixelModule.PixelRepresentation == 1 && buffer.Format == PixelFormat.Y2) {
							buffer.Format = PixelFormat.sY2;
						}
						return buffer;
					}

				case DicomLib.TransferSyntax.JPEG2000:
				case DicomLib.TransferSyntax.JPEG2000Lossless:
				case "1.2.840.10008.1.2.4.92":
				case "1.2.840.10008.1.2.4.93": {
						// Requiring more than 8 bytes makes the eight-byte signature comparison
						// below stay in range.
						bool jp2file = packedData.Data.Length > 8;
						if (jp2file) {
							// Look for the JP2 "magic".
							byte[] jp2Magic = { 0x00, 0x00, 0x00, 0x0C, 0x6A, 0x50, 0x20, 0x20 };
							for (int i = 0; i < jp2Magic.Length; i++) {
								if (jp2Magic[i] != packedData.Data[i]) {
									jp2file = false;
									break;
								}
							}
						}

						// When the leading bytes match the signature, the data is decoded as a JP2
						// file; otherwise it is decoded as a bare J2K codestream.
						if (jp2file) {
							Jpeg2000Decoder decoder = new Jpeg2000Decoder(Jpeg2000Decoder.StreamTypeEnum.JP2);
							decoder.GetImageBaseInfo(packedData.Data);
							var buffer = decoder.Decode(packedData.Data, ibuffer);
							if (pixelModule.PixelRepresentation == 1 && buffer.Format == PixelFormat.Y2) {
								buffer.Format = PixelFormat.sY2;
							}
							return buffer;
						} else {
							Jpeg2000Decoder decoder = new Jpeg2000Decoder(Jpeg2000Decoder.StreamTypeEnum.J2K);
							decoder.GetImageBaseInfo(packedData.Data);
							var buffer = decoder.Decode(packedData.Data, ibuffer);
							if (pixelModule.PixelRepresentation == 1 && buffer.Format == PixelFormat.Y2) {
								buffer.Format = PixelFormat.sY2;
							}
							return buffer;
						}
					}

				case DicomLib.TransferSyntax.RLELossless:
					if (pixelModule == null) {
						throw new ArgumentException("info");
					}
					// byPlain is forced to false, so the buffer is interleaved regardless of the
					// module's planar configuration.
					ibuffer = CreateBuffer(pixelModule, null, false, null);
					RleCodec rleCodec = new RleCodec();
					// Segment order is reversed for samples wider than one byte.
					rleCodec.ReverseSegments = pixelModule.BitsAllocated > 8;
					rleCodec.Decode(packedData.Data, ibuffer.MemBuffer.Pointer, ibuffer.MemBuffer.Length);
					return ibuffer;
			
				case "1.3.46.670589.33.1.4.1":
					if (pixelModule == null) {
						throw new ArgumentException("info");
					}
					// The decoder writes straight into the new buffer's memory, up to its full
					// length.
					ibuffer = CreateBuffer(pixelModule, null, false, null);
					PhilipsLosslessRiceDecoder losslessDecoder = new PhilipsLosslessRiceDecoder();
					losslessDecoder.Decode(packedData.Data, ibuffer.MemBuffer.Pointer, ibuffer.MemBuffer.Length);
					return ibuffer;

				default:
					throw new NotSupportedException(string.Format("Not supported transfer syntax '{0}' [{1}]", DicomLib.TransferSyntax.Description(packedData.TransferSyntax), packedData.TransferSyntax));
			}
		}

		/// <summary>
		/// Maps DICOM photometric interpretation names to the library's colour codings. The three
		/// single-channel or index forms share Physical0, and any other name, null included, throws
		/// ArgumentException.
		/// </summary>
		internal static ColorCoding ColorCodingFromPhotometricInterpretation(string photometricInterpretation) {
			switch (photometricInterpretation) {
				case "MONOCHROME1":
				case "MONOCHROME2":
				case "PALETTE COLOR":
					return ColorCoding.Physical0;

				case "RGB":
					return ColorCoding.RGB;

				case "ARGB":
					return ColorCoding.ARGB;

				case "CMYK":
					return ColorCoding.CMYK;

				case "YBR_RCT":
					return ColorCoding.YCbBr_Rct;

				case "YBR_ICT":
					return ColorCoding.YCbCr_Ict;

				case "YBR_FULL":
					return ColorCoding.YBCB_601;

				case "YBR_FULL_422":
					return ColorCoding.YBCB_601_422;

				case "YBR_PARTIAL_422":
					return ColorCoding.YBCB_601_422_Par;

				default:
					throw new ArgumentException(string.Format("Unexpected photometric interpretation name : {0}", photometricInterpretation));
			}
		}

		#endregion Public Methods
	}
}
