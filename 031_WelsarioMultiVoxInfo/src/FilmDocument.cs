/*
 * Metadata about a stored film: its Guid, last modification time, owner names, comment and a
 * shared flag, all plain storage with no validation.
 */
using System;

namespace Welsario.MultiVox.Info
{
    [Serializable]
    public class FilmDocument
    {
        Guid guid;
        public Guid Guid
        {
            set { guid = value; }
            get { return guid; }
        }

        DateTime modifyTime;
        public DateTime ModifyTime 
        {
            get { return modifyTime; }
            set { modifyTime = value; }
        }

        /// <summary>
        /// Unlike DBFilm.Owners this starts null, so readers must handle a missing array.
        /// </summary>
        string[] owners;
        public string[] Owners
        {
            get { return owners; }
            set { owners = value; }
        }
        
        string comment;
        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        bool isShared;
        public bool IsShared
        {
            get { return isShared; }
            set { isShared = value; }
        }
    }
}
