/*
 * Builds and switches the user interface of one application mode. The constructor styles the
 * mode's menu strip. Init runs once: it builds the top-level menus, picks a split layout from the
 * class's ModeAttribute and the UI settings, places the thumbnail strip, controller panel and mode
 * control in that layout, and wires series and keyboard events. ShowMode and HideMode attach and
 * detach the menu strip, the layout and the shared series browser when the user changes modes.
 * Subclasses supply UserControl and ModeName and can override the hooks. Dispose unhooks the
 * global series event and disposes the controllers and the mode control.
 */
namespace Welsario.MultiVox.Base
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Welsario.MultiVox.Configuration;
    using Welsario.Framework;
    using Properties;
    using Welsario.MultiVox.Base.EventAggregation;
    using System.Linq;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using Welsario.MultiVox.Base.CustomCommands;
    using Welsario.MultiVox.Base.MultiVoxEvents;
    using Welsario.EntLib.Logging;

    public abstract partial class ModeBase : IDisposable
	{
        public readonly List<IActionCommandWithID> ActionsRegistry = new List<IActionCommandWithID>();
        /// <summary>
        /// Starts with a single entry, keyed by the empty string.
        /// </summary>
        public readonly Dictionary<string, CustomItemsHolder> CustomItemsHolder = new Dictionary<string, CustomItemsHolder>() 
        { 
            { "", new CustomItemsHolder() } 
        };

        private MainMenuBinder menuBinder;
        private SeriesShowControl m_SeriesShowControl;
        private IMainSplitLayout mainSplitLayout;
        private ModeInitParams initParams;
        public const string CONTROLLERS_PANEL_NAME = "ControllersPanel";
        /// <summary>
        /// Holds the controllers. Init docks it inside the layout's ControllerPanel, and
        /// InitControllerList gives it to the new ControllerList.
        /// </summary>
        private Panel panel = new Panel() { Name = CONTROLLERS_PANEL_NAME };
        private MenuStrip menuStrip = new MenuStrip();
        protected Welsario.Framework.IProgress progress;
		private ToolStripMenuItem dataBaseItem, fileItem, viewItem, editItem, intensItem, toolsItem, settingsItem;
		/// <summary>
		/// Init caches these collections before it calls InitControllerList, which hands them to
		/// ControllerList so controllers can add their own menu entries.
		/// </summary>
		private ToolStripItemCollection fileMenuCollection, mainMenuCollection, viewMenuCollection, editMenuCollection, intensMenuCollection, toolsMenuCollection;
		public abstract UserControl UserControl { get; }
		public abstract string ModeName { get; }
        public MainMenuBinder MenuBinder
        {
            get { return menuBinder; }
        }
        public static bool IsXBAPApplication
        {
            get;
            set;
        }
        public SeriesShowControl SeriesShowControl
        {
            get { return m_SeriesShowControl; }
        }
        public event ModeBaseSeriesActivate SeriesActivate;

        public IMainSplitLayout MainSplitLayout
        {
            get { return mainSplitLayout; }
        }
        public ModeInitParams InitParams
        {
            get { return initParams; }
        }

        /// <summary>
        /// Handlers are forwarded to the thumbnail strip. If they are added before Init creates the
        /// strip, or when thumbnails are off for this mode, they are dropped without notice.
        /// </summary>
        public event FramePerformAction FrameThumbnailAction
        {
            add
            {
                if(m_SeriesShowControl != null)
                    m_SeriesShowControl.FramePerformAction += value;
            }
            remove
            {
                if (m_SeriesShowControl != null)
                   m_SeriesShowControl.FramePerformAction -= value;
            }
        }

        public ToolStripMenuItem EditItem { get { return editItem; } }
        public ToolStripMenuItem ToolsItem { get { return toolsItem; } }

		protected ControllerList m_ControllerList;
		public Welsario.MultiVox.Base.ControllerList ControllerList {
			get {
				return m_ControllerList;
			}
		}

		public Panel Panel {
			get {
				return panel;
			}
		}

        public MenuStrip MainMenu
        {
            get { return menuStrip; }
        }

        private readonly IEventAggregator eventAggregator;

		/// <summary>
		/// Flow layout is paired with system rendering; otherwise the strip uses professional
		/// rendering. Any click on the strip marks this mode's main form as the active main window.
		/// </summary>
		public ModeBase(ModeInitParams p)
		{
            eventAggregator = DependencyInjection.Get<IEventAggregator>();
            initParams = p;

            if (LocalSettings.Instance.UseFlowForMainMenu)
            {
                menuStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
                menuStrip.RenderMode = ToolStripRenderMode.System;
            }
            else
            {
                menuStrip.RenderMode = ToolStripRenderMode.Professional;
            }

            menuStrip.Click += MenuStrip_Click;
		}

        private void MenuStrip_Click(object sender, EventArgs e)
        {
            MultiVoxInstance.ActiveMainWindow = InitParams.MainForm;
        }

        public void Init()
		{
		    // InitControllerList sets m_ControllerList, so repeated calls after it has run do
		    // nothing.
		    if (m_ControllerList == null)
		    {
		        try
		        {
		            // The mode class must carry ModeAttribute, which can also come from a base
		            // class because inherited attributes are searched. Without it, Init logs the
		            // exception and rethrows it.
		            var attr = GetType().GetCustomAttributes(typeof (ModeAttribute), true);
		            if (attr.Length == 0)
		            {
                       throw new Exception("ModeAttribute absent");
		            }
                    ModeAttribute modeAttr = (ModeAttribute)attr[0];

                    if (modeAttr.ModePanelsType == ModePanelsType.TwoPanelsLeftDockWithControllerSwitch &&
                        !UISettings.Instance.RemoveControlPanelFromSwitch)
                    {
                        // The click handler reads mainSplitLayout only when clicked, so it uses
                        // the layout chosen further down and casts it to ISwitchableLayout.
                        ToolStripMenuItem switchMenuItem = (ToolStripMenuItem)menuStrip.Items.Add(Resources.String_InstrumentsPanel, null, delegate
                        {
                            ((ISwitchableLayout)mainSplitLayout).SwitchPanels();
                        });
                        switchMenuItem.Checked = false;
                        switchMenuItem.CheckOnClick = true;
                    }
                    fileItem = (ToolStripMenuItem)menuStrip.Items.Add(Resources.String_File);

                    // The Database item appears only when a path is configured. On click the path
                    // is resolved against the executing assembly's folder. If a process with that
                    // file name runs in the current session, the first one is brought to the
                    // front; otherwise the file is started. For example, "tools\app.exe" looks for
                    // processes named "app". A failed start is logged and reported in a message
                    // box.
                    if (LocalSettings.Instance.DataBaseProcessPath != null &&
                        LocalSettings.Instance.DataBaseProcessPath != string.Empty)
                    {
                        dataBaseItem = (ToolStripMenuItem) menuStrip.Items.Add(Resources.String_Database, null, delegate
                        {
                            var dbApp = Path.GetFileNameWithoutExtension(LocalSettings.Instance.DataBaseProcessPath);
                            var dbPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                                LocalSettings.Instance.DataBaseProcessPath);
                            var session = Process.GetCurrentProcess().SessionId;
                            var instances = Process.GetProcessesByName(dbApp).Where(x => x.SessionId == session).ToArray();
                            if (instances.Length != 0)
                                BringProcessToTop.Activate(instances[0]);
                            else
                            {
                                try
                                {
                                    Process.Start(dbPath);
                                }
                                catch (Exception ex)
                                {
                                    Log.WriteCritical(ex);
                                    MessageBox.Show(UserControl, Resources.String_DBAppAbsent);
                                }
                            }
                        });
                    }

                    editItem = (ToolStripMenuItem)menuStrip.Items.Add(Resources.String_Edit);
                    viewItem = (ToolStripMenuItem)menuStrip.Items.Add(Resources.String_View);
                    intensItem = (ToolStripMenuItem)menuStrip.Items.Add(Resources.String_IntensityConversion);
                    // Tools is created but not added here; the finally block appends it, followed
                    // by Parameters, so these two come after the other menus.
                    toolsItem = new ToolStripMenuItem(Resources.String_Tools);
		            fileMenuCollection = fileItem.DropDown.Items;
		            mainMenuCollection = menuStrip.Items;
		            viewMenuCollection = viewItem.DropDown.Items;
		            editMenuCollection = editItem.DropDown.Items;
		            intensMenuCollection = intensItem.DropDown.Items;
		            toolsMenuCollection = toolsItem.DropDown.Items;

                    // A custom layout is used when the UI settings define controls for this mode
                    // and at least one of its panels is on the left. The loop stops at the first
                    // left panel, and all of the mode's panels are passed in.
                    if (UISettings.Instance.ContainsModeName(modeAttr.ModeName) &&
                        UISettings.Instance.IsControlsForMode(modeAttr.ModeName))
                    {
                        foreach (var cp in UISettings.Instance.GetCustomPanels(modeAttr.ModeName))
                        {
                            if (cp.CustomPosition == UISettings.ModeCustomPanel.Position.Left)
                            {
                                mainSplitLayout = new TwoPanelsCustomLayout(modeAttr.ModeName, this,
                                    UISettings.Instance.GetCustomPanels(modeAttr.ModeName));
                                break;
                            }
                        }
                    }
                    // Otherwise the layout follows the attribute's panel type. The constructors
                    // here receive the ModeName property, not the attribute's name.
                    if (mainSplitLayout == null)
                    {
                        if (modeAttr.ModePanelsType == ModePanelsType.TwoPanelsLeftDockWithControllerSwitch)
                        {
                            mainSplitLayout = new TwoPanelsCustomLayout(ModeName, this, UISettings.Instance.GetCustomPanels(modeAttr.ModeName));
                        }
                        if (modeAttr.ModePanelsType == ModePanelsType.ControllersOnLeft)
                        {
                            mainSplitLayout = new MainSplitLayout(ModeName, this,
                            UISettings.Instance.GetCustomPanels(modeAttr.ModeName));
                        }
                        if (modeAttr.ModePanelsType == ModePanelsType.TwoPanels)
                        {
                            mainSplitLayout = new TwoPanelsLayout(ModeName);
                        }
                        if (modeAttr.ModePanelsType == ModePanelsType.FullScreen)
                        {
                            mainSplitLayout = new FullScreenPanelsLayout();
                        }
                    }

		            // The layout is added to the main panel hidden; ShowMode later makes it
		            // visible.
		            mainSplitLayout.Dock = DockStyle.Fill;
		            mainSplitLayout.Visible = false;
		            initParams.MainPanel.Controls.Add((Control) mainSplitLayout);
                    mainSplitLayout.Hide();                    

                    // The thumbnail strip is shown only when thumbnails are not removed globally
                    // and this mode's entry is present and true. It docks on the right of the mode
                    // panel, and SeriesActivate feeds the series to it.
                    if (!UISettings.Instance.RemoveThumbnailsFromAllModes
						&& UISettings.Instance.ShowSeriesControlDictionary.ContainsKey(modeAttr.ModeName)
						&& UISettings.Instance.ShowSeriesControlDictionary[modeAttr.ModeName])
						{
		            		m_SeriesShowControl = new SeriesShowControl(mainSplitLayout);
		            		m_SeriesShowControl.Dock = DockStyle.Right;
		            		mainSplitLayout.ModePanel.Controls.Add(m_SeriesShowControl);
		            		SeriesActivate += ModeBase_SeriesActivate;
                            if (InitParams.SeriesBrowserControl != null)
                            {
                                InitParams.SeriesBrowserControl.SeriesActivate += SeriesBrowserControl_SeriesActivate;
                            }
                        }
		            // This must run after the menu collections are cached, and before the bridges
		            // are set up, because those work on the controller list.
		            InitControllerList(initParams);
                    if (mainSplitLayout is ICustomControlPanelLayout)
                   {
                       ((ICustomControlPanelLayout)mainSplitLayout).InitControllersBridges();
                   }
		            // Posting delays the window buttons until the current message has been
		            // handled. It needs a synchronization context on the calling thread. With
		            // right alignment, items are laid out from the right edge in the order added,
		            // so Close ends up rightmost. In flow layout these buttons are not added.
		            System.Threading.SynchronizationContext.Current.Post(delegate
		            {
		                ToolStripButton minimizeButon = new ToolStripButton(Resources.minimize);
		                ToolStripButton closeButon = new ToolStripButton(Resources.close);
		                minimizeButon.Click += minimizeButon_Click;
		                closeButon.Click += closeButon_Click;
                        minimizeButon.Alignment = ToolStripItemAlignment.Right;
                        closeButon.Alignment = ToolStripItemAlignment.Right;
                        if (!LocalSettings.Instance.UseFlowForMainMenu)
                        {
                            menuStrip.Items.Add(closeButon);
                            menuStrip.Items.Add(minimizeButon);
                        }
		            }, null);

		            // BringToFront moves the fill-docked mode control to the top of the z-order,
		            // so it docks last and fills the space left beside the right-docked thumbnail
		            // strip.
		            mainSplitLayout.ControllerPanel.Controls.Add(Panel);
		            mainSplitLayout.ModePanel.Controls.Add(UserControl);
		            UserControl.BringToFront();

                    // An XBAP application gets no Exit entry.
                    if (!IsXBAPApplication)
                    {
                        fileItem.DropDownItems.Add(new ToolStripSeparator());
                        fileItem.DropDownItems.Add(Resources.String_Exit, null,
                           delegate
                           {
                               var form = MultiVoxInstance.MainForm as Form;
                               if (form != null)
                                   form.Close();
                           });
                    }
		            // This runs after the controllers have added their items. A menu with no
		            // entries is hidden and disabled, except Intensity conversion, which stays
		            // visible but disabled.
		            fileItem.Visible = fileItem.Enabled = fileMenuCollection.Count > 0;
		            viewItem.Visible = viewItem.Enabled = viewMenuCollection.Count > 0;
		            editItem.Visible = editItem.Enabled = editMenuCollection.Count > 0;
		            intensItem.Enabled = intensMenuCollection.Count > 0;
		            toolsItem.Visible = toolsItem.Enabled = toolsMenuCollection.Count > 0;

		            UserControl.Dock = DockStyle.Fill;
		            Panel.Dock = DockStyle.Fill;
		            // The global series list keeps a reference to this mode until Dispose removes
		            // the handler.
		            Welsario.Imaging.ImageSeriesList.Default.SeriesRemoved += Default_SeriesRemoved;

                    if (mainSplitLayout != null) mainSplitLayout.CommandKeyEvent += mainSplitLayout_CommandKeyEvent;
		        }
		        catch (Exception ex)
		        {
		            // The exception is logged and rethrown; the finally block still adds Tools and
		            // Parameters.
		            Log.Write(ex.ToString());
		            throw;
		        }
		        finally
		        {
		            menuStrip.Items.Add(toolsItem);
		            settingsItem = (ToolStripMenuItem)menuStrip.Items.Add(Resources.String_Parameters);
		            settingsItem.Click += settingsItem_Click;
		        }
		    }
		}

        /// <summary>
        /// Ctrl+Shift+F12 opens a modeless console window owned by the main form. Every key, that
        /// one included, is then published as a KeyboardEvent with the current layout; handled is
        /// never changed.
        /// </summary>
        void mainSplitLayout_CommandKeyEvent(ref Message message, Keys keyData, ref bool handled)
        {
            if (keyData == (Keys.Shift | Keys.Control | Keys.F12))
            {
                Form frm = new Form()
                {
                    ShowInTaskbar = false,
                    FormBorderStyle = FormBorderStyle.SizableToolWindow,
                    Text = "Console output",
                    StartPosition = FormStartPosition.CenterScreen,
                    Width = 640,
                    Height = 480
                };
                frm.Controls.Add(new ConsoleOutControl() { Dock = DockStyle.Fill });
                frm.Show(MultiVoxInstance.MainForm);
            }
            eventAggregator.Publish(
                new KeyboardEvent()
                {
                    Message = message, 
                    KeyData = keyData,
                    SplitLayout = mainSplitLayout
                }
                );
        }

        private void SeriesBrowserControl_SeriesActivate(object sender, Imaging.SeriesEventArgs e)
        {
        }

        /// <summary>
        /// A null series is ignored, so the strip keeps showing the previous one.
        /// </summary>
        private void ModeBase_SeriesActivate(Welsario.Imaging.ImageSeries series)
        {
            if (m_SeriesShowControl != null && series != null)
			{
				m_SeriesShowControl.ImageSeries = series;
			}
        }

        void minimizeButon_Click(object sender, EventArgs e)
        {
            if (InitParams.MainForm is Form)
                ((Form)InitParams.MainForm).WindowState = FormWindowState.Minimized;
        }

        void closeButon_Click(object sender, EventArgs e)
        {
            var form = MultiVoxInstance.MainForm as Form;
            if (form != null)
                form.Close();
        }

        void settingsItem_Click(object sender, EventArgs e)
        {
            // The static factory is set again on every click, so the dialog builds its controls
            // through dependency injection. The dialog is owned by the main form and disposed
            // after it closes.
            Welsario.Windows.Forms.ParamsDialog.ControlFactory = type => (Control) DependencyInjection.Get(type);
            using (var dialog = new Welsario.Windows.Forms.ParamsDialog())
                dialog.ShowDialog(initParams.MainForm);
        }

        /// <summary>
        /// Init treats a non-null m_ControllerList as the sign that initialisation is done, so
        /// overrides must assign it. The menu binder is built last, after the controller list has
        /// its menus.
        /// </summary>
        public virtual void InitControllerList(ModeInitParams p)
        {
            progress = p.MainProgress;
            m_ControllerList = new ControllerList(Panel, this);
            m_ControllerList.ParentWindow = initParams.MainForm;
            m_ControllerList.MainMenuItem =	mainMenuCollection;
            m_ControllerList.EditMenuItem = editMenuCollection;
            m_ControllerList.ViewMenuItem = viewMenuCollection;
            m_ControllerList.IntensMenuItem = intensMenuCollection;
            m_ControllerList.ToolsMenuItem = toolsMenuCollection;
            m_ControllerList.FileMenuItem = fileMenuCollection;

            menuBinder = new MainMenuBinder(this);
        }

        protected void OnSeriesActivate(Welsario.Imaging.ImageSeries series)
		{
			if (SeriesActivate != null)
			{
				SeriesActivate(series);
			}
		}

        /// <summary>
        /// The handler on the static series list is removed first so the list no longer references
        /// this mode. Then each controller is disposed, and finally the mode control.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Welsario.Imaging.ImageSeriesList.Default.SeriesRemoved -= Default_SeriesRemoved;
            if (InitParams.SeriesBrowserControl != null)
                InitParams.SeriesBrowserControl.SeriesActivate -= SeriesBrowserControl_SeriesActivate;
            foreach (Welsario.Imaging.Base.IController controller in this.ControllerList)
                controller.Dispose();
            UserControl.Dispose();
        }

        public void Dispose()
        {
           Dispose(true);
           GC.SuppressFinalize(this);
        }

        /// <summary>
        /// If the removed series is the one in the thumbnail strip, the strip is cleared.
        /// </summary>
        void Default_SeriesRemoved(object sender, Welsario.Imaging.SeriesEventArgs e)
        {
            if (m_SeriesShowControl != null && m_SeriesShowControl.ImageSeries == e.Series)
                    m_SeriesShowControl.ImageSeries = null;
        }

        /// <summary>
        /// The mode item is inserted at index 0, so it is the leftmost menu entry. The shared
        /// series browser control is moved into this mode's info panel, because a WinForms control
        /// can have only one parent. The layout is shown before the parameterless hook runs.
        /// </summary>
        public virtual void ShowMode(ToolStripItem ModeItem)
        {
            if (ModeItem != null)
                MainMenu.Items.Insert(0, ModeItem);

            InitParams.MainForm.Controls.Add(MainMenu);
            if (InitParams.MainForm is Form)
                ((Form)InitParams.MainForm).MainMenuStrip = MainMenu;

            MainSplitLayout.SeriesInfoPanel.Controls.Clear();
            MainSplitLayout.SeriesInfoPanel.Controls.Add(InitParams.SeriesBrowserControl as Control);

            MainSplitLayout.Show();
            ShowMode();
        }
        public virtual void HideMode(ToolStripItem ModeItem)
        {
            // Undoes ShowMode: it removes the mode item and the menu strip, then empties the info
            // panel so the shared series browser is free for the next mode.
            MainMenu.Items.Remove(ModeItem);
            InitParams.MainForm.Controls.Remove(MainMenu);
            // Mono's MainMenuStrip setter does not take null; the next mode's ShowMode sets its own.
            if (InitParams.MainForm is Form && Type.GetType("Mono.Runtime") == null)
                ((Form)InitParams.MainForm).MainMenuStrip = null;

            MainSplitLayout.Hide();

            MainSplitLayout.SeriesInfoPanel.Controls.Clear();

            HideMode();
        }
        /// <summary>
        /// Hook for subclasses, called at the end of ShowMode; it does nothing by default.
        /// </summary>
        public virtual void ShowMode()
        {
        }
        /// <summary>
        /// Hook for subclasses, called at the end of HideMode; it does nothing by default.
        /// </summary>
        public virtual void HideMode()
        {
        }

        public delegate void ModeBaseSeriesActivate(Welsario.Imaging.ImageSeries series);
	}

    /// <summary>
    /// An exception that carries only a message text.
    /// </summary>
    public class HandledModeException : Exception
    {
        public HandledModeException(string text) : base(text)
        {
        }
    }
}
