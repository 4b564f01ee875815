/*
 * Keeps a DICOM data set as elements sorted by tag, and builds lookup, removal, group operations
 * and text rendering on that order, along with a list interface whose indexes follow tag order. A
 * reserved odd private group, marked by a text element, serves as a container. Private groups, and
 * in Pack the even groups other than pixel data, are encoded with DicomWriter into an OB element
 * and listed in an AT element; the unpack methods read them back with DicomReader. Helpers build
 * 65536-entry palette tables and derive sample depth and samples per pixel. The nested
 * PixelDataContainer holds pixel data as packed bytes, a buffer, a lazy buffer or a reader
 * pointer, and loads it on request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Collections.Concurrent;
using Welsario.Framework;
using Welsario.Framework.Net4;
using System.IO;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Хранит содержимое DICOM-dataset (мн-во тэгов с заранее определённым типом отображения)
    /// </summary>
    public class DicomDataSet : System.Collections.Generic.IList<DicomElement>, ICloneable, IGuidObject
    {
        /// <summary>
        /// Неопределённая длина 0xFFFFFFFF (как int).
        /// </summary>
        public const int UndefinedLength = DicomLib.UndefinedLen;

        /// <summary>
        /// Служебная информация
        /// </summary>
        DicomDataSetInfo _info = null;

        /// <summary>
        /// Null until one of the SetInfo overloads is called; both constructors and Clone leave it
        /// unset.
        /// </summary>
        public DicomDataSetInfo Info
        {
            get { return _info; }
        }

        /// <summary>
        /// Builds new service info from the transfer syntax UID and this data set, replacing any
        /// earlier info.
        /// </summary>
        public void SetInfo(string tsyntax)
        {
            _info = new DicomDataSetInfo(this, tsyntax);
        }
        public void SetInfo(DicomDataSetInfo info)
        {
            _info = info;
        }

        /// <summary>
        /// Хранилище
        /// </summary>
        SortedList<uint, DicomElement> _elements = new SortedList<uint, DicomElement>();
        /// <summary>
        /// Identity exposed through IGuidObject; every new instance, each Clone result included,
        /// gets its own value unless one is assigned through the Guid property.
        /// </summary>
        Guid guid = Guid.NewGuid();

        public DicomDataSet()
        {
            _info = null;
        }

        /// <summary>
        /// Elements go through Add one by one, so a later element with the same tag replaces an
        /// earlier one, and the result is sorted by tag whatever the input order.
        /// </summary>
        public DicomDataSet(IEnumerable<DicomElement> elements)
        {
            if (elements == null)
            {
                throw new ArgumentNullException("elements");
            }

            foreach (var elem in elements)
            {
                Add(elem);
            }

            _info = null;
        }

        /// <summary>
        /// Reads the Specific Character Set element and maps its values to an encoding code; gives
        /// NotSet when the element is absent or has no data.
        /// </summary>
        public DicomLib.CharacterSets CharacterSet
        {
            get
            {
                var item = FindItem(DicomLib.SpecificCharacterSet);
                if (item != null && item.Data != null)
                {
                    return DicomLib.GetEncodingCode(item.Data as string[]);
                }
                else
                    return DicomLib.CharacterSets.NotSet;
            }
        }

        /// <summary>
        /// The default prefix is a line break, so each element starts on a new line.
        /// </summary>
        public string ToString(int level)
        {
            return ToString(level, "\r\n");
        }

        /// <summary>
        /// At level 1 only this data set's elements are listed; at level 2 or more each SQ item is
        /// rendered recursively one level lower. A null prefix becomes empty, and level 0 or below
        /// falls back to the default ToString.
        /// </summary>
        public string ToString(int level, string prefix)
        {
            if (level <= 0)
                return ToString();

            if (prefix == null)
                prefix = string.Empty;

            var strs = new string[Count];
            for (int i = 0; i < strs.Length; i++)
            {
                // An empty name from the standard table means the tag is unknown there, so the
                // element's own text is used instead.
                var elemName = DicomLib.StandardItems.ToString(this[i].Tag);
                elemName = elemName == "" ? this[i].ToString() : elemName;

                // Nested items are expanded only while levels remain; at level 1 an SQ element
                // shows just its own text.
                if (level > 1 && this[i].VR == DicomLib.VR.SQ)
                {
                    var val = this[i].Data as DicomDataSet[];
                    if (val != null)
                    {
                        strs[i] = "";
                        foreach (var ds in val)
                        {
                            // Each item is wrapped as prefix{ … prefix}, and the nested call gets
                            // level minus 1 and one more tab, so deeper items are indented
                            // further.
                            strs[i] += string.Format("{0}{{{0}{1}{0}}}", prefix, ds.ToString(level - 1, prefix + "\t"));
                        }
                        strs[i] = string.Format("{0} = {1}{2}", elemName, this[i].ToString(), strs[i]);
                    }
                }
                else
                {
                    strs[i] = string.Format("{0} = {1}", elemName, this[i].ToString());
                }
            }

            // Join puts prefix between entries, and the leading prefix puts it before the first
            // one as well.
            return prefix + string.Join(prefix, strs);
        }

        /// <summary>
        /// Binary search on the tag keys of the sorted list; returns the position in tag order, or
        /// a negative value when the tag is absent.
        /// </summary>
        public int FindIndex(uint tag)
        {
            return _elements.IndexOfKey(tag);
        }

        /// <summary>
        /// Null when the tag is absent.
        /// </summary>
        public DicomElement FindItem(uint tag)
        {
            int index = FindIndex(tag);
            if (index >= 0)
            {
                return this[index];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Does nothing when the tag is absent.
        /// </summary>
        public void RemoveItem(uint tag)
        {
            var index = FindIndex(tag);
            if (index >= 0)
                RemoveAt(index);
        }

        public void RemoveGroup(uint groupnum)
        {
            // The group number fills the upper 16 bits of a tag, so group 0x0009 covers tags
            // 0x00090000 through 0x0009FFFF.
            uint begin = groupnum * 0x00010000;
            uint end = begin + 0x0000ffff;

            // Walks backwards so that RemoveAt does not shift the elements still to be checked.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (begin <= this[i].Tag && this[i].Tag <= end)
                {
                    RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Unpacks first, so private elements stored inside the marker group's OB element come back
        /// as ordinary elements and are removed too. Every odd-numbered group, the marker group
        /// included, is then dropped.
        /// </summary>
        public void RemovePrivate()
        {
            UnpackPrivateGroups();
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].GroupNum % 2 != 0)
                {
                    RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// With sqTag 0 the tag is looked up directly. Otherwise only the first item of the
        /// sequence is searched, the sequence itself is never removed, and remove applies only to
        /// the inner element.
        /// </summary>
        public object GetData(uint sqTag, uint tag, bool remove)
        {
            if (sqTag == 0)
                return GetData(tag, remove);

            var arr = GetSQDataSets(sqTag, false);
            if (arr != null && arr.Length != 0)
            {
                return arr[0].GetData(tag, remove);
            }
            else
                return null;
        }

        /// <summary>
        /// Returns null both when the tag is absent and when its data is not an array of data sets.
        /// </summary>
        public DicomDataSet[] GetSQDataSets(uint sqTag, bool remove)
        {
            var val = GetData(sqTag, remove);
            if (val == null || !(val is DicomDataSet[]))
                return null;
            return (DicomDataSet[])val;
        }

        /// <summary>
        /// Returns the element's data, or null when the tag is absent, so a present element with
        /// null data looks the same as a missing one. With remove set, the element is taken out
        /// after its data is read.
        /// </summary>
        public object GetData(uint tag, bool remove)
        {
            int index = FindIndex(tag);
            if (index >= 0)
            {
                if (remove)
                {
                    object o = this[index].Data;
                    this.RemoveAt(index);
                    return o;
                }
                else
                    return this[index].Data;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Shorthand that never removes.
        /// </summary>
        public object GetData(uint tag)
        {
            return GetData(tag, false);
        }

        /// <summary>
        /// Substitutes def for both a missing element and null data.
        /// </summary>
        public object GetDataEx(uint tag, object def)
        {
            var o = GetData(tag);
            if (o == null)
                return def;
            else
                return o;
        }

        /**************
         *  Fluent API
         */
        public DicomDataSet AddCharSetTag(DicomLib.CharacterSets encodingCode)
        {
            // Adds nothing when no element is produced for the code. Because Add overwrites by
            // tag, an existing character set element is replaced. Returns this for chaining.
            DicomElement elem = DicomLib.GetCharSetElement(encodingCode);
            if (elem != null)
            {
                this.Add(elem);
            }
            return this;
        }

        /// <summary>
        /// Reuses the marker group when one exists; otherwise it generates a free odd group and
        /// writes the marker there. Returns the group number.
        /// </summary>
        public UInt32 AddMultivoxGroup()
        {
            uint groupNum = FindMultivoxGroup();
            if (groupNum > 0)
            {
                return groupNum;
            }

            groupNum = GenMultivoxGroup();
            if (groupNum < 0)
            {
                return 0;
            }
            // Element 0x0010 of the group carries the marker text that FindMultivoxGroup looks
            // for.
            Add(
                new DicomElement(
                    groupNum * 0x00010000 + 0x00000010,
                    DicomLib.VR.LO,
                    "DICOM_MULTIVOX"));

            return groupNum;
        }

        /// <summary>
        /// Linear scan for a private element with element number 0x0010 whose text equals the
        /// marker; returns its group, or 0 when there is none.
        /// </summary>
        public uint FindMultivoxGroup()
        {
            for (int i = 0, n = Count; i < n; i++)
            {
                if (this[i].Private && this[i].ElementNum == 0x00000010
                    && (string)this[i].Data == "DICOM_MULTIVOX")
                {
                    return (this[i].GroupNum);
                }
            }
            return 0;
        }

        /// <summary>
        /// Starts at odd group 0x1111 and steps by 2, so the result stays odd, until no element
        /// exists at element 0x0010 of the group. With 0x1111 and 0x1113 taken it returns 0x1115.
        /// Returns 0 if the search reaches 0xFFFF.
        /// </summary>
        public UInt32 GenMultivoxGroup()
        {
            uint groupNum = 0x00001111;
            // Only position 0x0010 is checked; other elements in the group do not make it count as
            // taken.
            int index = FindIndex(groupNum * 0x00010000 + 0x00000010);
            while (index >= 0)
            {
                groupNum += 2;
                index = FindIndex(groupNum * 0x00010000 + 0x00000010);
            }
            if (groupNum == 0xffff)
            {
                return 0;
            }
            return groupNum;
        }

        /// <summary>
        /// Moves, rather than copies, every element of the group into a new data set; the backward
        /// loop keeps indexes valid while removing.
        /// </summary>
        public DicomDataSet ExtractGroup(uint groupnum)
        {
            DicomDataSet ds = new DicomDataSet();
            uint begin = groupnum * 0x00010000;
            uint end = begin + 0x0000ffff;
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (begin <= this[i].Tag && this[i].Tag <= end)
                {
                    ds.Add(this[i]);
                    this.RemoveAt(i);
                }
            }
            return ds;
        }

        /// <summary>
        /// Adds the same element instances to the new data set, so changes to their data show in
        /// both sets.
        /// </summary>
        public DicomDataSet CopyGroup(uint groupnum)
        {
            DicomDataSet ds = new DicomDataSet();
            uint begin = groupnum * 0x00010000;
            uint end = begin + 0x0000ffff;
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (begin <= this[i].Tag && this[i].Tag <= end)
                {
                    ds.Add(this[i]);
                }
            }
            return ds;
        }

        /// <summary>
        /// Moves elements of every odd group except the marker group into a new data set. With no
        /// marker group, multigr is 0, an even number, so no odd group is spared.
        /// </summary>
        public DicomDataSet ExtractPrivateGroups()
        {
            uint multigr = FindMultivoxGroup();
            DicomDataSet ds = new DicomDataSet();
            for (int i = this.Count - 1; i >= 0; i--)
            {
                uint gr = this[i].GroupNum;
                if (gr != multigr && (gr % 2) != 0)
                {
                    ds.Add(this[i]);
                    this.RemoveAt(i);
                }
            }
            return ds;
        }

        /// <summary>
        /// Moves the private elements out and encodes them with DicomWriter. Their tags are stored
        /// as an AT list at element 0x0101 and the encoded bytes as OB at 0x0102 of the marker
        /// group. Returns false and adds nothing, not even a marker, when there are no private
        /// elements.
        /// </summary>
        public bool PackPrivateGroups()
        {
            DicomDataSet priv = ExtractPrivateGroups();
            int n = priv.Count;
            if (n > 0)
            {
                uint groupNum = AddMultivoxGroup();
                uint[] arr = new uint[n];
                // The tag list is in ascending tag order because priv is sorted.
                for (int i = 0; i < n; i++) arr[i] = priv[i].Tag;

                // The private elements are encoded into memory, and the bytes are stored as a
                // single OB value.
                using (MemoryStream outStream = new MemoryStream())
                using (DicomWriter writer = new DicomWriter(outStream))
                {
                    writer.Write(priv);

                    Add(new DicomElement(
                        groupNum * 0x00010000 + 0x00000101,
                        DicomLib.VR.AT,
                        arr));
                    Add(new DicomElement(
                        groupNum * 0x00010000 + 0x00000102,
                        DicomLib.VR.OB,
                        outStream.ToArray()));
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reverses PackPrivateGroups: the elements are rebuilt from the OB bytes, while the AT
        /// list is only removed. Returns false when no 0x0101 list exists.
        /// </summary>
        public bool UnpackPrivateGroups()
        {
            uint multigr = FindMultivoxGroup();
            if (multigr >= 0)
            {
                int index = FindIndex(multigr * 0x00010000 + 0x00000101);
                if (index >= 0)
                {
                    // The list is removed before the OB element is looked up, because removing an
                    // element with a lower tag shifts the OB element's index.
                    RemoveAt(index);
                    index = FindIndex(multigr * 0x00010000 + 0x00000102);
                    DicomDataSet ds;
                    // The OB bytes are decoded by DicomReader into a data set, whose elements are
                    // then added back here.
                    using (MemoryStream strm = new MemoryStream((byte[])this[index].Data))
                    using (DicomReader dr = new DicomReader(strm))
                    {
                        ds = dr.ReadDataSet();
                    }
                    RemoveAt(index);
                    foreach (DicomElement e in ds)
                    {
                        Add(e);
                    }

                    // A count of 1 means only the marker element is left, so the whole marker
                    // group is dropped.
                    if (GroupLen(multigr) == 1)
                    {
                        RemoveGroup(multigr);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Packs private groups first, then moves every even-group element except Pixel Data into
        /// the marker group: an AT tag list at 0x0201 and OB bytes at 0x0202. Afterwards only odd
        /// groups and Pixel Data remain as elements. Returns true only when this second stage moved
        /// something.
        /// </summary>
        public bool Pack()
        {
            this.PackPrivateGroups();

            DicomDataSet odd = new DicomDataSet();
            // Backward loop so removals do not shift the indexes still to be checked.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                // Even groups are moved, except Pixel Data, which stays a top-level element.
                if ((this[i].GroupNum % 2) == 0
                    && (this[i].Tag != (uint)DicomLib.Tags.PixelData)
                    )
                {
                    odd.Add(this[i]);
                    this.RemoveAt(i);
                }
            }
            int n = odd.Count;
            if (n > 0)
            {
                // Reuses the marker group that PackPrivateGroups may already have created.
                uint groupNum = AddMultivoxGroup();
                uint[] arr = new uint[n];
                for (int i = 0; i < n; i++) arr[i] = odd[i].Tag;

                using (MemoryStream outStream = new MemoryStream())
                using (DicomWriter writer = new DicomWriter(outStream))
                {
                    writer.Write(odd);

                    Add(new DicomElement(
                        groupNum * 0x00010000 + 0x00000201,
                        DicomLib.VR.AT,
                        arr));
                    Add(new DicomElement(
                        groupNum * 0x00010000 + 0x00000202,
                        DicomLib.VR.OB,
                        outStream.ToArray()));
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reverses only the 0x0201/0x0202 packing; private groups packed at 0x0101/0x0102 stay
        /// packed. Returns false without a marker group or tag list.
        /// </summary>
        public bool Unpack()
        {
            uint multigr = FindMultivoxGroup();
            if (multigr > 0)
            {
                int index = FindIndex(multigr * 0x00010000 + 0x00000201);
                if (index >= 0)
                {
                    RemoveAt(index);
                    index = FindIndex(multigr * 0x00010000 + 0x00000202);
                    DicomDataSet ds;
                    using (MemoryStream strm = new MemoryStream((byte[])this[index].Data))
                    using (DicomReader dr = new DicomReader(strm))
                    {
                        // Set before ReadDataSet so the stored bytes are decoded as explicit
                        // little endian.
                        dr.TransferSyntax = DicomLib.TransferSyntaxUID.iExplicitLittleEndianUnencoded;
                        ds = dr.ReadDataSet();
                    }
                    RemoveAt(index);
                    foreach (DicomElement e in ds)
                    {
                        Add(e);
                    }

                    if (GroupLen(multigr) == 1)
                    {
                        RemoveGroup(multigr);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Finds the first element of the group and counts the run that follows. Elements are
        /// sorted by tag and the group forms the upper half of a tag, so a group's elements are
        /// contiguous. Returns 0 when the group is absent.
        /// </summary>
        public uint GroupLen(uint groupnum)
        {
            uint first = 0;
            while (first < Count
                && groupnum != this[(int)first].GroupNum)
            {
                first++;
            }

            if (first == Count)
            {
                return 0;
            }

            uint limit = first;
            while (limit < Count
                && groupnum == this[(int)limit].GroupNum)
            {
                limit++;
            }

            return limit - first;
        }

        /// <summary>
        /// Builds a 65536-entry 8-bit table for one palette component. The component is added to
        /// both the descriptor tag and the data tag, so 0 gives the red pair. The descriptor's
        /// second value sets where the first entry lands, and a third value of 8 means one byte per
        /// entry; any other value reads 16-bit entries.
        /// </summary>
        public byte[] GetColorLookupTableComponentData(uint component, int baseLine)
        {
            int[] attr = (int[])this.GetData(0x00281101 + component);  // Red Pallette Color Lookup Table Descriptor
            // With a baseline, a first-entry position above 32767 is taken as a signed 16-bit
            // number, so 65535 becomes -1.
            if (baseLine > 0 && attr[1] > 32767)
            {
                attr[1] = -65536 + attr[1];
            }
            byte[] data = (byte[])this.GetData(0x00281201 + component);

            // The table covers every 16-bit index; entries whose position falls outside 0..65535
            // are skipped.
            byte[] pixels = new byte[0x00FFFF + 1];
            int offset = baseLine + attr[1];
            int len = data.Length;
            BinaryReader stream = new BinaryReader(new MemoryStream(data));
            if (attr[2] == 8)
            {
                int i = offset;
                while (stream.BaseStream.Position < len)
                {
                    byte b = stream.ReadByte();
                    if (i >= 0 && i < pixels.Length)
                    {
                        pixels[i] = b;
                    }
                    i += 1;
                }
            }
            else
            {
                int i = offset;
                while (stream.BaseStream.Position < len)
                {
                    // 16-bit entries keep only their high byte: 0xABCD becomes 0xAB.
                    byte b = (byte)(stream.ReadUInt16() / 256);
                    if (i >= 0 && i < pixels.Length)
                    {
                        pixels[i] = b;
                    }
                    i += 1;
                }
            }
            // Positions before the offset repeat the value at the offset: with offset 10, entries
            // 0..9 copy entry 10. Positions after offset plus data length in bytes minus one
            // repeat the value there. Both indexes are clamped into the table.
            int first = Math.Min(Math.Max(offset, 0), pixels.Length - 1);
            byte vu = pixels[first];
            for (int i = 0; i < first; i++)
            {
                pixels[i] = vu;
            }

            int last = Math.Min(Math.Max(offset + len - 1, 0), pixels.Length - 1);
            vu = pixels[last];
            for (int i = last + 1, m = pixels.Length; i < m; i++)
            {
                pixels[i] = vu;
            }
            return pixels;
        }

        /// <summary>
        /// Fills the same 65536-entry layout from the segmented data tag plus component. Each
        /// segment begins with a 16-bit opcode and count: opcode 0 copies count 16-bit values, and
        /// opcode 1 ramps from the last value toward the next value read. Unwritten positions stay
        /// 0.
        /// </summary>
        public byte[] GetSegmentedColorLookupTableData(uint component, int baseLine)
        {
            int[] attr = (int[])this.GetData(0x00281101 + component);  // Red Pallette Color Lookup Table Descriptor
            if (baseLine > 0 && attr[1] > 32767)
            {
                attr[1] = -65536 + attr[1];
            }
            byte[] data = (byte[])this.GetData(0x00281221 + component);

            byte[] pixels = new byte[0x00FFFF + 1];
            // Same signed adjustment and offset as in the plain lookup table.
            int offset = baseLine + attr[1];
            BinaryReader stream = new BinaryReader(new MemoryStream(data));
            int i = offset;
            int len = data.Length;
            // vu carries the last written value between segments because a ramp starts from it; it
            // is 0 if the data begins with a ramp.
            uint vu = 0;
            while (stream.BaseStream.Position < len)
            {
                uint opcode = stream.ReadUInt16();
                uint opcount = stream.ReadUInt16();
                if (opcode == 0)
                {
                    for (int j = 0; j < opcount; j++)
                    {
                        vu = stream.ReadUInt16();
                        if (i >= 0 && i < pixels.Length)
                        {
                            pixels[i] = (byte)(vu / 256);
                        }
                        i++;
                    }
                }
                else if (opcode == 1)
                {
                    uint y0 = vu;
                    uint y1 = stream.ReadUInt16();
                    for (uint j = 0; j < opcount; j++)
                    {
                        // Integer ramp that excludes y1: for y0=0, y1=1000 and count 4, it gives
                        // 0, 250, 500, 750. The step is signed, so a ramp with y1<y0 falls.
                        vu = (uint)(y0 + ((long)y1 - y0) * j / opcount);
                        if (i >= 0 && i < pixels.Length)
                        {
                            pixels[i] = (byte)(vu / 256);
                        }
                        i++;
                    }
                }
                else
                {
                    // No table is returned when any opcode other than 0 or 1 appears.
                    throw new DicomException(DicomExceptionType.General, "Opcode 2 not implemented for segmented Color Lookup Table.");
                }
            }
            return pixels;
        }

        /// <summary>
        /// Monochrome images get BitsAllocated rounded up to whole bytes: 12 gives (12+7)/8 = 2
        /// bytes, returned as 16. Every other photometric interpretation reports 8.
        /// </summary>
        public int GetImageSampleDepth()
        {
            var colourspace = (string)this.GetData((uint)DicomTags.PhotometricInterpretation);
            int bytes = ((int)this.GetData(DicomLib.BitsAllocated) + 7) / 8;
            if (colourspace == DicomLib.PhotometricMONOCHROME1
                || colourspace == DicomLib.PhotometricMONOCHROME2)
            {
                return bytes * 8;
            }
            return 8;
        }

        /// <summary>
        /// MONOCHROME1 gives 1, and any non-monochrome value gives 3. MONOCHROME2 gives 1, unless
        /// BitsStored is below 9, the SOP Class UID (0008,0016) is one of the two listed, and the
        /// frame count is at most 1; then it gives 3.
        /// </summary>
        public int GetImageSamplesPerPixel()
        {
            var colourspace = (string)this.GetData((uint)DicomTags.PhotometricInterpretation);
            switch (colourspace)
            {
                case DicomLib.PhotometricMONOCHROME1:
                    return 1;
                case DicomLib.PhotometricMONOCHROME2:
                    break;
                default:
                    return 3;
            }

            var sopUID = (string)this.GetData(0x00080016);
            if ((int)this.GetData(DicomLib.BitsStored) < 9)
            {
                if (sopUID == "1.2.840.10008.5.1.4.1.1.6" ||
                    sopUID == "1.2.840.10008.5.1.4.1.1.6.1")
                {
                    // NumberOfFrames counts as 1 when absent.
                    if ((int)this.GetDataEx((uint)DicomTags.NumberOfFrames, 1) <= 1)
                    {
                        return 3;
                    }
                    return 1;
                }
            }
            return 1;
        }

        /// <summary>
        /// The three unencoded syntaxes give false, and the listed encoded ones plus RLE give true.
        /// Any other UID throws InvalidTransferSyntax.
        /// </summary>
        public static bool _IsCodedTransferSyntax(string transferSyntax)
        {
            switch (transferSyntax)
            {
                case DicomLib.TransferSyntaxUID.iLittleEndianUnencoded:
                case DicomLib.TransferSyntaxUID.iExplicitLittleEndianUnencoded:
                case DicomLib.TransferSyntaxUID.Const_RawExplicitBE:
                    return false;

                case "1.2.840.10008.1.2.4.50":
                case "1.2.840.10008.1.2.4.51":
                case "1.2.840.10008.1.2.4.57":
                case "1.2.840.10008.1.2.4.70":
                case DicomLib.TransferSyntaxUID.Const_RawRLE:
                    return true;

                default:
                    throw new DicomException(DicomExceptionType.InvalidTransferSyntax, transferSyntax);
            }
        }
        /// <summary>
        /// Merges another data set into this one. An element with a known tag has its data replaced
        /// in place after a VR check; an unknown one is added as the same instance. A VR mismatch
        /// throws after earlier elements were already merged. Returns this.
        /// </summary>
        public DicomDataSet Update(DicomDataSet dataset)
        {
            foreach (var elem in dataset)
            {
                var myElem = FindItem(elem.Tag);
                if (myElem != null)
                {
                    if (myElem.VR != elem.VR)
                    {
                        throw (new InvalidDataException(string.Format("Не совпадают VR для елементов '{0}' и {1}", myElem, elem))
                            .SetEventUID("{A3639EA7-67FD-48BC-ADF5-CB3A9C9638A0}"));
                    }
                    myElem.Data = elem.Data;
                }
                else
                {
                    Add(elem);
                }
            }
            return this;
        }

        /// <summary>
        /// Each element is copied through its own Clone. Info and Guid are not carried over, so the
        /// copy has no info and a new Guid.
        /// </summary>
        public DicomDataSet Clone()
        {
            var clone = new DicomDataSet();
            foreach (var item in this)
            {
                var citem = item.Clone();
                clone.Add(citem);
            }
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #region IList<DicomElement> Members

        /// <summary>
        /// Matches by tag, not by instance: any element with the same tag gives that position.
        /// </summary>
        public int IndexOf(DicomElement item)
        {
            return _elements.IndexOfKey(item.Tag);
        }

        public void Insert(int index, DicomElement item)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void RemoveAt(int index)
        {
            this._elements.RemoveAt(index);
        }

        /// <summary>
        /// Like Add, but returns this for chaining.
        /// </summary>
        public DicomDataSet AddFluent(DicomElement item)
        {
            this._elements[item.Tag] = item;
            return this;
        }

        /// <summary>
        /// Assigning through the key replaces an element with the same tag, so a data set never
        /// holds two elements with one tag.
        /// </summary>
        public void Add(DicomElement elem)
        {
            this._elements[elem.Tag] = elem;
        }
        
        public void Add(DicomTableItem item, object data)
        {
            var elem = DicomElement.Create(item, data);
            this._elements[elem.Tag] = elem;
        }

        public void Add(DicomTableItem item)
        {
            var elem = DicomElement.Create(item);
            this._elements[elem.Tag] = elem;
        }


        public void Clear()
        {
            this._elements.Clear();
        }

        /// <summary>
        /// True for any element with the same tag, even a different instance.
        /// </summary>
        public bool Contains(DicomElement item)
        {
            return this._elements.ContainsKey(item.Tag);
        }

        public void CopyTo(DicomElement[] array, int arrayIndex)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int Count
        {
            get { return this._elements.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(DicomElement item)
        {
            // SortedList's Values view is read-only; the element stored under the item's tag is
            // removed through the list itself when it is this very element.
            int index = this._elements.IndexOfKey(item.Tag);
            if (index < 0 || !ReferenceEquals(this._elements.Values[index], item))
                return false;
            this._elements.RemoveAt(index);
            return true;
        }

        /// <summary>
        /// Enumerates in ascending tag order.
        /// </summary>
        public IEnumerator<DicomElement> GetEnumerator()
        {
            return this._elements.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// The index follows tag order. The setter only replaces an element with one of the same
        /// tag, so the sort order cannot change; a different tag throws InvalidDataException.
        /// </summary>
        public DicomElement this[int index]
        {
            get
            {
                return this._elements.Values[index];
            }
            set
            {

                if (this._elements.Keys[index] == value.Tag)
                {
                    this._elements[value.Tag] = value;
                }
                else
                {
                    throw new InvalidDataException();
                }

            }
        }

        public Guid Guid
        {
            get { return guid; }
            set { guid = value; }
        }
        #endregion

        static private DicomElement _searchingElem = new DicomElement(0, DicomLib.VR.Undefined);

        /// <summary>
        /// Обёртка для данных тега (7fe0 0010) - содержимого изображения
        /// </summary>
        public class PixelDataContainer
        {
            /// <summary>
            /// Holds a PackedPixelData, a MemBuffer, a lazy MemBuffer or a DicomReader pointer; the
            /// members below branch on which one it is.
            /// </summary>
            object _pixelData;
            string _transferSyntax;
            bool _compressed;
            bool _littleEndianCoding;
            int _valuesSize;

            /// <summary>
            /// Compressed data counts as little endian, so it is never byte-swapped; for unencoded
            /// data the flag comes from the transfer syntax.
            /// </summary>
            PixelDataContainer(string transferSyntax, object pixelData, int valuesSize)
            {
                _transferSyntax = transferSyntax;
                _compressed = DicomLib.TransferSyntax.IsCompressed(transferSyntax);
                _littleEndianCoding = _compressed || DicomLib.TransferSyntax.IsLittleEndian(transferSyntax);
                _pixelData = pixelData;
                _valuesSize = valuesSize;
            }

            /// <summary>
            /// Инициализация сжатым содержимым
            /// </summary>
            public PixelDataContainer(string transferSyntax, PackedPixelData pixelData, int valuesSize)
                : this(transferSyntax, (object)pixelData, valuesSize)
            { }

            /// <summary>
            /// Инициализация распакованным содержимым
            /// </summary>
            public PixelDataContainer(string transferSyntax, MemBuffer pixelData, int valuesSize)
                : this(transferSyntax, (object)pixelData, valuesSize)
            { }

            /// <summary>
            /// Инициализация распакованным содержимым, доступным по требованию через Lazy
            /// </summary>
            public PixelDataContainer(string transferSyntax, Func<MemBuffer> pixelDataFunc, int valuesSize)
                : this(transferSyntax, (object)new Welsario.Framework.Net4.Lazy<MemBuffer>(pixelDataFunc), valuesSize)
            { }

            /// <summary>
            /// Инициализация ссылкой на содержимое
            /// </summary>
            public PixelDataContainer(string transferSyntax, DicomReader.PixelDataPointer pixelData, int valuesSize)
                : this(transferSyntax, (object)pixelData, valuesSize)
            { }

            /// <summary>
            /// Исходный синтаксис передачи
            /// </summary>
            public string TransferSyntax
            {
                get { return _transferSyntax; }
            }
            
            /// <summary>
            /// Признак того, что _pixelData хранит сжатые данные
            /// </summary>
            public bool Compressed
            {
                get { return _compressed; }
            }

            /// <summary>
            /// Размер значения (1, 2, ...)
            /// </summary>
            public int ValuesSize
            {
                get { return _valuesSize; }
            }

            /// <summary>
            /// Хранит ссылку на данные
            /// </summary>
            public DicomReader.PixelDataPointer PixelDataPointer
            {
                // Null unless the content is still a reader pointer.
                get { return _pixelData as DicomReader.PixelDataPointer; }
            }

            /// <summary>
            /// Хранит данные
            /// </summary>
            public object PixelData
            {
                // A reader pointer is read again on every call, and the result is not kept;
                // LoadFromPixelDataPointer stores it. A lazy buffer is resolved to its MemBuffer.
                get
                {
                    if (_pixelData is DicomReader.PixelDataPointer)
                    {
                        // Загружаем по требованию данные
                        return ReadFromPixelDataPointer();
                    }
                    else if (_pixelData is Welsario.Framework.Net4.Lazy<MemBuffer>)
                    {
                        // Возвращаем данные
                        return ((Welsario.Framework.Net4.Lazy<MemBuffer>)_pixelData).Value;
                    }
                    return _pixelData;
                }
            }

            /// <summary>
            /// Загружает данные по ссылке
            /// </summary>
            public bool LoadFromPixelDataPointer()
            {
                // Replaces the pointer with the loaded data, so later reads return it without
                // reading again; returns false when the content was not a pointer.
                if (_pixelData is DicomReader.PixelDataPointer)
                {
                    _pixelData = ReadFromPixelDataPointer();
                    return true;
                }
                else
                    return false;
            }

            /// <summary>
            /// Compressed content comes back as packed data for the stored syntax. Unencoded
            /// content is read into a MemBuffer; in big endian with 2-byte values it is swapped to
            /// little endian, and other value sizes are left as read.
            /// </summary>
            object ReadFromPixelDataPointer()
            {
                if (_compressed)
                {
                    return ((DicomReader.PixelDataPointer)_pixelData).ReadPackedPixelData(_transferSyntax);
                }
                else
                {
                    var mbuffer = ((DicomReader.PixelDataPointer)_pixelData).ReadMemBuffer();
                    if (!_littleEndianCoding && _valuesSize != 1)
                    {
                        switch (_valuesSize)
                        {
                            case 2:
                                mbuffer.ToLittleEndian16();
                                break;
                        }
                    }

                    return mbuffer;
                }
            }

            /// <summary>
            /// Копирует содержимое через Stream
            /// </summary>
            public int CopyTo(Stream stream)
            {
                // A pointer copies straight from its source; otherwise the packed bytes or the
                // buffer are written. Returns the number of bytes copied; any other content
                // throws.
                var ptr = this.PixelDataPointer;
                if (ptr != null)
                {
                    return ptr.CopyTo(stream);
                }
                else
                {
                    var pdata = PixelData;
                    if (pdata is PackedPixelData)
                    {
                        var data = ((PackedPixelData)pdata).Data;
                        stream.Write(data, 0, data.Length);
                        return data.Length;
                    }
                    else if (pdata is MemBuffer)
                    {
                        using (var mstream = new MemBufferStream((MemBuffer)pdata))
                        {
                            mstream.CopyTo(stream);
                            return ((MemBuffer)pdata).Length;
                        }
                    }
                    else
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            /// <summary>
            /// Получает размер данных
            /// </summary>
            public UInt32 Size
            {
                // For a lazy buffer, reading Size builds the buffer; for a pointer, the size comes
                // from the pointer without reading the data.
                get
                {
                    if (_pixelData is PackedPixelData)
                    {
                        return (UInt32)((PackedPixelData)_pixelData).Data.Length;
                    }
                    else if (_pixelData is MemBuffer
                        || _pixelData is Welsario.Framework.Net4.Lazy<MemBuffer>)
                    {
                        return (UInt32)((MemBuffer)PixelData).Length;
                    }
                    else if (_pixelData is DicomReader.PixelDataPointer)
                    {
                        return ((DicomReader.PixelDataPointer)_pixelData).DataSize;
                    }
                    else
                        throw new InvalidOperationException();
                }
            }
        }

        /// <summary>
        /// Compressed pixel bytes together with the transfer syntax they are encoded in; both are
        /// fixed at construction.
        /// </summary>
        public class PackedPixelData
        {
            string _transferSyntax;
            byte[] _data;

            public string TransferSyntax
            {
                get { return _transferSyntax; }
            }

            public byte[] Data
            {
                get { return _data; }
            }

            /// <summary>
            /// Базовый конструктор - синтаксис и поток данных
            /// </summary>
            public PackedPixelData(string tsyntax, byte[] data)
            {
                // Both the syntax and the bytes are required.
                if (tsyntax == null || data == null)
                {
                    throw new ArgumentException();
                }

                _transferSyntax = tsyntax;
                _data = data;
            }
        }

        /// <summary>
        /// Сортировщик позиций для BinarySearch
        /// </summary>
        class SearchByTagComparer : IComparer<DicomElement>
        {
            #region IComparer<DicomElement> Members

            public int Compare(DicomElement obj1, DicomElement obj2)
            {
                return obj1.Tag.CompareTo(obj2.Tag);
            }

            #endregion
        }
    }
}
