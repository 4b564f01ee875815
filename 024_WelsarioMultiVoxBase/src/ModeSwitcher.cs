/*
 * Keeps a single process-wide list of application modes, each an instance of a type that derives
 * from ModeBase, and switches which one is shown. Init must run first and builds the singleton
 * from shared ModeInitParams. After that AddInstalledModes loads the enabled modes from local
 * settings, and Switch hides the current mode and shows the chosen one. Each added mode gets an
 * entry in one "Mode" drop-down menu, and picking an entry calls Switch. The name of the last
 * selected mode is kept in user settings, so Switch(null) can restore it.
 */
#region Using Directives

using Welsario.MultiVox.Base.Mode3DSelector;

using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace Welsario.MultiVox.Base {
    using Welsario.Framework;
    using Welsario.MultiVox.Configuration;
    using Welsario.Windows.Forms;

    using System.Windows.Forms;
    using Ninject;
    using Ninject.Parameters;
    using Ninject.Syntax;

    public class ModeSwitcher : IDisposable {

        /// <summary>
        /// Parent menu that holds one child item per loaded mode; it is handed to each mode's
        /// ShowMode and HideMode.
        /// </summary>
        private ToolStripMenuItem ModeItem;

        private static ModeSwitcher switcher;

        private ModeInitParams modeInit;

        /// <summary>
        /// Throws until Init has been called.
        /// </summary>
        public static ModeSwitcher Switcher {
            get {
                if (switcher == null) {
                    throw new Exception("Init method of ModeSwitcher not called");
                }

                return switcher;
            }
        }

        private ModeBase currentMode;

        public ModeBase CurrentMode {
            get { return currentMode; }
        }

        private List<ModeBase> mModes = new List<ModeBase>();

        /// <summary>
        /// Stores itself in the shared parameters, so modes built from them can reach this
        /// switcher.
        /// </summary>
        private ModeSwitcher(ModeInitParams p) {

            p.ModeSwitcher = this;
            this.modeInit = p;

            ModeItem = new ToolStripMenuItem(Properties.Resources.String_Mode);
        }


        /// <summary>
        /// Returns the first loaded mode that is a T, or null if none is.
        /// </summary>
        public T Get<T>() where T : ModeBase 
        {
            foreach (var mode in this.Modes) {
                if (mode is T) return (T)mode;
            }

            return null;
        }

        /// <summary>
        /// Returns a copy, so callers cannot change the internal list.
        /// </summary>
        public ModeBase[] Modes {
            get {
                return this.mModes.ToArray();
            }
        }

        /// <summary>
        /// Load failures are collected rather than stopping the loop, so one broken module does not
        /// block the rest.
        /// </summary>
        public void AddInstalledModes() {

            // With no registered modes, the dictionary is filled first, so the filter below has
            // entries to work on.
            if (SerializableSettings<LocalSettings>.Instance.RegisteredModes.Count == 0) {
                InformationBox.Show(Welsario.MultiVox.Base.Properties.Resources.String_NoModules + Environment.NewLine +
                                    Welsario.MultiVox.Base.Properties.Resources.String_SearchingModules);
                SerializableSettings<LocalSettings>.Instance.FillModesDictionary();
            }

            var enabled = UserSelection(SerializableSettings<LocalSettings>.Instance.RegisteredModes.Where(w => w.Value).ToArray());

            var already_loaded_modules = new List<LocalSettings.AssemblyTypeMode>();

            foreach (var module in enabled) {
                if (module.Value) {
                    try {
                        var a = System.Reflection.Assembly.Load(module.Key.AssemblyName);
                        this.Add(a.GetType(module.Key.TypeName));
                    }
                    catch (Exception e) {
                        already_loaded_modules.Add(module.Key);
                        Welsario.EntLib.Logging.Log.WriteCritical(String.Format("Cannot initialize mode {0}, error {1}", module.Key.AssemblyName, e.ToString()));
                    }
                }
            }

            // Each failed module gets its own prompt, and a Yes marks it as disabled in local
            // settings.
            foreach (var item in already_loaded_modules) {
                if (QuestionBox.Show(String.Format(Properties.Resources.String_ModeInitializingError + Environment.NewLine + Welsario.MultiVox.Base.Properties.Resources.String_DisableModeLoading, item.DisplayName)) ==
                    DialogResult.Yes) {
                    SerializableSettings<LocalSettings>.Instance.RegisteredModes[item] = false;
                }
            }
        }

        /// <summary>
        /// Only a 32-bit process with both 3D mode types enabled gets the dialog; in every other
        /// case all modes pass through unchanged.
        /// </summary>
        private static IEnumerable<KeyValuePair<LocalSettings.AssemblyTypeMode, bool>> UserSelection(KeyValuePair<LocalSettings.AssemblyTypeMode, bool>[] modes) {

            if (IntPtr.Size == 4) {
                //32-битный процесс, есть выбор между режимами      
                    if (modes.Select(w => w.Key.TypeName).Contains("Welsario.MultiVox.Mode3D.Mode3D")
                        &&
                        modes.Select(w => w.Key.TypeName)
                            .Contains("Welsario.MultiVox.Mode3DEvaMode.Mode3DEva")) {

                    var parent = DependencyInjection.Get<IWin32Window>();

                    using (var t = new Mode3DSelector.Mode3DSelector()) {
                        t.ShowDialog(parent);

                        // An Old result keeps Mode3D and drops Mode3DEva; any other result keeps
                        // Mode3DEva and drops Mode3D.
                        return t.Result == sShowDialogResult.Old
                                   ? modes.Where(w => w.Key.TypeName != "Welsario.MultiVox.Mode3DEvaMode.Mode3DEva")
                                   : modes.Where(w => w.Key.TypeName != "Welsario.MultiVox.Mode3D.Mode3D");
                    }
                }
            }

            return modes;
        }

        /// <summary>
        /// Builds the mode through the Ninject kernel and calls Init before the mode joins the list
        /// and the menu.
        /// </summary>
        public ModeBase Add(Type mode_type) {
            try {
                // Rebinds ModeInitParams to this switcher's instance, so the constructor of each
                // resolved mode receives the same parameters.
                DependencyInjection.MainKernel.Rebind<ModeInitParams>().ToConstant(modeInit).InTransientScope();
                var newMode = (ModeBase)DependencyInjection.MainKernel.Get(mode_type);

                newMode.Init();
                this.mModes.Add(newMode);
                this.RecreateMenuItem();
                
                return newMode;
            }
            catch (Exception ex) {
                // A license failure, direct or wrapped, gets a short message box and is rethrown
                // before any other handling.
                if (ex is System.ComponentModel.LicenseException || ex.InnerException is System.ComponentModel.LicenseException) {
                    MessageBox.Show("License exception");
                    throw ex;
                }

                string msg = string.Format(Properties.Resources.String_ModeAddingError, mode_type) + Environment.NewLine;

                msg += Environment.NewLine + ex.ToString();

                // A HandledModeException is only logged, while any other error is also shown to
                // the user; both are rethrown.
                if (ex is HandledModeException || ex.InnerException is HandledModeException) {
                    Welsario.EntLib.Logging.Log.WriteCritical(msg);
                }
                else {
                    ErrorBox.Show(msg);
                }
                throw;
            }
        }

        /// <summary>
        /// Rebuilt from scratch on each add, so the menu order follows mModes.
        /// </summary>
        private void RecreateMenuItem() {
            ModeItem.DropDown.Items.Clear();

            foreach (ModeBase mode in mModes) {
                var menu_item = new ToolStripMenuItem(mode.ModeName, null, ModeChange);
                menu_item.Tag = mode;
                ModeItem.DropDown.Items.Add(menu_item);
            }

            // Hidden with a single mode: for example, one loaded mode gives Count 1 and no menu,
            // two give Count 2 and show it.
            ModeItem.Visible = ModeItem.DropDown.Items.Count > 1;
        }

        private void ModeChange(Object sender, EventArgs args) {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;

            Switch(item.Tag.GetType());
        }

        /// <summary>
        /// A null type means "restore the saved mode", which falls back to the first loaded mode,
        /// so at least one mode must be loaded.
        /// </summary>
        public void Switch(Type mode) {
            if (currentMode != null && currentMode.GetType() == mode) {
                return;
            }

            if (mode == null) {

                foreach (ModeBase m in this.mModes) {
                    // Compares full type names, because LastModeName is saved with mode.ToString()
                    // at the end of this method.
                    if (m.GetType().ToString() == SerializableSettings<UserSettings>.Instance.LastModeName) {
                        mode = m.GetType();
                        break;
                    }

                }

                if (mode == null)
                    mode = mModes[0].GetType();
            }

            // A type that is not loaded yet is added on the spot.
            ModeBase newMode = this.mModes.Find(o => o.GetType() == mode);
            if (newMode == null) {
                newMode = this.Add(mode);
            }

            // Layout stays suspended while the old mode's controls are removed and the new one's
            // are added.
            modeInit.MainForm.SuspendLayout();

            if (currentMode != null) {
                HideMode();
            }

            // Exactly the item whose mode matches the target type gets the check mark.
            foreach (ToolStripMenuItem item in ModeItem.DropDown.Items) {
                item.Checked = item.Tag.GetType() == mode;
            }

            currentMode = newMode;
            currentMode.ControllerList.UpdateContextVisibility();
            ShowMode();

            modeInit.MainForm.ResumeLayout();
            currentMode.ControllerList.SortUserControls();

            SerializableSettings<UserSettings>.Instance.LastModeName = mode.ToString();
            SerializableSettings<UserSettings>.SaveSettings();
        }

        private void ShowMode() {
            currentMode.ShowMode(ModeItem);
        }

        private void HideMode() {
            currentMode.HideMode(ModeItem);
        }

        /// <summary>
        /// Replaces any earlier singleton; the earlier one is not disposed here.
        /// </summary>
        public static void Init(ModeInitParams p) {
            switcher = new ModeSwitcher(p);
        }

        public void Dispose() {
            foreach (ModeBase m in mModes) {
                m.Dispose();
            }
        }
    }
}
