/*
 * Median filter with one setting, Level, which sets the window size as Level*2+1. Level is
 * restored from FilterPropertyStorage on construction and saved on every change through the
 * ParametersChanged handler. QuerySession freezes the current Level into a session that filters
 * the source buffer directly in its own format.
 */
using System;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Math.Filters;
using Welsario.MultiVox.BaseControllers.Properties;

namespace Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters
{
    public class MedianFilter : IFilterBase
    {
        [Serializable]
        private class _StoreSettings
        {
            public int Level;
        }

        /// <summary>
        /// The default of 2 gives a 5-pixel window.
        /// </summary>
        private int level = 2;
        public int Level
        {
            get { return level; }
            set 
            { 
                // Any assignment raises ParametersChanged, which saves the settings through the
                // handler added in the constructor.
                level = value;
                if (ParametersChanged != null)
                {
                    ParametersChanged(this, EventArgs.Empty);
                }
            }
        }

        public MedianFilter()
        {
            // Loading before the handler is attached, and writing the field rather than the
            // property, keeps the restore from triggering a save.
            LoadSettings();
            ParametersChanged += (a, b) =>
            {
                SaveSettings();
            };
        }


        private void LoadSettings()
        {
            _StoreSettings settings = (_StoreSettings)FilterPropertyStorage.GetSettings(this.GetType());
            if (settings != null)
            {                
                level = settings.Level;
            }
        }

        private void SaveSettings()
        {
            _StoreSettings settings = new _StoreSettings();
            settings.Level = Level;            
            FilterPropertyStorage.SaveSettings(this.GetType(), settings);
        }


        public class MedianFilterSession:IFilterSession
        {
            private readonly ImageSeries series;
            private readonly int level;

            public MedianFilterSession(ImageSeries series, int level)
            {
                this.level = level;
                this.series = series;
            }

            public ImageSeries Series {
                get { return series; }
            }
            
            public void FilterImage(Image sourceImage, ImageBuffer destBuffer)
            {
                using(DirectBufferScope source=sourceImage.Data.GetBufferScope())
                {
                    // Level maps to an odd window size: 0 gives 1, 2 gives 5, 3 gives 7.
                    FilterMedian.FilterImage(source.Buffer, destBuffer, level * 2 + 1);
                }
            }
        }
        public string Name
        {
            get { return Welsario.MultiVox.BaseControllers.Properties.Resources.String_MedianFilter; }
        }

        public UserControl QueryControl()
        {
            return new MedianFilterControl(this);            
        }

        public IFilterSession QuerySession(ImageSeries series)
        {
            // The session copies the current level, so later changes apply only to sessions
            // queried afterwards.
            return new MedianFilterSession(series, level);
        }


        public event EventHandler ParametersChanged;
    }
}
