namespace Welsario.MultiVox.Base
{
	using System;
	using System.Linq;
	using System.Windows.Forms;
	using Welsario.MultiVox.Base.KeyboardProcess;

	/// <summary>
	/// Представление полноэкранного режима MV.
	/// Данный уровень включает в себя только возможность отображать панели: 
	/// 	- SeriesInfoPanel - панель для вывода информации о наборе изображений;
	/// 	- ControllerPanel - панель вывода контроллера;
	///     - ModePanel - панель для вывода информации о текущем режиме.
	/// </summary>
	public class FullScreenPanelsLayout : UserControl, IMainSplitLayout, IProcessCommandKey
    {
		/// <summary>
		/// Панель информации о наборе изображений
		/// </summary>
        private readonly Panel seriesInfoPanel;

		/// <summary>
		/// Панель менеджера контроллеров
		/// </summary>
		private readonly Panel controllersPanel;

		/// <summary>
		///  Главная панель, отображающая текущий режим
		/// </summary>
		private readonly Panel mainPanel;

        /// <summary>
		/// Представление полноэкранного режима
		/// </summary>
		public FullScreenPanelsLayout()
        {
            this.controllersPanel = new Panel();
            this.seriesInfoPanel = new Panel();
            // Only mainPanel is added to the control; the controller and series info panels are
            // built here and placed by their users.
            this.mainPanel = new Panel() { Dock = DockStyle.Fill };

            this.Controls.Add(this.mainPanel);
        }

        public void PerformCommandKeyProcess(ref Message message, Keys keyData, ref bool handled)
        {
            if (this.CommandKeyEvent != null)
                this.CommandKeyEvent(ref message, keyData, ref handled);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.controllersPanel.Dock = DockStyle.Fill;

            var screen = Screen.FromRectangle(this.RectangleToScreen(Bounds));
        }


       /// <summary>
        ///     Панель контроллеров.
        /// </summary>
        public Panel ControllerPanel
        {
            get
            {
                return controllersPanel;
            }
        }

        public Panel ModePanel
        {
            get
            {
                return mainPanel;
            }
        }

        /// <summary>
        ///     Панель информации о наборе данных.
        /// </summary>
        public Panel SeriesInfoPanel
        {
            get
            {
                return seriesInfoPanel;
            }
        }

        int index;
        public int Index {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool handled = false;

            // Each key press makes this layout's top parent the active main window, so dialogs
            // open over the screen that received input.
            MultiVoxInstance.ActiveMainWindow = this.Parents().First();
            if (CommandKeyEvent != null)
                CommandKeyEvent(ref msg, keyData, ref handled);

            // Returning only the handler's result skips base processing, so unhandled keys do not
            // go to the standard command handling.
            return handled;
        }
        
        public event CommandKeyProcess CommandKeyEvent;
        void IMainSplitLayout.Show()
        {
            Show();
        }

        void IMainSplitLayout.Hide()
        {
            Hide();
        }

        bool IMainSplitLayout.Visible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
            }
        }
    }
}
