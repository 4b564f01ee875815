/*
 * Holds plain value types that describe a host, an exam and an image in a host database, with the
 * image's ImageType flags and short data sets kept alongside it.
 */
using Welsario.Dicom.Lib;
using System;
using System.Collections.Generic;

namespace Welsario.MultiVox.Base.DbHost
{
    public struct Exam
    {
        public string UID { get; set; }
        public DateTime DateTime { get; set; }
        public String Modality { get; set; }
        public bool HaveImages { get; set; }
        public String HostID { get; set; }
    }

    public struct HostInfo
    {
        public String HostID { get; set; }
    }

    public struct Image
    {
        public String HostID { get; set; }
        public String UID { get; set; }
        public int FramesCount { get; set; }
        public IEnumerable<DicomDataSet> ShortDicomDataSets { get; set; }
        /// <summary>
        /// This is a flags value and may combine several ImageType members, as built by the
        /// resolvers.
        /// </summary>
        public ImageType ImageTypes { get; set; }

        public Exam Exam { get; set; }
    }
}
