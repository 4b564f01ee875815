/*
 * Wraps a private list of presentation contexts as a collection that callers can search and
 * enumerate but not change. Contexts can be looked up by ID or by abstract syntax UID; a missing
 * entry throws instead of returning null. The mutating ICollection members are implemented
 * explicitly and always throw, and IsReadOnly reports true, so code using the interface sees a
 * read-only collection.
 */
using Welsario.Dicom.Lib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welsario.Dicom.Services
{
    public class PresentationContextInfoCollection : ICollection<PresentationContextInfo>
    {
        private List<PresentationContextInfo> _list;

        public PresentationContextInfoCollection()
        {
            _list = new List<PresentationContextInfo>();
        }

        /// <summary>
        /// Copies the input into a new list, so later changes to the caller's list do not reach
        /// this collection.
        /// </summary>
        public PresentationContextInfoCollection(IList<PresentationContextInfo> list)
        {
            _list = new List<PresentationContextInfo>(list);
        }

        public PresentationContextInfoCollection(params PresentationContextInfo[] list)
        {
            _list = new List<PresentationContextInfo>(list);
        }

        /// <summary>
        /// Looks up by context ID, not by position: this[1] finds the context whose ID is 1,
        /// wherever it sits. With duplicate IDs, List.Find returns the first match.
        /// </summary>
        public PresentationContextInfo this[int ID]
        {
            get
            {
                var c = _list.Find(elem => elem.ID == ID);
                if (c == null)
                    throw new InvalidOperationException(string.Format("Context with ID '{0}' not found.", ID));
                return c;
            }
        }

        /// <summary>
        /// Matches the abstract syntax UID exactly, and the first match wins. The error text shows
        /// the UID's description rather than the raw value.
        /// </summary>
        public PresentationContextInfo this[string sopUID]
        {
            get
            {
                var c = _list.Find(elem => elem.AbstractSyntaxName == sopUID);
                if (c == null)
                    throw new InvalidOperationException(string.Format("Context with Abstract Syntax Name '{0}' not found.", DicomLib.SOPClassUID.Description(sopUID)));
                return c;
            }
        }

        /// <summary>
        /// Uses default equality, which for PresentationContextInfo as shown is reference equality.
        /// </summary>
        public bool Contains(PresentationContextInfo item)
        {
            return this._list.Contains(item);
        }

        public void CopyTo(PresentationContextInfo[] array, int arrayIndex)
        {
            this._list.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return this._list.Count; }
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        #region IEnumerable<PresentationContext> Members

        /// <summary>
        /// The enumerator returns the stored items themselves, so a caller can still replace an
        /// item's ProcessorBuilder field.
        /// </summary>
        public IEnumerator<PresentationContextInfo> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #endregion IEnumerable<PresentationContext> Members

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #endregion IEnumerable Members

        #region ICollection<PresentationContext> Members

        void ICollection<PresentationContextInfo>.Add(PresentationContextInfo item)
        {
            throw new InvalidOperationException("PresentationContextInfoCollection is read-only collection.");
        }

        bool ICollection<PresentationContextInfo>.Remove(PresentationContextInfo item)
        {
            throw new InvalidOperationException("PresentationContextInfoCollection is read-only collection.");
        }

        void ICollection<PresentationContextInfo>.Clear()
        {
            throw new InvalidOperationException("PresentationContextInfoCollection is read-only collection.");
        }

        #endregion ICollection<PresentationContext> Members
    }
}
