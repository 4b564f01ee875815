/*
 * Loads display and viewer preferences from five settings singletons into the designer-built
 * controls, and writes them back when CommitChanges is called. The constructor reads each stored
 * value into its control, converting units where they differ: zoom step and loupe zoom are stored
 * as factors but shown as percentages, and the loupe size is matched through the static sizes map
 * from combo text to a Size. CommitChanges applies the reverse conversions and then saves every
 * store.
 */
using Welsario.Framework;
using Welsario.MultiVox.Configuration;
using Welsario.Windows.Forms;
using Welsario.Windows.Controls;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welsario.MultiVox.Utils;
using Welsario.MultiVox.BaseControllers.Properties;

namespace Welsario.MultiVox.BaseControllers
{
    public partial class DisplaySettingsTab : UserControl, IParamsPageControl
    {
        public DisplaySettingsTab()
        {
            // This must run first: it creates the controls and sets their ranges, and the
            // assignments below depend on both.
            InitializeComponent();
            selectFontBox_OverlayFont.Font = LocalSettings.Instance.OverlayFont;
            selectFontBox_OverlayFont.Color = LocalSettings.Instance.OverlayColor;

            // NumericUpDown.Value throws if the stored value falls outside the 2–20 range set in
            // the designer; this value is not clamped.
            numericUpDown_RulerTickLength.Value = ControllersSettings.Instance.RulerTickLength;
            selectColorButton_RulerColor.BackColor = ControllersSettings.Instance.RulerColor;

            selectFontBox_ThumbnailsFont.Color = MultiVox.SeriesBrowserControl.LocalSettings.Instance.ThumbnailsFontColor;
            selectFontBox_ThumbnailsFont.Font = MultiVox.SeriesBrowserControl.LocalSettings.Instance.ThumbnailsFont;


            selectColorButton_ActiveBorderColor.BackColor = LocalSettings.Instance.ActiveBorderColor;
            numericUpDown_BorderWidth.Value = ControllersSettings.Instance.BorderWidth;
            numericUpDown_ThumbnailSize.Value = LocalSettings.Instance.PreviewImageSize;

            // The stored zoom step is a multiplier, so 1.1 becomes (1.1 - 1) * 100 = 10 percent.
            decimal zoomStep = (decimal)((ControllersSettings.Instance.ZoomStep - 1) * 100);

            // Clamps the percentage to the control's range. The minimum is 2, and the maximum is
            // the NumericUpDown default of 100, so a stored 1.01 (1 percent) is shown as 2.
            numericUpDown_ZoomStep.Value = zoomStep < numericUpDown_ZoomStep.Minimum
                ? numericUpDown_ZoomStep.Minimum
                : zoomStep > numericUpDown_ZoomStep.Maximum ? numericUpDown_ZoomStep.Maximum : zoomStep;

            backgroundUnderOverlay.Checked = ControllersSettings.Instance.BackgroundUnderOverlay;
            // A ScrollBar also throws when Value is outside its range, which is 0 to 400 here.
            hScrollBar_LUTMouseSensivity.Value = LutControllerSettings.Instance.MouseSensivity;

            // The loupe zoom factor is shown as a percentage, so 2.5 becomes 250. This value is
            // not clamped to the 10–1000 range.
            numericUpDown_LoupeZoom.Value = (decimal)(ControllersSettings.Instance.LoupeZoom * 100);
            checkBox_AutoLoadSeries.Checked = ControllersSettings.Instance.LoadDBSeriesOnStart;

            // The combo items are resource strings, so an item can be selected only if its text is
            // also a key in sizes. If nothing matches, no item is selected and CommitChanges
            // leaves LoupeWindowSize unchanged.
            foreach (string item in comboBox_LoupeSizeCombo.Items)
            {
                if (sizes.ContainsKey(item) && sizes[item] == ControllersSettings.Instance.LoupeWindowSize)
                {
                    comboBox_LoupeSizeCombo.SelectedItem = item;
                }
            }

            // Any other style value leaves every radio button unchecked.
            switch (UISettings.Instance.PatientExamTabStyle)
            {
                case UISettings.PatientExamTabStyleEnum.PatientExamStyle:
                    radioButton_PatientExamStyle.Checked = true;
                    break;
                case UISettings.PatientExamTabStyleEnum.PatientModalityStyle:
                    radioButton_PatientModalityStyle.Checked = true;
                    break;
                case UISettings.PatientExamTabStyleEnum.Modality:
                    radioButton_Modality.Checked = true;
                    break;
                case UISettings.PatientExamTabStyleEnum.Patient:
                    radioButton_PatientStyle.Checked = true;
                    break;
            }

        }

        public void CommitChanges()
        {
            LocalSettings.Instance.OverlayFont = selectFontBox_OverlayFont.Font;
            LocalSettings.Instance.OverlayColor = selectFontBox_OverlayFont.Color;

            ControllersSettings.Instance.RulerTickLength = (int)numericUpDown_RulerTickLength.Value;
            ControllersSettings.Instance.RulerColor = selectColorButton_RulerColor.BackColor;

            LocalSettings.Instance.ActiveBorderColor = selectColorButton_ActiveBorderColor.BackColor;
            ControllersSettings.Instance.BorderWidth = (int)numericUpDown_BorderWidth.Value;
            LocalSettings.Instance.PreviewImageSize = (int)numericUpDown_ThumbnailSize.Value;

            // Inverse of the constructor's conversion: 10 becomes 10 / 100 + 1 = 1.1.
            ControllersSettings.Instance.ZoomStep = (float)(numericUpDown_ZoomStep.Value / 100 + 1);
            ControllersSettings.Instance.BackgroundUnderOverlay = backgroundUnderOverlay.Checked;


            MultiVox.SeriesBrowserControl.LocalSettings.Instance.ThumbnailsFont = selectFontBox_ThumbnailsFont.Font;
            MultiVox.SeriesBrowserControl.LocalSettings.Instance.ThumbnailsFontColor = selectFontBox_ThumbnailsFont.Color;

            LutControllerSettings.Instance.MouseSensivity = hScrollBar_LUTMouseSensivity.Value;

            // 250 becomes 2.5.
            ControllersSettings.Instance.LoupeZoom = (float)(numericUpDown_LoupeZoom.Value / 100);
            ControllersSettings.Instance.LoadDBSeriesOnStart = checkBox_AutoLoadSeries.Checked;


            // The combo box is a drop-down list, so SelectedItem is null until an item has been
            // chosen or matched.
            string selectedSize = (string)comboBox_LoupeSizeCombo.SelectedItem;
            if (selectedSize != null && sizes.ContainsKey(selectedSize))
            {
                ControllersSettings.Instance.LoupeWindowSize = sizes[selectedSize];
            }

            // The buttons share groupBox6, so at most one of these branches applies; if none is
            // checked, the stored style is kept.
            if (radioButton_PatientStyle.Checked)
                UISettings.Instance.PatientExamTabStyle = UISettings.PatientExamTabStyleEnum.Patient;
            if (radioButton_PatientExamStyle.Checked)
                UISettings.Instance.PatientExamTabStyle = UISettings.PatientExamTabStyleEnum.PatientExamStyle;
            if (radioButton_Modality.Checked) 
                UISettings.Instance.PatientExamTabStyle = UISettings.PatientExamTabStyleEnum.Modality;
            if (radioButton_PatientModalityStyle.Checked)
                UISettings.Instance.PatientExamTabStyle = UISettings.PatientExamTabStyleEnum.PatientModalityStyle;
            
            // Every store is saved, including those whose values did not change.
            LocalSettings.Instance.Save();
            ControllersSettings.Instance.Save();
            MultiVox.SeriesBrowserControl.LocalSettings.Instance.Save();
            LutControllerSettings.Instance.Save();
            UISettings.Instance.Save();
        }

        #region IParamsPageControl Members

        public string DisplayName
        {
            // The page title comes from the localized resources.
            get { return Resources.String_General_View; }
        }

        #endregion

        /// <summary>
        /// Maps loupe combo text to a window size. The keys must equal the resource strings of the
        /// combo items exactly, or those items can never be loaded or saved.
        /// </summary>
        private static readonly Dictionary<string, Size> sizes = new Dictionary<string, Size>
        {
            {"150x150",new Size(150,150)},
            {"200x200",new Size(200,200)},
            {"250x250",new Size(250,250)},
            {"300x300",new Size(300,300)},
            {"350x350",new Size(350,350)},
            {"400x400",new Size(400,400)},
            {"450x450",new Size(450,450)},
        };
    }
}
