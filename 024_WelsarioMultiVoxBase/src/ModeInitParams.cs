/*
 * A property bag of the main form, its panel, the progress reporter and the series browser.
 * ModeBase stores it and reads these values during Init, ShowMode and HideMode. MainForm is typed
 * as Control, so ModeBase casts it to Form where it needs form-only features.
 */
namespace Welsario.MultiVox.Base
{
    using System;
    using System.Windows.Forms;
    using Welsario.Framework;

    /// <summary>
    /// Контейнер для передачи параметров в конструктор режима.
    /// </summary>
    public class ModeInitParams
    {
        private Control mainForm;
        private IProgress mainProgress;
        private Panel mainPanel;
        private ISeriesBrowserControl seriesBrowserControl;
        public ISeriesBrowserControl SeriesBrowserControl
        {
            get { return seriesBrowserControl; }
            set { seriesBrowserControl = value; }
        }
        public Panel MainPanel
        {
            get { return mainPanel; }
            set { mainPanel = value; }
        }
        public Control MainForm
        {
            get { return mainForm; }
            set { mainForm = value; }
        }
        public IProgress MainProgress
        {
            get { return mainProgress; }
            set { mainProgress = value; }
        }

        public StatusStrip StatusStrip { get; set; }
        /// <summary>
        /// Only this assembly can assign the mode switcher.
        /// </summary>
        public ModeSwitcher ModeSwitcher { get; internal set; }
    }
}
