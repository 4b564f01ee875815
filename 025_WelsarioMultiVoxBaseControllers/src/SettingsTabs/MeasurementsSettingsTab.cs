/*
 * Lets the user view and change measurement options. The constructor copies values from the
 * ControllersSettings and UserSettings singletons into the tab's controls, and CommitChanges
 * copies them back and then saves both stores. Edits made in the controls change no setting until
 * CommitChanges runs.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Windows.Collections;
using Welsario.Windows.Forms;

using Welsario.Framework;
using Welsario.MultiVox.Configuration;

namespace Welsario.MultiVox.BaseControllers.SettingsTabs
{
    public partial class MeasurementsSettingsTab : UserControl, IParamsPageControl
    {
        #region Constructors

        public MeasurementsSettingsTab()
        {
            // This call must come first, because it creates the controls assigned below.
            InitializeComponent();
            
            checkBox_CalcAverage.Checked = SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue;
            checkBox_CalcDispersionValue.Checked = SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue;
			// The stored float is cast to decimal. NumericUpDown throws
			// ArgumentOutOfRangeException for a value outside its range, and its maximum is set to
			// 10000 in InitializeComponent, so a stored size of 12000 would fail here.
			numericUpDown_FixedCircleSize.Value = (decimal)SerializableSettings<ControllersSettings>.Instance.FixedCircleCropSize;
			checkBox_UnbindMeasurementResult.Checked = SerializableSettings<ControllersSettings>.Instance.UnbindMeasurementResultByDefault;
          
            // The font is rebuilt from three separately stored parts: family name, size and style.
            // CommitChanges writes these three parts back from the chosen font.
            selectFontBox_MeasurementsResult.Font =
                new Font
                (
                  SerializableSettings<UserSettings>.Instance.MeasurementsResultsFont_Family,
                  SerializableSettings<UserSettings>.Instance.MeasurementsResultsFont_Size,
                  SerializableSettings<UserSettings>.Instance.MeasurementsResultsFont_Style
                );
        }

        #endregion

        #region Properties

        public string DisplayName
        {
            // The tab caption comes from a localized resource string.
            get { return Properties.Resources.String_Measurements; }
        }

        #endregion
        #region Methods
        #region Public

        public void CommitChanges()
        {
            SerializableSettings<UserSettings>.Instance.MeasurementsResultsFont_Family = selectFontBox_MeasurementsResult.Font.FontFamily.Name;
            SerializableSettings<UserSettings>.Instance.MeasurementsResultsFont_Style = selectFontBox_MeasurementsResult.Font.Style;
            SerializableSettings<UserSettings>.Instance.MeasurementsResultsFont_Size = selectFontBox_MeasurementsResult.Font.Size;

			SerializableSettings<ControllersSettings>.Instance.UnbindMeasurementResultByDefault = checkBox_UnbindMeasurementResult.Checked;
			// Converts the decimal back to float, reversing the cast made in the constructor.
			SerializableSettings<ControllersSettings>.Instance.FixedCircleCropSize = (float)numericUpDown_FixedCircleSize.Value;

            SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue = checkBox_CalcAverage.Checked;
            SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue = checkBox_CalcDispersionValue.Checked;

            // Both stores are saved only after every assignment. If the first Save throws, the
            // second store is not saved.
            SerializableSettings<ControllersSettings>.Instance.Save();             
            SerializableSettings<UserSettings>.Instance.Save();
        }

        #endregion
        #region Protected

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #endregion
    }
}
