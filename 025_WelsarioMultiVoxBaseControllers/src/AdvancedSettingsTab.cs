/*
 * Shows the advanced viewer settings as a settings page. The constructor copies values from the
 * shared SerializableSettings<ControllersSettings> instance into the check boxes and radio
 * buttons, and CommitChanges writes them back and saves. The full-screen check box turns the group
 * of full-screen options on or off through its CheckedChanged handler. Nothing reaches the
 * settings until CommitChanges is called.
 */
using System;
using System.Windows.Forms;
using Welsario.Windows.Forms;
using Welsario.Framework;

namespace Welsario.MultiVox.BaseControllers
{
    public partial class AdvancedSettingsTab : UserControl, IParamsPageControl
    {
        public AdvancedSettingsTab()
        {
            // InitializeComponent must run first so the controls exist and the CheckedChanged
            // handler is wired. Assigning Checked afterwards raises that handler when the value
            // changes, so groupBox_FSGroup's enabled state follows the loaded setting.
            InitializeComponent();
            checkBox_HideControls.Checked = SerializableSettings<ControllersSettings>.Instance.HideControlsWhenItsNotNeeded;
            checkBox_FullScreenModePanel.Checked = SerializableSettings<ControllersSettings>.Instance.ShowControlPanelInFullScreenMode;
            checkBox_ForceImageNumberSorting.Checked = SerializableSettings<ControllersSettings>.Instance.ForceImageNumberSortingAfterSeriesLoadingComplete;
            checkBox_TopCustomPanelFS.Checked = SerializableSettings<ControllersSettings>.Instance.ShowCustomTopPanelInFullScreen_Top;
            checkBox_BottomCustomPanel.Checked = SerializableSettings<ControllersSettings>.Instance.ShowCustomTopPanelInFullScreen_Bottom;
            // A display type other than MouseHover or FastKey leaves both radio buttons unchecked.
            switch (SerializableSettings<ControllersSettings>.Instance.FullScreenPanelDisplayType)
            {
                case FSPanelDisplayType.MouseHover:
                    radioButton_MouseHoverType.Checked = true;
                    break;
                case FSPanelDisplayType.FastKey:
                    radioButton_F11Key.Checked = true;
                    break;
            }
        }

        #region IParamsPageControl Members

        /// <summary>
        /// If neither radio button is checked, FullScreenPanelDisplayType keeps its previous value.
        /// The check box values are always copied, then Save persists the whole instance.
        /// </summary>
        public void CommitChanges()
        {
            if (radioButton_F11Key.Checked)
            {
                SerializableSettings<ControllersSettings>.Instance.FullScreenPanelDisplayType = FSPanelDisplayType.FastKey;
            }
            else if (radioButton_MouseHoverType.Checked)
            {
                SerializableSettings<ControllersSettings>.Instance.FullScreenPanelDisplayType = FSPanelDisplayType.MouseHover;
            }

            SerializableSettings<ControllersSettings>.Instance.ShowCustomTopPanelInFullScreen_Top = checkBox_TopCustomPanelFS.Checked;
            SerializableSettings<ControllersSettings>.Instance.ShowCustomTopPanelInFullScreen_Bottom = checkBox_BottomCustomPanel.Checked;
            SerializableSettings<ControllersSettings>.Instance.ForceImageNumberSortingAfterSeriesLoadingComplete = checkBox_ForceImageNumberSorting.Checked;
            SerializableSettings<ControllersSettings>.Instance.ShowControlPanelInFullScreenMode = checkBox_FullScreenModePanel.Checked;
            SerializableSettings<ControllersSettings>.Instance.HideControlsWhenItsNotNeeded = checkBox_HideControls.Checked;
            SerializableSettings<ControllersSettings>.Instance.Save();
        }

        public string DisplayName
        {
            get
            {
                return Properties.Resources.String_AdvancedSettings;
            }
        }
        #endregion

        /// <summary>
        /// Only enables or disables the full-screen options group. Their checked values are kept
        /// and are still committed.
        /// </summary>
        private void checkBox_FullScreenModePanel_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_FSGroup.Enabled = this.checkBox_FullScreenModePanel.Checked;
        }
    }
}
