/*
 * Writes retrieved DICOM instances into local storage and registers them, using one storage
 * context opened at construction and released on Dispose. Both Store overloads first ask storage
 * for the SOP instance UID. A known UID returns the existing path with nothing written. Otherwise
 * the overload gets a new path, creates its directory, writes a DICOM file and adds it to storage.
 * Every member locks the context, so concurrent callbacks take turns.
 */
namespace Welsario.MultiVox.Mode2D.DicomQR.Retrieve
{
    using System;
    using System.IO;

    using Welsario.Dicom.Lib;
    using Welsario.EntLib.Logging;
    using Welsario.MultiVox.Base.LocalDB;

    public class MultiVoxDataSetStorer : IDataSetStorer
    {
        /// <summary>
        /// All lookups and additions go through this context, and it is also the lock object.
        /// </summary>
        private Storage.IContext context;

        public MultiVoxDataSetStorer()
        {
            context = Storage.QueryContext();
        }

        public StoreInformation Store(DicomDataSet dataset)
        {
            lock (context)
            {
                try
                {
                    var sopCommon = new SOPCommonModule(dataset);
                    string fileName = Storage.ItemFilePath(sopCommon.SOPInstanceUID, context);
                    if (fileName == null)
                    {
                        var seriesModule = new SeriesModule(dataset);
                        // Here the path is requested by series UID; the stream overload passes a
                        // fixed key instead.
                        fileName = Storage.GetFilePath(seriesModule.SeriesInstanceUID);

                        var directory = new DirectoryInfo(Path.GetDirectoryName(fileName));
                        if (!directory.Exists)
                        {
                            // Creating the folder first keeps the FileStream below from failing on
                            // a missing directory.
                            directory.Create();
                        }

                        // FileMode.Create overwrites any file at that path; FileShare.None keeps
                        // others out until the write ends.
                        using (var fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None))
                        using (var writer = new DicomFileWriter(fileStream))
                        {
                            writer.Write(dataset);
                        }

                        // Registered only after the writer is closed, so storage records a
                        // finished file.
                        Storage.AddItem(fileName, false, context);
                    }

                    return new StoreInformation { FilePath = fileName, InstanceUID = sopCommon.SOPInstanceUID };
                }
                catch (Exception ex)
                {
                    Log.WriteCritical(string.Format("Store error: {0}", ex));
                    // Rethrow keeps the original stack trace and passes the failure on to the
                    // caller.
                    throw;
                }
            }
        }

        public StoreInformation Store(string sopClassUID, string sopInstanceUID, string transferSyntax, Stream dataStream)
        {
            lock (context)
            {
                var fileName = Storage.ItemFilePath(sopInstanceUID, context);
                if (fileName == null)
                {
                    // No dataset is parsed in this overload, so there is no series UID and a fixed
                    // key chooses the path.
                    fileName = Storage.GetFilePath("MOVERETRIEVE");

                    var directory = new DirectoryInfo(Path.GetDirectoryName(fileName));
                    if (!directory.Exists)
                    {
                        directory.Create();
                    }

                    using (var fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None))
                    using (var writer = new DicomFileWriter(fileStream, transferSyntax))
                    {
                        // Reading the stream's Length requires a seekable stream.
                        writer.Write(dataStream, (int)dataStream.Length, sopClassUID, sopInstanceUID);
                    }

                    Storage.AddItem(fileName, false, context);
                }

                return new StoreInformation { FilePath = fileName, InstanceUID = sopInstanceUID };
            }
        }

        public void Dispose()
        {
            lock (context)
            {
                // The lock keeps the context from being disposed while a Store call still uses it.
                context.Dispose();
            }
        }
    }
}
