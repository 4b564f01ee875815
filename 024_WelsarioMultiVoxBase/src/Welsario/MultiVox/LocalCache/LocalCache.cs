/*
 * Hands out names for new cache files and trims the on-disk cache. LocalCache builds unique paths
 * under the configured cache folder and passes each clean-up request to a new LocalCacheCleaner.
 * The cleaner can delete every file in the removable and database cache folders. It can instead
 * rank their files by weighted time since last access and remove the highest-ranked ones until the
 * total size falls below the preferred size. A file that cannot be deleted directly is moved to a
 * temporary file through the Win32 MoveFileEx call.
 */
using System;
using System.Collections.Generic;
using Welsario.Imaging;
using System.IO;
using Welsario.Imaging.Overlay;
using Welsario.Framework;
using Welsario.MultiVox.LocalCache;
using System.Runtime.InteropServices;

namespace Welsario.MultiVox.LocalCache
{
    public static class LocalCache
    {
        /// <summary>
        /// Each read returns a different path, made from CachePath, a new GUID and the .abb
        /// extension; the folder is created if missing, but the file itself is not.
        /// </summary>
        public static string NewToDbFile
        {
            get
            {
                string filename =
                    string.Format(@"{0}\{1}.abb", SerializableSettings<Settings>.Instance.CachePath, Guid.NewGuid());

                DirectoryInfo info = new DirectoryInfo(Path.GetDirectoryName(filename));
                if (!info.Exists)
                {
                    info.Create();
                }
                return filename;
            }
        }

        public static void CleanUpLocalCache()
        {
            CleanUpLocalCache(false);
        }

        public static void CleanUpLocalCache(bool forceAll)
        {
            LocalCacheCleaner cleaner = new LocalCacheCleaner();
            if (forceAll)
            {
                cleaner.CleanAll();
            }
            else
            {
                cleaner.Clean();
            }
        }
    }

    internal class LocalCacheCleaner
    {
        [DllImport("Kernel32.dll")]
        static extern bool MoveFileEx(string existingFileName, string newFileName, uint dwFlags);

        /// <summary>
        /// Candidate files paired with their weighted age in days; AddDirToFileList fills it and
        /// CleanByList takes entries from its end.
        /// </summary>
        List<KeyValuePair<FileInfo, double>> fileList = new List<KeyValuePair<FileInfo, double>>();
        
        //Delays the file move operation until the time the operating system is restarted.
        private static uint MOVEFILE_DELAY_UNTIL_REBOOT = 0x00000004;

        //Does not return until the file has actually been moved on the disk.
        private static uint MOVEFILE_WRITE_THROUGH = 0x00000008;

        //If a file named lpNewFileName exists, the function replaces its contents with the contents of the lpExistingFileName file, 
        //provided that security requirements regarding access control lists (ACLs) are met.
        private static uint MOVEFILE_REPLACE_EXISTING = 0x00000001;

        public void Clean()
        {
            DirectoryInfo rmInfo = new DirectoryInfo(SerializableSettings<Settings>.Instance.RemovableCachePath);
            DirectoryInfo dbInfo = new DirectoryInfo(SerializableSettings<Settings>.Instance.DataBaseCachePath);

            // The coefficient scales age down: removable files keep 80% of their age and database
            // files 20%. A 10-day-old removable file scores 8 and a 10-day-old database file
            // scores 2, so at equal age removable files go first.
            AddDirToFileList(rmInfo, 0.2f);
            AddDirToFileList(dbInfo, 0.8f);
            
            CleanByList();
        }

        public void CleanAll()
        {
            DirectoryInfo rmInfo = new DirectoryInfo(SerializableSettings<Settings>.Instance.RemovableCachePath);
            DirectoryInfo dbInfo = new DirectoryInfo(SerializableSettings<Settings>.Instance.DataBaseCachePath);

            CleanFolder(rmInfo);
            CleanFolder(dbInfo);
        }

        /// <summary>
        /// Deletes files one by one and ignores any that fail, so one locked file does not stop the
        /// rest; subfolders are left alone.
        /// </summary>
        private void CleanFolder(DirectoryInfo dbInfo)
        {            
            if (dbInfo.Exists)
            {
                FileInfo[] files = dbInfo.GetFiles();              
       
                foreach (FileInfo f in files)
                {                    
                    try
                    {
                        f.Delete();
                    }
                    catch (Exception)
                    {                        
                    }
                }
            }
        }

        private void AddDirToFileList(DirectoryInfo info, float coeff)
        {
            if (info.Exists)
            {
                FileInfo[] files = info.GetFiles();

                foreach (FileInfo f in files)
                {
                    TimeSpan span = DateTime.Now.Subtract(f.LastAccessTime);

                    // Weighted age = days since last access × (1 − coeff), fractional days
                    // included.
                    double totalDays = span.TotalDays * (1 - coeff);

                    fileList.Add(new KeyValuePair<FileInfo, double>(f, totalDays));
                }
            }
        }

        private void CleanByList()
        {
            // The ascending sort puts the highest weighted age at the end, where the loop below
            // takes its next candidate.
            fileList.Sort(
                    new Comparison<KeyValuePair<FileInfo, double>>(
                        delegate(KeyValuePair<FileInfo, double> p1, KeyValuePair<FileInfo, double> p2)
                        {
                            return p1.Value.CompareTo(p2.Value);
                        }
                    )
                );

            // Measured once over the listed files, then lowered by each successful removal.
            long fileSum = GetCacheSize(fileList);

            // Runs at most one step per candidate and stops as soon as the running total drops
            // below LocalCachePreferredSize.
            for (int i = 0, cnt = fileList.Count; i < cnt; i++)
            {
                if (fileSum < SerializableSettings<Settings>.Instance.LocalCachePreferredSize)
                {
                    break;
                }

                KeyValuePair<FileInfo, double> f = fileList[fileList.Count - 1];

                // Files last accessed today are never removed; they are dropped from the list
                // without lowering the total.
                if (f.Key.LastAccessTime.Date < DateTime.Now.Date)
                {
                    long curFileLength = f.Key.Length;
                    try
                    {
                        try
                        {
                            f.Key.Delete();
                        }
                        catch
                        {
                            // GetTempFileName already creates an empty file, so the move needs
                            // MOVEFILE_REPLACE_EXISTING; WRITE_THROUGH makes the call return only
                            // once the move has reached the disk.
                            string pathToTempFile = Path.GetTempFileName();
                            bool result = MoveFileEx(f.Key.FullName, pathToTempFile, MOVEFILE_WRITE_THROUGH | MOVEFILE_REPLACE_EXISTING);

                            if (!result)
                            {
                                throw new Exception("Copy exception");
                            }

                            MoveFileEx(f.Key.FullName, null, MOVEFILE_DELAY_UNTIL_REBOOT);
                        }

                        // The length was captured before the delete or move, so the total drops by
                        // the size the file had.
                        fileSum -= curFileLength;
                        fileList.RemoveAt(fileList.Count - 1);

                    }
                    catch
                    {
                    }
                }
                else
                {
                    fileList.RemoveAt(fileList.Count - 1);
                }
            }
        }

        /// <summary>
        /// Sums the lengths of all listed files; an empty list gives 0.
        /// </summary>
        private long GetCacheSize(List<KeyValuePair<FileInfo, double>> fileList)
        {
            long res = 0;
            foreach (KeyValuePair<FileInfo, double> file in fileList)
            {
                res += file.Key.Length;
            }
            return res;
        }
    }
}
