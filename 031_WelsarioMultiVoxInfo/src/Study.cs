/*
 * Plain serializable holder for a study's identifier, report text, name, number and body part,
 * with a display string built from the name and body part.
 */
using System;

namespace Welsario.MultiVox.Info
{
    [Serializable]
    public class Study
    {
        #region GUID
        /// <summary>
        /// Starts as Guid.Empty; no identifier is generated here.
        /// </summary>
        private Guid guid;
        public Guid Guid
        {
            get { return guid; }
            set { guid = value; }
        }
        #endregion

        #region ReportText
        private string reportText;
        public string ReportText
        {
            get { return reportText; }
            set { reportText = value; }
        }
        #endregion

        #region Name
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        #endregion

        #region Number
        private string number;
        public string Number
        {
            get { return number; }
            set { number = value; }
        }
        #endregion

        #region Body part
        private string bodyPart;
        public string BodyPart
        {
            get { return bodyPart; }
            set { bodyPart = value; }
        }
        #endregion
        #region ToString
        public override string ToString()
        {
            // Only null skips the parentheses: name "Knee MRI" with body part "Knee" gives "Knee
            // MRI (Knee)", and an empty body part gives "Knee MRI ()".
            if (this.BodyPart != null)
            {
                return string.Format("{0} ({1})", this.Name, this.BodyPart);
            }
            else
            {
                return this.Name;
            }
        }
        #endregion
    }

}
