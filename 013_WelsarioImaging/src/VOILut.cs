/*
 * Holds a VOI lookup table of bytes or 16-bit values with an index offset, and reads it as floats
 * normalized to the table's largest entry. Exactly one table is set, chosen by the constructor
 * used.
 */
using System;
using Welsario.Framework;

namespace Welsario.Imaging
{
    public class VOILut
    {
        private object m_Tag;
        private byte[] m_Table_B;
        private int m_Offset;
        private UInt16[] m_Table_US;
        /// <summary>
        /// Largest entry, found in the constructor; every lookup divides by it, so results lie in
        /// 0..1 when it is positive.
        /// </summary>
        int m_Max = int.MinValue;
        public int Offset { get { return m_Offset; } }
        public int Count
        {
            get
            {
                if (m_Table_US != null)
                    return m_Table_US.Length;
                else if (m_Table_B != null)
                    return m_Table_B.Length;
                else throw new InvalidOperationException("Table not initialized");
            }
        }
        public object Tag { get { return m_Tag; }}
        public byte[] Table_B {get {return m_Table_B;}}
        public UInt16[] Table_US { get {return m_Table_US;}}
        /// <summary>
        /// Shifts index by Offset and clamps to the first or last entry. Example: table {0, 50,
        /// 100} with offset 10: index -9 reads entry 1, 50/100 = 0.5; index -20 gives entry 0, so
        /// 0; index 5 gives the last entry, so 1.
        /// </summary>
        public float this[int index]
        {
            get
            {
                if (m_Table_B != null)
                {
                    int c = m_Table_B.Length;
                    if (index + m_Offset < 0)
                        return (float)m_Table_B[0] / (float)m_Max;
                    else if (index + m_Offset >= c)
                        return (float)m_Table_B[c - 1] / (float)m_Max;
                    else
                        return (float)m_Table_B[index + m_Offset ] / (float)m_Max;
                }
                else if (m_Table_US != null)
                {
                    int c = m_Table_US.Length;
                    if (index + m_Offset < 0)
                        return (float)m_Table_US[0] / (float)m_Max;
                    else if (index + m_Offset >= c)
                        return (float)m_Table_US[c - 1] / (float)m_Max;
                    else
                        return (float)m_Table_US[index + m_Offset] / (float)m_Max;
                }
                else throw new InvalidOperationException("Table not initialized");
     
            }
        }
        public VOILut(object tag,byte[] table,int offset)
        {
            m_Offset = offset;
            m_Tag = tag;
            m_Table_B = table;
            // The foreach widens each entry to int to find the maximum.
            foreach (int i in table)
                if (i > m_Max)
                    m_Max = i;
        }        
        public VOILut(object tag,UInt16[] table,int offset)
        {
            m_Offset = offset;
            m_Tag = tag;
            m_Table_US = table;
            foreach (int i in table)
                if (i > m_Max)
                    m_Max = i;

        }
    }
}
