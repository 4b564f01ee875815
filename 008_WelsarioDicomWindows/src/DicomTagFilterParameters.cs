using System;

namespace Welsario.Dicom.Windows
{
    public enum DicoTagFilterDisplayMode
    {
        All,
        Preferred
    }

    /// <summary>
    /// Identifies an element by the tags leading to it: the top-level tag first, then the tags of
    /// the sequence items it lies in.
    /// </summary>
    [Serializable]
    public class TagID
    {
        public uint[] Path { get; set; }
    }

    /// <summary>
    /// Settings of the data set tag filter, saved per user as XML.
    /// </summary>
    [Serializable]
    public class DicomTagFilterParameters
    {
        public DicoTagFilterDisplayMode DisplayMode { get; set; }
        public bool DisplayPrivateTags { get; set; }
        public bool ExpandSequenceTags { get; set; }
        public TagID[] PreferredTags { get; set; }

        public DicomTagFilterParameters()
        {
            PreferredTags = new TagID[0];
        }
    }
}
