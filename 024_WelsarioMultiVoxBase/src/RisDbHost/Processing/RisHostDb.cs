using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.Dicom.Lib;
using System.Xml;
using Welsario.MultiVox.Base.DbHost;
using Welsario.MultiVox.Base.Logs;
using Welsario.MultiVox.Base.RisDbHost.Base;
using Welsario.MultiVox.Info;
using Welsario.DbConnection;
using Exam = Welsario.MultiVox.Base.DbHost.Exam;
using Image = Welsario.MultiVox.Base.DbHost.Image;

namespace Welsario.MultiVox.Base.RisDbHost.Processing
    {
    using ImageType = Welsario.MultiVox.Base.DbHost.ImageType;
    /// <summary>
    /// Provides connection to RIS database with an image storage embedded in it. Supports authentication and recovering.
    /// </summary>
    internal class RisHostDb : IHostDataBase
        {
        /// <summary>
        /// Provides some meta information about host such as identifier.
        /// </summary>
        public HostInfo HostInfo { get; } = new HostInfo
                                                {
                                                HostID = "RISDB"
                                                };
        /// <summary>
        /// Stays null unless ReadImageMetadata is set, so ReadDataSet and Dispose depend on that
        /// flag.
        /// </summary>
        private readonly MultiVoxReadOnlyStreamFactory multiVoxReadOnlyStreamFactory;
        private readonly RisHostSettings risHostSettings;
        private readonly IImageTypeResolver[] imageTypesResolvers;
        private readonly IImageTagBuilder[] tagBuilders;
        private readonly ILog log;

        /// <summary>
        /// Initializes a new instance of the <see cref="RisHostDb"/> class.
        /// </summary>
        /// <param name="connectionInfo">Connection information.</param>
        /// <param name="risHostSettings">Extra DB settings.</param>
        /// <param name="tagBuilders">Builders of tags for custom sorting properties.</param>
        /// <param name="imageTypesResolvers">Resolvers of new internal image types.</param>
        /// <param name="log">Message log.</param>
        /// <exception cref="System.ArgumentException">
        /// tagBuilders can't be empty
        /// or
        /// typeResolvers can't be empty
        /// </exception>
        public RisHostDb(ConnectionInfo connectionInfo, RisHostSettings risHostSettings, IImageTagBuilder[] tagBuilders, IImageTypeResolver[] imageTypesResolvers, ILog log)
            {
            // Both arrays are required: GetImages concatenates every tag builder's ID and ORs
            // every resolver's type, so an empty array would give meaningless groups and types.
            if (tagBuilders.Length == 0) throw new ArgumentException("tagBuilders can't be empty");
            if (imageTypesResolvers.Length == 0) throw new ArgumentException("typeResolvers can't be empty");
            this.tagBuilders = tagBuilders;
            this.risHostSettings = risHostSettings;
            this.imageTypesResolvers = imageTypesResolvers;
            this.log = log;
            if (risHostSettings.ReadImageMetadata)
                this.multiVoxReadOnlyStreamFactory = new MultiVoxReadOnlyStreamFactory(connectionInfo);
            }

        /// <summary>
        /// Releases all unmanaged resources.
        /// </summary>
        public void Dispose()
            {
            // The factory exists only when ReadImageMetadata was set at construction.
            if (this.multiVoxReadOnlyStreamFactory != null)
                this.multiVoxReadOnlyStreamFactory.Dispose();
            }

        /// <summary>
        /// Returns all exams for patient identified by existing patient UID. 
        /// </summary>
        /// <param name="patientUid"> Patient identifier from Patient.HistorUid field.</param>
        /// <exception cref="System.InvalidOperationException">Not connected to DB</exception>
        /// <returns>
        /// List of exams linked to particular patient.
        /// </returns>
        /// <remarks>
        /// This method requires opened connection to RIS database.
        /// </remarks>
        public IEnumerable<Exam> GetExams(string patientUid)
            {
            if (!RisServiceState.RisServiceConnected) throw new InvalidOperationException("Not connected to DB");
            // Throws FormatException if the UID is not a GUID string.
            Guid guid = new Guid(patientUid);
            Patient patient = RisInstance.Ris.GetPatient(guid);
            Info.Exam[] regularExams = RisInstance.Connection.GetExamsForPatient(patient);
            // Iteration is deferred, so the connection check above runs on first enumeration, not
            // when GetExams is called.
            foreach (var exam in regularExams)
                {
                // Images are fetched per exam only to fill HaveImages.
                Info.Image[] regularImages = RisInstance.Connection.GetImagesForExam(exam);
                var dbExam = new Exam
                                 {
                                 DateTime = exam.Time,
                                 HaveImages = regularImages.Any(),
                                 Modality = exam.Modality,
                                 UID = exam.Guid.ToString(),
                                 HostID = this.HostInfo.HostID
                                 };
                yield return dbExam;
                }
            }

        /// <summary>
        /// Returns null on any read failure so one broken record drops out of grouping instead of
        /// stopping the whole exam. Only called when ReadImageMetadata is set.
        /// </summary>
        private DicomDataSet ReadDataSet(FileSource fileSource)
        {
            try
            {
                using (var stream = this.multiVoxReadOnlyStreamFactory.CreateStream(fileSource.FilePath))
                using (var reader = new DicomFileReader(stream))
                {
                    // Only header tags are needed for sorting and type resolution, so pixel data
                    // and private tags are not read.
                    reader.BaseReader.StopOnPixelData = true;
                    reader.BaseReader.SkipPrivateData = true;

                    return reader.ReadDataSet();
                }
            }
            // Very nasty hack to work with empty or incorrect records.
            catch (Exception e)
            {
                log.WriteCritical(e);
                return null;
            }
        }

        /// <summary>
        /// Returns list of images for given exam.
        /// </summary>
        /// <param name="exam">Host data exam.</param>
        /// <returns>List of images that are related to exam.</returns>
        /// <exception cref="System.InvalidOperationException">Not connected to DB</exception>
        /// <remarks>
        /// This method requires opened connection to RIS database.
        /// </remarks>
        public IEnumerable<Image> GetImages(Exam exam)
            {
            if (!RisServiceState.RisServiceConnected) throw new InvalidOperationException("Not connected to DB");
            Guid examGuid = new Guid(exam.UID);
            Info.Exam regularExam = RisInstance.Ris.GetExam(examGuid);
            var regularImages = RisInstance.Connection.GetImagesForExam(regularExam);
            foreach (var regularImage in regularImages)
                {
                // Without metadata each RIS image is reported as a single image of unknown type,
                // with its UID being the plain RIS GUID.
                if (!this.risHostSettings.ReadImageMetadata)
                    {
                    Image dbImage = new Image
                        {
                        UID = regularImage.Guid.ToString(),
                        HostID = this.HostInfo.HostID,
                        ImageTypes = ImageType.Unknown,
                        FramesCount = regularImage.FramesCount,
                        Exam = exam
                        };
                    yield return dbImage;
                    continue;
                    }

                string imageHeader = RisInstance.Ris.LoadImageHeader(regularImage.Guid);
                XmlDocument doc = new XmlDocument();
                // Disables external entity and DTD resolution while parsing the header from the
                // database.
                doc.XmlResolver = null;
                doc.LoadXml(imageHeader);
                // Keeps only inner images backed by the DICOM buffer store; others get no file
                // source and are ignored.
                var images = (from XmlElement q in doc.SelectNodes("./ImageSeries/Image")
                              where q.SelectNodes("./ModuleDataSource[@ModuleTypeName = \"Welsario.Dicom.Imaging.DCMImageBufferStore\"]").OfType<XmlElement>().Any()
                              select q).ToArray();
                var innerImages = (from XmlElement q in images
                                   select new
                                          {
                                          ImageGuid = new Guid(q.GetAttribute("Guid")), 
                                          FileGuid = new Guid(((XmlElement)q.SelectSingleNode("./ModuleDataSource")).GetAttribute("FileGuid"))
                                          }).ToArray();
                // Keyed by FileGuid, so inner images sharing one file collapse into one entry.
                var fileSources = RisInstance.ExtendedRis.GetFileSources(innerImages.Select(q => q.FileGuid).ToArray()).ToDictionary(q => q.FileGuid);

                var items = from q in fileSources
                    select new { file = q, dataSet = ReadDataSet(q.Value) } into a
                    where a.dataSet != null
                    // It doesn't depends on host (RIS database) 
                    // and CAN'T be changed without a lot of problems with prev logs. 
                    select
                        new
                        {
                            a.file,
                            a.dataSet,
                            tags = tagBuilders.Select(tb => tb.BuildID(a.dataSet)).Aggregate("", (d, b) => d + b)
                        } into a
                    group a by a.tags into g
                    select
                        new
                        {
                            files =
                        g.Select(a => new { a.file.Key, dataSet = a.dataSet }).
                            ToArray(),
                            tags = g.Key
                        };
                // Each group of files with equal tags becomes one image, and its frame count is
                // the number of files in the group.
                foreach (var item in items)
                    {
                    var items1 = item.files;
                    var image = new Image {HostID = HostInfo.HostID, Exam = exam};
                    ImageType types = ImageType.Unknown;
                    // Types from all resolvers are merged as flags.
                    foreach (IImageTypeResolver resolver in this.imageTypesResolvers)
                        types |= resolver.ResolveImageType(items1.Select(q => q.dataSet).ToArray());
                    image.ImageTypes = types;
                    image.FramesCount = items1.Length;
                    image.ShortDicomDataSets = items1.Select(q => q.dataSet).ToArray();

                    // A group holding every file stands for the whole RIS image (all inner images,
                    // also those sharing a file) and reuses its GUID as UID. A count below the full
                    // set can also happen when some data sets failed to read.
                    if (items1.Length == fileSources.Count)
                        {
                        image.UID = regularImage.Guid.ToString();
                        yield return image;
                        continue;
                        }
                    // A single-file group gets "examImage/innerImage" as UID, for example
                    // "a.../b...". Groups of two or more files that are not the full set are never
                    // yielded.
                    if (items1.Length == 1)
                        {
                        Guid guid = innerImages.First(a => a.FileGuid == items1[0].Key).ImageGuid;
                        image.UID = string.Format("{0}/{1}", regularImage.Guid, guid);
                        yield return image;
                        continue;
                        }
                    }
                }
            }
        }
    }
