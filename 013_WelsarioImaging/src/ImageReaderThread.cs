/*
 * Loads image series from files on a background queue and hands each loaded series back through a
 * captured SynchronizationContext, where the static ImageLoaded event is raised. AddImageToStack
 * queues a request, and LoadImage picks a reader by extension, drives the shared Progress object
 * and posts the result to MainContext. MainContext must be set before a file is queued, since each
 * queued file load posts its outcome to it. Progress may be left null.
 */
using System;
using System.IO;
using Welsario.EntLib.Logging;
using Welsario.Framework;
using System.Threading;

namespace Welsario.Imaging
{
    /// <summary>
    /// Request carried as the queue's work state: the file to read, how to read it, and the info
    /// object attached to the resulting series.
    /// </summary>
    internal struct ImageSeriesRead
    {
        internal ImageSeriesReadType Type;
        internal string FileName;
        internal SeriesInfoBase infoObject;
        public ImageSeriesRead(string FileName,ImageSeriesReadType Type, SeriesInfoBase infoObject)
        {
            this.Type = Type;
            this.FileName = FileName;
            this.infoObject = infoObject;
        }
    }

    //klasa tworzy jeden wątek służący do wczytywania serii obrazów
    //wszystki eserie obrazów do wczytania zapamietywane sa we wspólnej kolejce
    public class ImageReaderThread
    {
        private static QueueThread queueThread = new QueueThread();
        //metoda ładuje serię obrazów
        private static void LoadImage(ImageSeriesRead load)
        {
            ImageSeries ims;
            ImageReader ir = new ImageReader();
            if (mProgress != null)
            {
                mProgress.Minimum = 0f;
                mProgress.Maximum = 100f;
                mProgress.Value = 0f;
                mProgress.Cancel = false;
                mProgress.StatusText = Properties.Resources.String_FileLoading;
            }
            ir.Progress = mProgress;
            // Only file requests are read; any other Type just resets Progress to the ready state.
            if (load.Type == ImageSeriesReadType.File)
            {
                try
                {
                    // Matching ignores case; .lst and .mvx are read as one series file, and any
                    // other extension, or none, is read as a single image file.
                    switch (Path.GetExtension(load.FileName).ToLower())
                    {
                        case ".lst":
                        case ".mvx":
                            ims = ir.ReadFile(load.FileName);
                            break;
                        default:
                            ims = ir.ReadFiles(new string[] { load.FileName });
                            break;
                    }
                }
                catch (Exception ex)
                {
                    if (mProgress != null)
                    {
                        mProgress.Value = 0f;
                        mProgress.StatusText = Properties.Resources.String_LoadingError;
                    }
                    Log.Write("Loading error" + ex.ToString()); 
                    // Posting null makes CallEvent skip ImageLoaded, so a failed load raises no
                    // event, and the early return leaves the error status in place.
                    mainContext.Post(new SendOrPostCallback(CallEvent), null);
                    return;
                }
                if (ims != null)
                    ims.InfoEx = load.infoObject;

                mainContext.Post(new SendOrPostCallback(CallEvent), ims);
            }
            if (mProgress != null)
            {
                mProgress.Value = 0f;
                mProgress.StatusText = Properties.Resources.String_Ready; 
            }
        }

        private static void CallEvent(object sender)
        {
            // Runs on MainContext; a null series, from a failure or from a reader returning null,
            // raises nothing.
            if(sender!=null && ImageLoaded!=null)
                ImageLoaded(null, new SeriesEventArgs((ImageSeries)sender));
        }

        public static event EventHandler<SeriesEventArgs> ImageLoaded;

        public static void AddImageToStack(string FileName, SeriesInfoBase InfoObject)
        {
            queueThread.QueueWork(new SendOrPostCallback(sr =>
            {
                LoadImage((ImageSeriesRead)sr);
            }), new ImageSeriesRead(FileName, ImageSeriesReadType.File, InfoObject));
        }

        private static ImageReaderThread Reader = new ImageReaderThread();


        private static Welsario.Framework.IProgress mProgress;
        public static Welsario.Framework.IProgress Progress
        {
            get { return mProgress; }
            set { mProgress = value; }
        }

        private static SynchronizationContext mainContext=null;

        public static SynchronizationContext MainContext
        {
            get { return ImageReaderThread.mainContext; }
            set { ImageReaderThread.mainContext = value; }
        }

    }

}
