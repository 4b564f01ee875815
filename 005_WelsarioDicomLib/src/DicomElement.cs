/*
 * Represents one DICOM data element: a tag and optional keyword held by the base class, a VR, a
 * value and an owner reference. Every constructor and factory that takes a value routes it to a
 * private SetData overload chosen by its .NET type. That overload throws
 * DicomException(InvalidData) unless the element's VR may carry that type, so the VR must be set
 * before the value. Create(object) chooses the overload at run time with type tests. PrintValue
 * and ToString render the value for display, CompareTo orders elements by tag, and Clone copies
 * the tag, VR, flags and value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DataContract]
    public class DicomElement : DicomTaggedItem, IComparable, ICloneable
    {
        [DataMember(Order = 4)]
        public VR VR;

        /// <summary>
        /// Only the constructor that takes an owner sets this field; the tag-based constructors and
        /// Clone leave it null.
        /// </summary>
        [DataMember(Order = 6)]
        public Object Owner;

        [DataMember(Order = 8)]
        public Object Data;

        /// <summary>
        /// When Error is set, PrintValue shows a placeholder instead of the value. Both flags start
        /// false and Clone copies them.
        /// </summary>
        public bool Unknown;
        public bool Error;

        /// <summary>
        /// Builds an element with tag 0 and an undefined VR. No SetData overload accepts
        /// VR.Undefined, so a value can only be stored by assigning Data directly.
        /// </summary>
        public DicomElement(Object owner)
            : base(0)
        {
            Owner = owner;
            Unknown = Error = false;
            VR = VR.Undefined;
        }

        public DicomElement(uint tag, VR vr)
            : base(tag)
        {            
            VR = vr;
            Unknown = Error = false;
        }

        public DicomElement(uint tag, String keyword, VR vr)
            : base(tag, keyword)
        {
            VR = vr;
            Unknown = Error = false;
        }

        /// <summary>
        /// Chaining to the (tag, vr) constructor sets VR before SetData validates against it. The
        /// keyword stays null.
        /// </summary>
        public DicomElement(uint tag, VR vr, byte[] data)
            : this(tag, vr)
        {
            SetData(data);
        }

        public DicomElement(uint tag, VR vr, byte[][] data)
            : this(tag, vr)
        {
            SetData(data);
        }

        public DicomElement(uint tag, VR vr, DicomDataSet.PixelDataContainer[] data)
            : this(tag, vr)
        {
            SetData(data);
        }

        public DicomElement(uint tag, VR vr, DicomDataSet[] data)
            : this(tag, vr)
        {
            SetData(data);
        }

        public DicomElement(uint tag, VR vr, String data)
            : this(tag, vr)
        {
            SetData(data);
        }

        public DicomElement(uint tag, VR vr, String[] data)
            : this(tag, vr)
        {
            SetData(data);
        }

        public DicomElement(uint tag, VR vr, int data)
            : this(tag, vr)
        {
            SetData(data);
        }

        public DicomElement(uint tag, VR vr, int[] data)
            : this(tag, vr)
        {
            SetData(data);
        }

        public DicomElement(uint tag, VR vr, uint data)
            : this(tag, vr)
        {
            SetData(data);
        }

        public DicomElement(uint tag, VR vr, uint[] data)
            : this(tag, vr)
        {
            SetData(data);
        }

        public DicomElement(uint tag, VR vr, DateTime data)
            : this(tag, vr)
        {
            SetData(data);
        }

        public DicomElement(uint tag, VR vr, DateTime[] data)
            : this(tag, vr)
        {
            SetData(data);
        }

        public DicomElement(uint tag, VR vr, TimeSpan data)
            : this(tag, vr)
        {
            SetData(data);
        }

        public DicomElement(uint tag, VR vr, TimeSpan[] data)
            : this(tag, vr)
        {
            SetData(data);
        }

        public DicomElement(uint tag, VR vr, double data)
            : this(tag, vr)
        {
            SetData(data);
        }

        public DicomElement(uint tag, VR vr, double[] data)
            : this(tag, vr)
        {
            SetData(data);
        }

        public DicomElement(uint tag, VR vr, Single data)
            : this(tag, vr)
        {
            SetData(data);
        }

        public DicomElement(uint tag, VR vr, Single[] data)
            : this(tag, vr)
        {
            SetData(data);
        }

        /// <summary>
        /// Creates a new DicomElement instance, filling the Tag and VR fields.
        /// Does not fill the Data and dictionary's tag keyword.
        /// </summary>
        /// <returns>A new DicomElement instance.</returns>
        [Obsolete("09.2015 Use Create()",false)]
        public static DicomElement CreateInstance(uint tag, VR vr)
        {
            return new DicomElement(tag, vr);
        }

        /// <summary>
        /// Creates a new DicomElement instance, filling the Tag, VR and Data fields.
        /// Does not fill the DICOM dictionary's tag keyword.
        /// </summary>
        /// <returns>A new DicomElement instance if arguments are valid, an exception is thrown otherwise.</returns>
        [Obsolete("09.2015 Use Create()", false)]
        public static DicomElement CreateInstance(uint tag, VR vr, Object data)
        {
            // Passes a null keyword, so ToString on the result shows no bracketed keyword.
            return Create(tag, null, vr, data);
        }

        /// <summary>
        /// Takes the tag, keyword and VR from the dictionary entry, so the result prints with its
        /// keyword.
        /// </summary>
        public static DicomElement Create(DicomTableItem item, Object data)
        {
            return Create(item.Tag, item.Keyword, item.VR, data);
        }

        public static DicomElement Create(DicomTableItem item)
        {
            // No value is set, so Data stays null and prints as <null>.
            return new DicomElement(item.Tag, item.Keyword, item.VR);
        }

        public static DicomElement Create(uint tag, String keyword, VR vr)
        {
            return new DicomElement(tag, keyword, vr);
        }

        /// <summary>
        /// Dispatches on the value's run-time type, and the first matching test wins. Boxed types
        /// without a branch, such as a ushort or a short, reach the final else and throw
        /// InvalidData, even when the VR is US or SS.
        /// </summary>
        public static DicomElement Create(uint tag, String keyword, VR vr, Object data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            DicomElement element = new DicomElement(tag, keyword, vr);

            if (data is String) element.SetData((String)data);
            else if (data is String[]) element.SetData((String[])data);
            else if (data is int) element.SetData((int)data);
            else if (data.GetType() == typeof(int[])) element.SetData((int[])data);
            else if (data is uint) element.SetData((uint)data);
            else if (data.GetType() == typeof(uint[])) element.SetData((uint[])data);
            else if (data is DateTime) element.SetData((DateTime)data);
            else if (data is DateTime[]) element.SetData((DateTime[])data);
            else if (data is TimeSpan) element.SetData((TimeSpan)data);
            else if (data is TimeSpan[]) element.SetData((TimeSpan[])data);
            else if (data is Single) element.SetData((Single)data);
            else if (data is Single[]) element.SetData((Single[])data);
            else if (data is double) element.SetData((double)data);
            else if (data is double[]) element.SetData((double[])data);
            else if (data is DicomDataSet[]) element.SetData((DicomDataSet[])data);
            else if (data is IEnumerable<DicomDataSet.PixelDataContainer>)
            {
                // An array is passed straight through. Any other enumerable of containers, such as
                // a List, is first copied into a new array.
                if (data is DicomDataSet.PixelDataContainer[])
                    element.SetData((DicomDataSet.PixelDataContainer[])data);
                else
                {
                    List<DicomDataSet.PixelDataContainer> containers = new List<DicomDataSet.PixelDataContainer>((IEnumerable<DicomDataSet.PixelDataContainer>)data);
                    element.SetData(containers.ToArray());
                }
            }
            else if (data is Byte[]) element.SetData((Byte[])data);
            else if (data is Byte[][]) element.SetData((Byte[][])data);
            else throw new DicomException(DicomExceptionType.InvalidData);

            return element;
        }

        private void SetData(byte[] data)
        {
            // Raw bytes are accepted only under the binary VRs OB, OW and OF. The jagged-array and
            // pixel-container overloads below apply the same rule.
            if (VR != VR.OB && VR != VR.OW && VR != VR.OF)
                throw new DicomException(DicomExceptionType.InvalidData);
            Data = data;
        }

        private void SetData(byte[][] data)
        {
            if (VR != VR.OB && VR != VR.OW && VR != VR.OF)
                throw new DicomException(DicomExceptionType.InvalidData);
            Data = data;
        }

        private void SetData(DicomDataSet.PixelDataContainer[] data)
        {
            if (VR != VR.OB && VR != VR.OW && VR != VR.OF)
                throw new DicomException(DicomExceptionType.InvalidData);
            Data = data;
        }

        private void SetData(DicomDataSet[] data)
        {
            // Sequence items must be a DicomDataSet array under SQ, which is the form PrintValue
            // casts to when it counts items.
            if (VR != VR.SQ)
                throw new DicomException(DicomExceptionType.InvalidData);
            Data = data;
        }

        private void SetData(string data)
        {
            if (VR != VR.AE && VR != VR.AS && VR != VR.CS && VR != VR.UI && VR != VR.LO &&
                VR != VR.LT && VR != VR.PN && VR != VR.SH && VR != VR.ST && VR != VR.UT)
                throw new DicomException(DicomExceptionType.InvalidData);
            Data = data;
        }

        private void SetData(string[] data)
        {
            // Accepts the same text VRs as the single-string overload except UT, so a string array
            // under UT throws.
            if (VR != VR.AE && VR != VR.AS && VR != VR.CS && VR != VR.UI && VR != VR.LO && 
                VR != VR.LT && VR != VR.PN && VR != VR.SH && VR != VR.ST)
                throw new DicomException(DicomExceptionType.InvalidData);
            Data = data;
        }

        private void SetData(uint data)
        {
            // PrintValue later shows AT values in tag notation.
            if (VR != VR.AT && VR != VR.UL)
                throw new DicomException(DicomExceptionType.InvalidData);
            Data = data;
        }

        private void SetData(uint[] data)
        {
            if (VR != VR.AT && VR != VR.UL)
                throw new DicomException(DicomExceptionType.InvalidData);
            Data = data;
        }

        private void SetData(int data)
        {
            // A single int and an int array may both use USorSS.
            if (VR != VR.USorSS && VR != VR.US && VR != VR.SS && VR != VR.IS && VR != VR.SL)
                throw new DicomException(DicomExceptionType.InvalidData);
            Data = data;
        }

        private void SetData(int[] data)
        {
            if (VR != VR.USorSS && VR != VR.US && VR != VR.SS && VR != VR.IS && VR != VR.SL)
                throw new DicomException(DicomExceptionType.InvalidData);
            Data = data;
        }

        private void SetData(DateTime data)
        {
            if (VR != VR.DT && VR != VR.DA)
                throw new DicomException(DicomExceptionType.InvalidData);
            Data = data;
        }

        private void SetData(DateTime[] data)
        {
            if (VR != VR.DT && VR != VR.DA)
                throw new DicomException(DicomExceptionType.InvalidData);
            Data = data;
        }

        private void SetData(TimeSpan data)
        {
            // Durations or times of day are held as TimeSpan and only under TM.
            if (VR != VR.TM)
                throw new DicomException(DicomExceptionType.InvalidData);
            Data = data;
        }

        private void SetData(TimeSpan[] data)
        {
            if (VR != VR.TM)
                throw new DicomException(DicomExceptionType.InvalidData);
            Data = data;
        }

        private void SetData(double data)
        {
            // DS as well as FD accepts doubles, so a decimal-string element can hold its value as
            // a number.
            if (VR != VR.FD && VR != VR.DS)
                throw new DicomException(DicomExceptionType.InvalidData);
            Data = data;
        }

        private void SetData(double[] data)
        {
            if (VR != VR.FD && VR != VR.DS)
                throw new DicomException(DicomExceptionType.InvalidData);
            Data = data;
        }

        private void SetData(Single data)
        {
            if (VR != VR.FL)
                throw new DicomException(DicomExceptionType.InvalidData);
            Data = data;
        }

        private void SetData(Single[] data)
        {
            // Unlike the single-value overload, this array overload also accepts OF.
            if (VR != VR.FL && VR != VR.OF)
                throw new DicomException(DicomExceptionType.InvalidData);
            Data = data;
        }

        public string PrintValue()
        {
            // Produces the display form, with strings cut after 256 characters.
            return PrintValue(Data, VR, Error, 256);
        }

        internal static string PrintValue(Object obj, VR vr, bool error, int stringMaxLen)
        {
            // The checks run in order: the error flag comes first, then null, then SQ. SQ reports
            // only the item count and expects the value to be a DicomDataSet array.
            if (error)
                return "<error>";
            
            if (obj == null)
                return "<null>";

            string sVal = "";

            if (vr == VR.SQ)
                return sVal = String.Format("Sequece Data ({0} element(s))", ((DicomDataSet[])obj).Length);

            Type objectType = obj.GetType();

            if (objectType == typeof(String))
            {
                string str = (string)obj;
                // Long strings are cut and marked; for example, a 300-character value with a limit
                // of 256 prints its first 256 characters followed by "...".
                sVal = (str.Length <= stringMaxLen) ? str : str.Substring(0, stringMaxLen) + "...";
            }
            else if (objectType == typeof(byte[]))
            {
                sVal = String.Format("Binary Data ({0} bytes length)", ((byte[]) obj).Length);
            }
            else if (objectType == typeof(int) || objectType == typeof(Int16))
                sVal = String.Format("{0:d}", obj);
            else if (objectType == typeof(uint) || objectType == typeof(UInt16))
            {
                // Attribute tags are printed through PrintTag, and other unsigned values print as
                // plain decimals.
                if (vr == VR.AT)
                    sVal = PrintTag((uint)obj);
                else
                    sVal = String.Format("{0:d}", obj);
            }
            else if (objectType == typeof(Single))
                sVal = String.Format("{0:g}", (Single)obj);
            else if (objectType == typeof(double))
                sVal = String.Format("{0:g}", (double)obj);
            else if (objectType == typeof(DateTime))
                sVal = ((DateTime)obj).ToShortDateString();
            else if (objectType == typeof(TimeSpan))
                sVal = ((TimeSpan)obj).ToString();
            else if (obj is System.Collections.IList)
            {
                // Arrays land here. When the first item is a pixel container, the whole list is
                // summarised by item count, the first container's size and its transfer syntax
                // description.
                System.Collections.IList list = (System.Collections.IList)obj;

                if (list.Count > 0 && list[0] != null && list[0].GetType() == typeof(DicomDataSet.PixelDataContainer))
                {
                    DicomDataSet.PixelDataContainer container = (DicomDataSet.PixelDataContainer)list[0];
                    sVal = String.Format("Pixel Data (#:{0}, [0]: {1} bytes, {2} )",
                        list.Count, container.Size, TransferSyntax.Description(container.TransferSyntax));
                }
                else
                {
                    // Other lists print each item through this method with a 64-character string
                    // limit, joined by commas inside parentheses. For example, int[] {1, 2, 3}
                    // gives (1, 2, 3) and an empty array gives ().
                    StringBuilder s = new StringBuilder();
                    s.Append("(");

                    System.Collections.IList objectList = (System.Collections.IList)obj;

                    if (objectList.Count > 0)
                    {
                        s.Append(PrintValue(objectList[0], vr, error, 64));

                        for (int i = 1; i < objectList.Count; i++)
                        {
                            s.Append(", ");
                            s.Append(PrintValue(objectList[i], vr, error, 64));
                        }
                    }

                    s.Append(")");
                    sVal = s.ToString();    
                }
                
            }
            
            // Types with no branch above, such as a boxed long, produce an empty string.
            return sVal;
        }

        public override String ToString()
        {
            // When a keyword is present, it appears in brackets between the VR and the value.
            if (Keyword == null)
                return String.Format("{0} {1} {2}", PrintTag(), VR, PrintValue());
            else return String.Format("{0} {1} [{3}] {2}", PrintTag(), VR, PrintValue(), Keyword);
        }

        /// <summary>
        /// Comparer for sorting the element list. Only tag is compared.
        /// </summary>
        /// <param name="obj">A DicomElement object</param>
        public int CompareTo(Object obj)
        {
            // The argument must be a non-null DicomElement; anything else makes the cast or the
            // member access throw.
            return Tag.CompareTo(((DicomElement)obj).Tag);
        }

        /// <summary>
        /// Clones the element without owner set. Clones also the data field if one exists.
        /// </summary>
        /// <returns>A DicomElement instance</returns>
        public DicomElement Clone()
        {
            // Uses the (tag, vr) constructor, so the clone has neither a keyword nor an owner.
            DicomElement cloned = new DicomElement(Tag, VR);
            cloned.Unknown = Unknown;
            cloned.Error = Error;
            
            // Arrays and strings implement ICloneable, but an array clone is shallow: a cloned
            // sequence shares its DicomDataSet items, and a jagged byte array shares its inner
            // arrays. Boxed numbers and dates do not implement ICloneable, so the same box is
            // reused.
            ICloneable icloneable = Data as ICloneable;

            if (icloneable != null)
                cloned.Data = ((ICloneable)icloneable).Clone();
            else
                cloned.Data = Data;

            return cloned;
        }


        #region ICloneable Members

        /// <summary>
        /// Clones the element without owner set. Clones also the data field if one exists.
        /// </summary>
        /// <returns>A DicomElement instance</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
