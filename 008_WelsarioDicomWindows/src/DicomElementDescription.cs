using System.Collections.Generic;
using System.Linq;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Lib.Dictionary;

namespace Welsario.Dicom.Windows
{
    /// <summary>
    /// One row of the tag list: an element's tag, name and printed value. Elements inside sequence
    /// items get one '>' before the tag per nesting level.
    /// </summary>
    public class DicomElementDescription
    {
        public TagID TagID { get; set; }
        public string Tag { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public bool IsPrivate { get; set; }
        public bool IsWithinSequence { get; set; }

        /// <summary>
        /// The descriptions in list that lie inside parent's sequence, at any depth.
        /// </summary>
        public static IEnumerable<DicomElementDescription> GetSubElements(DicomElementDescription parent, IEnumerable<DicomElementDescription> list)
        {
            uint[] path = parent.TagID.Path;
            return list.Where(d => d.TagID.Path.Length > path.Length && d.TagID.Path.Take(path.Length).SequenceEqual(path));
        }
    }

    public interface IDicomElementDescriptionBuilder
    {
        IEnumerable<DicomElementDescription> GetDescription(DicomElement element);
    }

    /// <summary>
    /// Describes an element and, for a sequence, every element of its items after it.
    /// </summary>
    public class DicomElementDescriptionBuilder : IDicomElementDescriptionBuilder
    {
        private static readonly DicomTagsDictionary tagsDictionary = new DicomTagsDictionary();

        public IEnumerable<DicomElementDescription> GetDescription(DicomElement element)
        {
            return GetDescription(element, new uint[0]);
        }

        private IEnumerable<DicomElementDescription> GetDescription(DicomElement element, uint[] parentPath)
        {
            uint[] path = parentPath.Concat(new[] { element.Tag }).ToArray();
            string name = element.Keyword;
            DicomTableItem item;
            if (tagsDictionary.TryGetValue(element.Tag, out item))
                name = item.Name;
            var items = element.Data as DicomDataSet[];
            yield return new DicomElementDescription
            {
                TagID = new TagID { Path = path },
                Tag = new string('>', parentPath.Length) + element.PrintTag(),
                Name = name ?? "",
                Value = items != null ? string.Format("{0} item(s)", items.Length) : element.PrintValue(),
                IsPrivate = element.Private,
                IsWithinSequence = parentPath.Length > 0
            };
            if (items == null)
                yield break;
            foreach (DicomDataSet ds in items)
                foreach (DicomElement sub in ds)
                    foreach (DicomElementDescription d in GetDescription(sub, path))
                        yield return d;
        }
    }
}
