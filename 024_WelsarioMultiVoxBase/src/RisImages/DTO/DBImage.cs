/*
 * Plain data record for one stored image: its id, type, thumbnail bytes, frame count and modality,
 * optional image and series numbers and times, removal and measurement flags, and a measurements
 * source.
 */
using System;
namespace Welsario.MultiVox.Base.RisImages.DTO
{
    public class DBImage
    {
        public Guid oID { get; set; }
        public ImageType Type { get; set; }
        public bool IsPresentative { get; set; }
        public DateTime Time { get; set; }
        public byte[] ThumbnailData { get; set; }
        public int FramesCount { get; set; }
        public string Modality { get; set; }
        public IMeasurementsRetrieve MeasurementsRetrieve { get; set; }
        public bool Removed { get; set; }
        public int? ImageNumber { get; set; }
        public int? SeriesNumber { get; set; }
        public DateTime? SeriesTime { get; set; }
        public DateTime? ImageTime { get; set; }
        public bool HaveMeasurements { get; set; }
    }
}
