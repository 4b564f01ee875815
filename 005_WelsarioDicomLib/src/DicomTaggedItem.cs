/*
 * Wraps a 32-bit DICOM tag and an optional keyword in a data-contract object whose upper 16 bits
 * are the group and lower 16 bits the element. Instance properties classify the tag by comparing
 * it with DicomLib.Tags constants or by testing its group and element, while static helpers split,
 * build and print raw tags. Equality, hashing and both operators use Tag alone.
 */
using System;
using System.Runtime.Serialization;

namespace Welsario.Dicom.Lib
{
    [DataContract]
    public class DicomTaggedItem
    {
        /// <summary>
        /// Serialized first, before Keyword; Keyword stays null when the one-argument constructor
        /// is used.
        /// </summary>
        [DataMember(Order=0)]
        public uint Tag;
        [DataMember(Order=1)]
        public string Keyword;

        public DicomTaggedItem(uint tag)
        {
            Tag = tag;
        }

        public DicomTaggedItem(uint tag, string keyword)
        {
            Tag = tag;
            Keyword = keyword;
        }

        public bool Item { get { return Tag == (uint)DicomLib.Tags.Item; } }
        public bool ItemDelim { get { return Tag == (uint)DicomLib.Tags.ItemDelim; } }
        public bool SQDelim { get { return Tag == (uint)DicomLib.Tags.SQDelim; } }
        public bool TrailPadding { get { return Tag == (uint)DicomLib.Tags.TrailPadding; } }
        public bool PixelData { get { return Tag == (uint)DicomLib.Tags.PixelData; } }
        /// <summary>
        /// Division by 0x10000 keeps the upper 16 bits, so 0x00100020 gives group 0x0010 and
        /// element 0x0020.
        /// </summary>
        public uint GroupNum { get { return Tag / (uint)0x00010000; } }
        public uint ElementNum { get { return Tag & (uint)0x0000FFFF; } }
        public bool GroupLength { get { return ElementNum == 0; } }
        /// <summary>
        /// An odd group number marks a private tag, so group 0x0009 is private and 0x0010 is not.
        /// </summary>
        public bool Private { get { return GroupNum % 2 != 0; } }
        public bool Special { get { return (Item || ItemDelim || SQDelim || TrailPadding); } }

        public static string PrintTag(uint tag)
        {
            // Right-aligned to 8 hex digits with the padding spaces turned to zeros, so 0x00100020
            // becomes "00100020" and then "(0010,0020)".
            string tagString = string.Format("{0,8:X}", tag).Replace(' ', '0');
            return string.Format("({0},{1})", tagString.Substring(0, 4), tagString.Substring(4, 4));
        }

        public string PrintTag()
        {
            return PrintTag(Tag);
        }

        public static uint GetGroupNum(uint tag)
        {
            return tag / (uint)0x00010000;
        }

        public static uint GetElementNum(uint tag)
        {
            return tag & (uint)0x0000FFFF;
        }

        public static uint CreateTag(uint groupNum, uint elemNum)
        {
            // Reverses GetGroupNum and GetElementNum when both parts fit in 16 bits.
            return (groupNum << 16) + (elemNum);
        }

        /// <summary>
        /// Two items with different keywords but the same Tag are equal, which matches GetHashCode.
        /// </summary>
        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter cannot be cast to DicomTaggedItem return false.
            DicomTaggedItem p = obj as DicomTaggedItem;
            if ((object)p == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (Tag == p.Tag);
        }

        public bool Equals(DicomTableItem item)
        {
            // If parameter is null return false:
            if ((object)item == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (Tag == item.Tag);
        }

        public override int GetHashCode()
        {
            return Tag.GetHashCode();
        }

        /// <summary>
        /// A null left side is checked here because calling Equals on it would throw; a null right
        /// side reaches Equals, which returns false.
        /// </summary>
        public static bool operator ==(DicomTaggedItem item1, DicomTaggedItem item2)
        {
            // If the first is null, equal only if the second is null too.
            if ((object)item1 == null)
                return ((object)item2 == null);

            return item1.Equals((object)item2);
        }

        public static bool operator !=(DicomTaggedItem item1, DicomTaggedItem item2)
        {
            return !(item1 == item2);
        }
    }
}
