/*
 * Turns file names into an ImageSeries, either through an optional static hook or by loading each
 * file with Image.FromFile. ReadFile dispatches by extension. A .lst file is a text list of image
 * names relative to its own folder, a .mvx file goes to MvxReader, and anything else is read as a
 * single image. ReadFileThumbnail does the same but loads only the middle file of a list or the
 * MVX thumbnail. ReadFiles reports progress per file and can be cancelled through Progress, in
 * which case it disposes the partial series and returns null.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using Welsario.Dicom;
using Welsario.Framework;

namespace Welsario.Imaging
{
    public class ImageReader
    {
        public delegate ImageSeries ReadFilesDelegate(string[] fileNames);
        /// <summary>
        /// Static, so one hook serves every ImageReader; when it returns null, ReadFiles falls back
        /// to loading each file itself.
        /// </summary>
        public static ReadFilesDelegate ExtReadFiles;

        private IProgress m_Progress = null;

        public IProgress Progress
        {
            get { return m_Progress; }
            set { m_Progress = value; }
        }
        
        public ImageSeries ReadFiles(string[] fileNames)
        {
            ImageSeries series = null;
            if (ExtReadFiles != null)
            {
                series = ExtReadFiles(fileNames);
                if (series != null)
                    return series;
            }

            if (Progress != null)
            {
                Progress.Value = 0;
                // Math.Max keeps Maximum at least 1 for an empty array; that case loads nothing
                // and returns null.
                Progress.Maximum = Math.Max(1, fileNames.Length);
            }

            foreach (string fileName in fileNames)
            {
                if (Progress != null)
                {
                    // Progress and the status name advance before loading, and cancellation is
                    // checked before the named file is read, so that file is never loaded and the
                    // result is null.
                    Progress.Increment(1f);
                    Progress.StatusText = Path.GetFileName(fileName);
                    if (Progress.Cancel)
                    {
                        if (series == null)
                            break;
                        series.Dispose();
                        series = null;
                        break;
                    }
                }
                Image image = Image.FromFile(fileName);
                // The first image creates the series and later images are appended in array order.
                if (series == null)
                    series = new ImageSeries(image);
                else
                    series.Add(image);
            }

            return series;
        }

        public ImageSeries ReadFileThumbnail(string fileName)
        {
            string ext = Path.GetExtension(fileName).ToLower();

            if (ext == ".lst")
            {
                List<string> lst_files = new List<string>();
                string dir = Path.GetDirectoryName(fileName);
                using (StreamReader sr = File.OpenText(fileName))
                {
                    while(true)
                    {
                        string s = sr.ReadLine();
                        if (s == null)
                            break;
                        s = s.Trim();
                        // Lines are trimmed and blank lines skipped; Path.Combine keeps a rooted
                        // entry unchanged, so only relative names resolve against the list's
                        // folder.
                        if (s.Length > 0)
                            lst_files.Add(Path.Combine(dir, s));
                    }
                }
                string[] files = lst_files.ToArray();
                if (files.Length == 0)
                    return null;
                // Picks the middle entry: 5 files give index 2, and 4 files give index 2 as well,
                // the third file.
                string file = files[files.Length / 2];
                return ReadFiles(new string[] { file });
            }
            else if (ext == ".mvx")
            {
                return ReadMvxFile(fileName, true);
            }
            else
            {
                return ReadFile(fileName);
            }
        }

        public ImageSeries ReadFile(string fileName)
        {
            string ext = Path.GetExtension(fileName).ToLower();

            if (ext == ".lst")
            {
                List<string> lst_files = new List<string>();
                string dir = Path.GetDirectoryName(fileName);
                using (StreamReader sr = File.OpenText(fileName))
                {
                    while (true)
                    {
                        string s = sr.ReadLine();
                        if (s == null)
                            break;
                        s = s.Trim();
                        if (s.Length > 0)
                            lst_files.Add(Path.Combine(dir, s));
                    }
                }
                // Goes through ReadFiles, so the hook, progress and cancellation apply to the
                // whole list.
                return ReadFiles(lst_files.ToArray());
            }
            else if (ext == ".mvx")
            {
                return ReadMvxFile(fileName, false);
            }
            else
            {
                return ReadFiles(new string[] { fileName });
            }
        }

        private ImageSeries ReadMvxFile(string fileName, bool thumb_only)
        {
            MvxReader reader = new MvxReader(fileName);
            if (thumb_only)
                return reader.GetMvxThumb();
            // Only the first series returned by LoadImageSeries is kept.
            return reader.LoadImageSeries(Progress)[0];
        }
    }
}
