/*
 * Describes one entry of a DICOM attribute table, holding its tag, name, keyword, VR, value
 * multiplicity range and a mask for the variable parts of the tag. Each shorter constructor chains
 * to the seven-argument one, which stores every field. Equality and hashing defer to the base
 * tagged item.
 */
using System;
using System.Linq;
using Welsario.Dicom.Lib.Utils;

namespace Welsario.Dicom.Lib
{
	public class DicomTableItem : DicomTaggedItem
	{
		public enum TagMaskEnum
		{
			Hhhhhhhh, /// no mask
			Hhxxhhhh, /// p + 2b
			Hhhhhhxx, /// p + g
			Hhhhhhxh, /// p + gg
			Hhhhxxxh, /// pp + e
			Hhhhxxxx, /// pp + x
			None = Hhhhhhhh, NoMask = Hhhhhhhh, NotMasked = Hhhhhhhh, ANY = Hhhhhhhh, Masked = Hhhhhhhh,
			RepeatingGroup = Hhxxhhhh, RepeatingGroups = Hhxxhhhh, Code = Hhhhxxxh, Element = Hhhhxxxx, HighBit = Hhhhxxxx
		}

		public string Name { get; private set; } /// dicom attrbute name
		public string Keyword { get; private set; }
		public DicomLib.VR VR { get; private set; } /// vr type
		public int VMmin { get; private set; }  /// minimal value multiplicity
		public int VMmax { get; private set; }  /// maximal value multiplicity
		public TagMaskEnum TagMask { get; private set; } /// what are the variable parts of grouphigh part of tag

		/// <summary>
		/// Passes a null keyword, so Keyword stays null for items built this way.
		/// </summary>
		public DicomTableItem(uint tag, string name, DicomLib.VR vr, int vmmin, int vmmax)
			: this(tag, name, null, vr, vmmin, vmmax, TagMaskEnum.Hhhhhhhh)
		{
			Name = name; 
			VR = vr;
			VMmin = vmmin;
			VMmax = vmmax;
		}

		/// <summary>
		/// Value multiplicity defaults to exactly one here.
		/// </summary>
		public DicomTableItem(uint tag, string name, string keyword, DicomLib.VR vr)
			: this(tag, name, keyword, vr, 1, 1, TagMaskEnum.Hhhhhhhh)
		{
		}

		public DicomTableItem(uint tag, string name, string keyword, DicomLib.VR vr, int vmmin, int vmmax)
			: this(tag, name, keyword, vr, vmmin, vmmax, TagMaskEnum.Hhhhhhhh)
		{
		}

		public DicomTableItem(uint tag, string name, string keyword, DicomLib.VR vr, int vmmin, int vmmax, TagMaskEnum tagMask)
			: base(tag)
		{
			Name = name;
			if (keyword != null)
				Keyword = new string(keyword.Where(c => c < 127).ToArray());
			VR = vr;
			VMmin = vmmin;
			VMmax = vmmax;
			TagMask = tagMask;
		}

		public override string ToString()
		{
			return string.Format("{0} {1} [ {2}, {3}] {4}",
				this.PrintTag(), VR, VMmin, VMmax, Name);
		}

		public static bool operator ==(DicomTableItem item1, DicomTableItem item2)
		{
			// Casting to object avoids calling this operator again. Two nulls compare equal, and a
			// null never equals an item.
			return (object)item1 == null ? (object)item2 == null : item1.Equals(item2);
		}

		public static bool operator !=(DicomTableItem item1, DicomTableItem item2)
		{
			return !(item1 == item2);
		}

		/// <summary>
		/// Uses the base hash so it stays consistent with the base Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}
	}
}
