/*
 * Carries two Guid values, its own and a series Guid; each is Guid.Empty until assigned, and there
 * is no other logic.
 */
using System;
using System.Xml.Serialization;

namespace Welsario.MultiVox.Info
{
    [Serializable]
    public class Cube3DInfo
    {
        Guid guid;
        public Guid Guid
        {
            get { return guid; }
            set { guid = value; }
        }

        Guid seriesGuid;
        public Guid SeriesGuid
        {
            get { return seriesGuid; }
            set { seriesGuid = value; }
        }
    }
}
