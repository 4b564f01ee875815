using System;
using System.Collections.Generic;
using System.Linq;
using static Welsario.Dicom.Lib.DicomLib;
using System.IO;

namespace Welsario.Dicom.Lib
{
    /// The Image Pixel Module specifies the attributes describing the pixel data for all IODs containing an Image Pixel Module. This module applies to any IOD that contains
    /// Pixel Data.
    /// @remarks Definition for <a href="http://medical.nema.org/dicom/2004/04_03PU3.PDF">DICOM PS 3.3 2004, Section C.7.6.3 - Image Pixel Module (Page 107)</a>
    [DicomModule("ImagePixel", 110)]
    public class ImagePixelModule : DicomModule
    {
        /// <summary>
        /// Builds an empty Image Pixel module and fills its defaults. The Type1 fields are
        /// non-nullable ints, so an unset value reads as 0 rather than null.
        /// </summary>
        public ImagePixelModule() : base(110)
        {
            SetDefaults(null);
        }

        /// <summary>
        /// Fills the fields from the dataset by tag, then runs CompleteSetFromDataSet.
        /// </summary>
        public ImagePixelModule(DicomDataSet dataset) : base(dataset, 110)
        {
        }

        /// OtherWords that contains the pixel data of the image.
        /// @remarks DICOM Tag: 0x7FE0,0010 VR: OW VM: 1
        [DicomElement(0x7FE00010u, VR.OW, ReqType.Type1C)]
        public IEnumerable<DicomDataSet.PixelDataContainer> PixelData;
        /// <summary>
        /// Pixel data found under a private tag instead of (7FE0,0010). CompleteSetFromDataSet
        /// moves it into PixelData when the standard element is missing.
        /// </summary>
        [DicomElement(0x07A1100Au, VR.OW, ReqType.Type1C)]
        public IEnumerable<DicomDataSet.PixelDataContainer> PixelDataELSCINT;

        /// OctetString that encodes an ICC Profile describing the transformation of the resulting pixel data into a device-independent color space.
        /// @remarks DICOM Tag: 0x0028,2000 VR: OB VM: 1
        [DicomElement(0x282000, VR.OB, ReqType.Type3)]
        public byte[] ICCProfile;

        /// OtherWords specifies the Blue Palette Color Lookup Table Data.
        /// @remarks DICOM Tag: 0x0028,1203 VR: OW VM: 1
        [DicomElement(0x281203, VR.OW, ReqType.Type1C)]
        public byte[] BluePaletteColorLookupTableData;

        /// OtherWords that specifies the Green Palette Color Lookup Table Data.
        /// @remarks DICOM Tag: 0x0028,1202 VR: OW VM: 1
        [DicomElement(0x281202, VR.OW, ReqType.Type1C)]
        public byte[] GreenPaletteColorLookupTableData;

        /// OtherWords that specifies the Red Palette Color Lookup Table Data.
        /// @remarks DICOM Tag: 0x0028,1201 VR: OW VM: 1
        [DicomElement(0x281201, VR.OW, ReqType.Type1C)]
        public byte[] RedPaletteColorLookupTableData;

        /// UnsignedShort that specifies the format of the Green Palette Color Lookup Table Data.
        /// <remarks>DICOM Tag: 0x0028,1102 VR: US or SS VM: 3</remarks>
        [DicomElement(0x281102, VR.USorSS, ReqType.Type1C)]
        public int[] GreenPaletteColorLookupTableDescriptor;

        /// UnsignedShort that specifies the format of the Blue Palette Color Lookup Table Data.
        /// <remarks>DICOM Tag: 0x0028,1103 VR: US or SS VM: 3</remarks>
        [DicomElement(0x281103, VR.USorSS, ReqType.Type1C)]
        public int[] BluePaletteColorLookupTableDescriptor;

        /// UnsignedShort that specifies the format of the Red Palette Color Lookup Table Data.
        /// <remarks>DICOM Tag: 0x0028,1101 VR: US or SS VM: 3</remarks>
        [DicomElement(0x281101, VR.USorSS, ReqType.Type1C)]
        public int[] RedPaletteColorLookupTableDescriptor;

        /// UnsignedShort that specifies the largest actual pixel value encountered in this image.
        /// <remarks>DICOM Tag: 0x0028,0107 VR: US or SS VM: 1</remarks>
        [DicomElement(0x00280107, VR.USorSS, ReqType.Type3)]
        public int? LargestImagePixelValue;

        /// UnsignedShort that specifies the minimum actual pixel value encountered in this image.
        /// <remarks>DICOM Tag: 0x0028,0106 VR: US or SS VM: 1</remarks>
        [DicomElement(0x00280106, VR.USorSS, ReqType.Type3)]
        public int? SmallestImagePixelValue;

        /// IntegerString that specifies the relationship of the vertical to horizontal size of the pixel.
        /// @remarks DICOM Tag: 0x0028,0034 VR: IS VM: 2
        [DicomElement(0x00280034, VR.IS, ReqType.Type1C)]
        public int[] PixelAspectRatio;

        /// UnsignedShort that indicates whether the color pixel data is sent color-by-plane or color-by-pixel. This Attribute shall be present if Samples per Pixel has
        /// a value greater than 1. It shall not be present otherwise. Enumerated Values: <dl> <dt>0</dt><dd>The sample values for the first pixel are followed by the
        /// sample values for the second pixel, etc.</dd> <dt>1</dt><dd>Each color plane shall be sent contiguously.</dd> </dl>
        /// @remarks DICOM Tag: 0x0028,0006 VR: US VM: 1
        [DicomElement(0x00280006, VR.US, ReqType.Type1C)]
        public int? PlanarConfiguration;

        /// UnsignedShort that specifies the data representation of the pixel samples: 0 unsigned integer, 1 two's complement.
        /// <remarks>DICOM Tag: 0x0028,0103 VR: US VM: 1</remarks>
        [DicomElement(0x280103, VR.US, ReqType.Type1)]
        public int PixelRepresentation;

        /// UnsignedShort that specifies the most significant bit for pixel sample data.
        /// <remarks>DICOM Tag: 0x0028,0102 VR: US VM: 1</remarks>
        [DicomElement(0x280102, VR.US, ReqType.Type1)]
        public int HighBit;

        /// UnsignedShort that specifies the number of bits stored for each pixel sample.
        /// <remarks>DICOM Tag: 0x0028,0101 VR: US VM: 1</remarks>
        [DicomElement(0x280101, VR.US, ReqType.Type1)]
        public int BitsStored;

        /// UnsignedShort that specifies the number of columns in the image.
        /// <remarks>DICOM Tag: 0x0028,0011 VR: US VM: 1</remarks>
        [DicomElement(0x280011, VR.US, ReqType.Type1)]
        public int Columns;

        /// UnsignedShort that specifies the number of rows in the image.
        /// <remarks>DICOM Tag: 0x0028,0010 VR: US VM: 1</remarks>
        [DicomElement(0x280010, VR.US, ReqType.Type1)]
        public int Rows;

        protected override void CompleteSetFromDataSet(DicomDataSet dataset)
        {
            // Falls back to the private-tag pixel data only when the standard tag gave nothing.
            // The private field is then cleared, so the data is held in one field only. This runs
            // before the base call, so the base completion step sees the moved value.
            if (this.PixelData == null && PixelDataELSCINT != null)
            {
                PixelData = PixelDataELSCINT;
                PixelDataELSCINT = null;
            }
            base.CompleteSetFromDataSet(dataset);
        }

        /// <summary>
        /// True only for PixelRepresentation 1 (two's complement). Any other value, including an
        /// unset 0, counts as unsigned.
        /// </summary>
        public bool IsSigned
        {
            get
            {
                return this.PixelRepresentation == 1;
            }
        }

        /// <summary>
        /// Base validation comes first, and its failure is returned unchanged before any adjustment
        /// below.
        /// </summary>
        public override Exception TryValidate()
        {
            Exception e = base.TryValidate();
            if (e != null)
            {
                return e;
            }
            // Planar Configuration applies only to images with more than one sample, so it is
            // dropped for single-sample images.
            if (this.SamplesPerPixel == 1)
            {
                this.PlanarConfiguration = null;
            }
            return null;
        }

        /// <summary>
        /// Expected pixel byte count for one frame, with each sample rounded up to whole bytes. For
        /// example, BitsAllocated 12 gives 2 bytes, so 512x512 gives 524288 bytes for monochrome
        /// and 1572864 for colour. Colour always uses 3 samples here, not SamplesPerPixel.
        /// </summary>
        public int ProposedDataSize
        {
            get
            {
                if (ColorData)
                {
                    return (BitsAllocated + 7) / 8 * Columns * Rows * 3;
                }
                else
                {
                    return (BitsAllocated + 7) / 8 * Columns * Rows;
                }
            }
        }

        /// CodeString that specifies the intended interpretation of the pixel data.
        /// <remarks>Enumerated Values: MONOCHROME1 MONOCHROME2 PALETTE_COLOR RGB YBR_FULL YBR_FULL_422 YBR_PARTIAL_422 YBR_PARTIAL_420 YBR_ICT YBR_RCT</remarks>
        /// DICOM Tag: 0x0028,0004 VR: CS VM: 1
        [DicomElement(0x00280004, VR.CS, ReqType.Type1)]
        public string PhotometricInterpretation;

        /// <summary>
        /// Decided only from PhotometricInterpretation, not from SamplesPerPixel.
        /// </summary>
        public bool ColorData
        {
            get
            {
                return DicomLib.PhotometricInterpretation.IsColor(PhotometricInterpretation);
            }
        }

        /// UnsignedShort that describes the number of samples per pixel.
        /// <remarks>DICOM Tag: 0x0028,0002 VR: US VM: 1</remarks>
        [DicomElement(0x00280002, VR.US, ReqType.Type1)]
        public int SamplesPerPixel;

        /// OtherWords that specifies the Segmented Red Palette Color Lookup Table Data.
        /// @remarks DICOM Tag: 0x0028,1221 VR: OW VM: 1
        [DicomElement(0x281221, VR.OW, ReqType.Type1C)]
        public byte[] SegmentedRedPaletteColorLookupTableData;

        /// OtherWords that specifies the Segmented Green Palette Color Lookup Table Data.
        /// @remarks DICOM Tag: 0x0028,1222 VR: OW VM: 1
        [DicomElement(0x281222, VR.OW, ReqType.Type1C)]
        public byte[] SegmentedGreenPaletteColorLookupTableData;

        /// OtherWords that specifies the Segmented Blue Palette Color Lookup Table Data.
        /// @remarks DICOM Tag: 0x0028,1223 VR: OW VM: 1
        [DicomElement(0x281223, VR.OW, ReqType.Type1C)]
        public byte[] SegmentedBluePaletteColorLookupTableData;

        /// UnsignedShort that specifies the number of bits allocated for each pixel sample. Each sample shall have the same number of bits allocated.
        /// <remarks>DICOM Tag: 0x0028,0100 VR: US VM: 1</remarks>
        [DicomElement(0x280100, VR.US, ReqType.Type1)]
        public int BitsAllocated;

        /// Returns the red, green and blue palette lookup tables as 8-bit tables with 65536 entries each.
        public byte[][] GetPaletteTables()
        {
            // For signed pixels the table index is offset by 32768, so negative first-mapped
            // values land inside 0..65535. For example, a first value of -100 maps to index 32668.
            int baseLine = PixelRepresentation == 1 ? 32768 : 0;
            // The segmented path is chosen only from whether red segmented data is present. In
            // that case green and blue are also read from their segmented fields.
            if (this.SegmentedRedPaletteColorLookupTableData == null)
            {
                byte[] reds = ImagePixelModule.GetLookupTableData8Bit(this.RedPaletteColorLookupTableDescriptor, this.RedPaletteColorLookupTableData, baseLine);
                byte[] greens = ImagePixelModule.GetLookupTableData8Bit(this.GreenPaletteColorLookupTableDescriptor, this.GreenPaletteColorLookupTableData, baseLine);
                byte[] blues = ImagePixelModule.GetLookupTableData8Bit(this.BluePaletteColorLookupTableDescriptor, this.BluePaletteColorLookupTableData, baseLine);
                return new byte[][] { reds, greens, blues };
            }
            else
            {
                byte[] reds = ImagePixelModule.GetSegmentedLookupTableData8Bit(this.RedPaletteColorLookupTableDescriptor, this.SegmentedRedPaletteColorLookupTableData, baseLine);
                byte[] greens = ImagePixelModule.GetSegmentedLookupTableData8Bit(this.GreenPaletteColorLookupTableDescriptor, this.SegmentedGreenPaletteColorLookupTableData, baseLine);
                byte[] blues = ImagePixelModule.GetSegmentedLookupTableData8Bit(this.BluePaletteColorLookupTableDescriptor, this.SegmentedBluePaletteColorLookupTableData, baseLine);
                return new byte[][] { reds, greens, blues };
            }
        }

        /// <summary>
        /// Fills segmLen entries of resTable, starting at resTableStartIndex, from the reader's
        /// current position.
        /// </summary>
        delegate void LookupTableComponentDataFunc<T>(BinaryReader reader, uint segmLen, int bitsStored, int bitsAllocated, T[] resTable, uint resTableStartIndex);

        /// <summary>
        /// Turns raw table words into 8-bit entries. Only 8 or 16 bits stored and allocated are
        /// accepted, and stored may not exceed allocated.
        /// </summary>
        static void LookupTableComponentDataFunc8Bit(BinaryReader reader, uint segmLen, int bitsStored, int bitsAllocated, byte[] resTable, uint resTableStartIndex)
        {
            if (((bitsStored != 8) && (bitsStored != 16)) || ((bitsAllocated != 8) && (bitsAllocated != 16)) || (bitsAllocated < bitsStored))
            {
                throw new ArgumentException("(bitsStored != 8 && bitsStored != 16) || (bitsAllocated != 8 && bitsAllocated != 16) || bitsAllocated < bitsStored");
            }

            // With 16 bits allocated but 8 declared stored, the bits actually used are measured
            // from the data. comparer is never reset, so bitsStored grows to the width of the
            // largest entry. For example, a largest entry of 0x0FFF raises bitsStored from 8 to
            // 12. The reader is then rewound to stream start, which is the start of the table only
            // when the stream holds this table alone.
            if (bitsAllocated == 16 && bitsStored == 8)
            {
                ushort comparer = 0x100;
                for (uint index = resTableStartIndex; index < resTableStartIndex + segmLen; index++)
                {
                    for (ushort data = reader.ReadUInt16(); data >= comparer && comparer != 0; comparer <<= 1)
                    {
                        bitsStored++;
                    }
                }
                reader.BaseStream.Seek(0L, SeekOrigin.Begin);
            }
            if (bitsStored == 8)
            {
                if (bitsAllocated == 8)
                {
                    // One byte per entry when 8 bits are allocated.
                    for (uint index0 = resTableStartIndex, index1 = resTableStartIndex + segmLen; index0 < index1; index0++)
                        resTable[index0] = reader.ReadByte();
                }
                else
                {
                    // Keeps the low byte of each 16-bit little-endian word and skips the high
                    // byte.
                    for (uint index0 = resTableStartIndex, index1 = resTableStartIndex + segmLen; index0 < index1; index0++)
                    {
                        resTable[index0] = reader.ReadByte();
                        reader.ReadByte();
                    }
                }
            }
            else
            {
                // Shifts each word down to its top 8 significant bits. For example, with
                // bitsStored 12 the divisor is 16, so 0x0FFF becomes 255. With 16 bits the divisor
                // is 256, which keeps the high byte.
                ushort seenBitMask = (ushort)(1 << (bitsStored - 8));
                for (uint index0 = resTableStartIndex, index1 = resTableStartIndex + segmLen; index0 < index1; index0++)
                {
                    resTable[index0] = (byte)(reader.ReadUInt16() / seenBitMask);
                }
            }
        }

        /// <summary>
        /// Copies 16-bit words unchanged. Only 16 bits allocated is accepted.
        /// </summary>
        static void LookupTableComponentDataFunc16Bit(BinaryReader reader, uint segmLen, int bitsStored, int bitsAllocated, ushort[] resTable, uint resTableStartIndex)
        {
            if (bitsAllocated != 16)
            {
                throw new ArgumentException("bitsAllocated != 16");
            }
            for (uint index0 = resTableStartIndex, index1 = resTableStartIndex + segmLen; index0 < index1; index0++)
                resTable[index0] = reader.ReadUInt16();
        }

        /// <summary>
        /// Linear segment: ramps from the previous entry, scaled up to 16 bits, towards the next
        /// word over segmLen entries. It needs an entry before resTableStartIndex, and the caller
        /// rejects a linear segment at index 0. For example, previous byte 16 (4096), next 8192 and
        /// length 4 give 16, 20, 24, 28.
        /// </summary>
        static void SegmentedLookupTableComponentDataFunc8Bit(BinaryReader reader, uint segmLen, int bitsStored, int bitsAllcated, byte[] resTable, uint resTableStartIndex)
        {
            if (bitsStored != 16 || bitsStored != 16)
            {
                throw new ArgumentException("bitsStored != 16 || bitsStored != 16");
            }

            ushort preval = (ushort)(resTable[resTableStartIndex - 1] * 256);
            ushort nextval = reader.ReadUInt16();
            for (uint index0 = resTableStartIndex, index1 = resTableStartIndex + segmLen, i = 0; index0 < index1; index0++, i++)
                resTable[index0] = (byte)((preval + (nextval - preval) * i / segmLen) / 256);
        }

        /// <summary>
        /// 16-bit linear segment: ramps from the previous entry towards the next word read from the
        /// stream.
        /// </summary>
        static void SegmentedLookupTableComponentDataFunc16Bit(BinaryReader reader, uint segmLen, int bitsStored, int bitsAllcated, ushort[] resTable, uint resTableStartIndex)
        {
            if (bitsStored != 16 || bitsStored != 16)
            {
                throw new ArgumentException("bitsStored != 16 || bitsStored != 16");
            }

            ushort preval = resTable[resTableStartIndex - 1];
            ushort nextval = reader.ReadUInt16();
            for (uint index0 = resTableStartIndex, index1 = resTableStartIndex + segmLen; index0 < index1; index0++)
                resTable[index0] = (ushort)(preval + (nextval - preval) * index0 / segmLen);
        }

        /// Converts a lookup table, given by its descriptor (number of entries, first mapped value, bits stored) and its data, into an 8-bit table.
        public static byte[] GetLookupTableData8Bit(int[] descr, byte[] table, int baseLine)
        {
            // bits allocated per entry: 16 if the data holds more bytes than there are entries
            int entryNum = descr[0] < table.Length ? 16 : 8;
            // number of significant bits
            int bitsStored = descr[2];
            return ImagePixelModule.GetLookupTableComponentData<byte>(descr[1], bitsStored, entryNum, table, baseLine, ImagePixelModule.LookupTableComponentDataFunc8Bit);
        }

        /// <summary>
        /// Like the 8-bit version, but always treats the data as 16 bits allocated and keeps full
        /// 16-bit entries.
        /// </summary>
        public static ushort[] GetLookupTableData16Bit(int[] descr, byte[] table, int baseLine)
        {
            return ImagePixelModule.GetLookupTableComponentData<ushort>(descr[1], descr[2], 16, table, baseLine, ImagePixelModule.LookupTableComponentDataFunc16Bit);
        }

        static T[] GetLookupTableComponentData<T>(int startTableValue, int bitsStored, int bitsAllocated, byte[] table, int baseLine, ImagePixelModule.LookupTableComponentDataFunc<T> convFunc) where T : struct
        {
            // The table always has 65536 entries, so any 16-bit pixel value, offset by baseLine,
            // can index it directly.
            T[] values = new T[65536];
            uint startIndex = (uint)(baseLine + startTableValue);
            // Entry count is the byte count for 8-bit data and half of it for 16-bit data. An odd
            // trailing byte is ignored.
            uint dataLen = bitsAllocated == 8 ? (uint)table.Length : (uint)table.Length / 2;
            // An empty table or a start index past the end cannot be mapped, so it is rejected.
            if (startIndex >= values.Length || dataLen == 0)
            {
                throw new InvalidDataException("Lookup table start value or data length out of range.");
            }
            // Entries that would run past index 65535 are dropped.
            dataLen = Math.Min(dataLen, (uint)values.Length - startIndex);
            using (var ms = new MemoryStream(table))
            {
                using (var reader = new BinaryReader(ms))
                {
                    convFunc(reader, dataLen, bitsStored, bitsAllocated, values, startIndex);
                }
            }

            // Indices below the first mapped value take the first entry, so values under the
            // table's range clamp to its first colour.
            T cPreVal = values[startIndex];
            for (uint index = 0; index < startIndex; index++)
            {
                values[index] = cPreVal;
            }

            // Indices above the last mapped value take the last entry.
            T cNextVal = values[startIndex + dataLen - 1];
            for (uint index = startIndex + dataLen; index < values.Length; index++)
            {
                values[index] = cNextVal;
            }
            return values;
        }

        /// <summary>
        /// Segmented tables are always read as 16-bit words. Discrete segments keep the high byte
        /// of each word, and linear segments interpolate.
        /// </summary>
        static byte[] GetSegmentedLookupTableData8Bit(int[] descr, byte[] table, int baseLine)
        {
            return ImagePixelModule.GetSegmentedLookupTableData<byte>(descr[1], descr[2], 16, table, baseLine, ImagePixelModule.LookupTableComponentDataFunc8Bit, ImagePixelModule.SegmentedLookupTableComponentDataFunc8Bit);
        }

        static T[] GetSegmentedLookupTableData<T>(int startTableValue, int bitsStored, int bitsAllocated, byte[] table, int baseLine, ImagePixelModule.LookupTableComponentDataFunc<T> convFunc0, ImagePixelModule.LookupTableComponentDataFunc<T> convFunc1) where T : struct
        {
            // negative number
            if (baseLine > 0 && startTableValue > 32767)
            {
                // For signed data, a first value stored as an unsigned word is turned back to
                // negative. For example, 65436 becomes -100, which gives index 32668 with the
                // 32768 offset.
                startTableValue = -65536 + startTableValue;
            }

            T[] values = new T[65536];
            uint startIndex = (uint)(baseLine + startTableValue);
            if (startIndex >= values.Length)
            {
                throw new InvalidDataException("Segmented lookup table start value out of range.");
            }
            using (var ms = new MemoryStream(table))
            {
                using (var reader = new BinaryReader(ms))
                {
                    // The data is a run of segments, each an opcode word and a length word
                    // followed by its payload. Entries covered by no segment stay 0.
                    while (ms.Position < ms.Length)
                    {
                        uint op = (uint)reader.ReadUInt16();
                        uint dataLen = (uint)reader.ReadUInt16();
                        // A segment may not run past the table end. A linear segment needs a
                        // previous entry to start from.
                        if (dataLen > (uint)values.Length - startIndex || (op == 1 && startIndex == 0))
                        {
                            throw new InvalidDataException("Segmented lookup table segment out of range.");
                        }
                        if (op == 0)
                        {
                            // Opcode 0 is a discrete segment with dataLen explicit 16-bit words.
                            convFunc0(reader, dataLen, 16, 16, values, startIndex);
                            startIndex = startIndex + dataLen;
                        }
                        else if (op == 1)
                        {
                            // Opcode 1 is a linear segment; it reads one target word and
                            // interpolates dataLen entries.
                            convFunc1(reader, dataLen, 16, 16, values, startIndex);
                            startIndex = startIndex + dataLen;
                        }
                        else
                        {
                            // Any other opcode stops decoding with an exception.
                            throw new NotImplementedException("Decoding of segmented lookup tables with opcode > 1 not implemented.");
                        }
                    }
                }
            }
            return values;
        }
    }
}
