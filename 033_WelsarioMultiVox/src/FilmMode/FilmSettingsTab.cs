/*
 * Settings page that edits two film-maker user flags and the film shape width kept in the printer
 * settings. The constructor lays out the controls and then loads the stored values through
 * RollbackChanges. CommitChanges writes the controls back to both settings singletons and saves
 * each one, and RollbackChanges can be called again to drop unsaved edits.
 */
namespace Welsario.MultiVox.FilmMode
{
    using System.Windows.Forms;
    using Welsario.Framework;
    using Welsario.MultiVox.FilmMaker;
    using Welsario.MultiVox.Mode2D.Film;
    using Welsario.Windows.Forms;

    /// <summary>
    /// Settings page of the film maker mode: auto display of new films, shared film documents and
    /// the pen width of shapes drawn on film. Edits reach the settings only on commit.
    /// </summary>
    public class FilmSettingsTab : UserControl, IRollbackableParamsPageControl
    {
        private readonly CheckBox checkBox_UseAutoDisplay = new CheckBox { Text = "Auto display", AutoSize = true };
        private readonly CheckBox checkBox_ShowShared = new CheckBox { Text = "Show shared films", AutoSize = true };
        /// <summary>
        /// The allowed width runs from 1 to 20 in steps of 0.5, shown with one decimal;
        /// RollbackChanges clamps the stored width into this range.
        /// </summary>
        private readonly NumericUpDown numericUpDown_ShapeWidth = new NumericUpDown { Minimum = 1, Maximum = 20, DecimalPlaces = 1, Increment = 0.5m };

        public FilmSettingsTab()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            panel.Controls.AddRange(new Control[]
            {
                checkBox_UseAutoDisplay, checkBox_ShowShared,
                new Label { Text = "Shape width on film", AutoSize = true }, numericUpDown_ShapeWidth
            });
            Controls.Add(panel);
            // Loading the stored values here makes the page open with them rather than with the
            // controls' defaults.
            RollbackChanges();
        }

        public string DisplayName
        {
            get { return Mode2D.Properties.Resources.String_FilmMode; }
        }

        public void CommitChanges()
        {
            var user = SerializableSettings<FilmMakerUserSettings>.Instance;
            user.UseAutoDisplay = checkBox_UseAutoDisplay.Checked;
            user.ShowShared = checkBox_ShowShared.Checked;
            user.Save();
            // The decimal always lies in [1, 20] here, so the cast to float cannot overflow.
            SerializableSettings<DICOMPrinterSettings>.Instance.FilmShapeWidth = (float)numericUpDown_ShapeWidth.Value;
            SerializableSettings<DICOMPrinterSettings>.Instance.Save();
        }

        public void RollbackChanges()
        {
            checkBox_UseAutoDisplay.Checked = SerializableSettings<FilmMakerUserSettings>.Instance.UseAutoDisplay;
            checkBox_ShowShared.Checked = SerializableSettings<FilmMakerUserSettings>.Instance.ShowShared;
            decimal width = (decimal)SerializableSettings<DICOMPrinterSettings>.Instance.FilmShapeWidth;
            // Assigning a NumericUpDown value outside Minimum..Maximum throws, so the stored width
            // is clamped first: 0.5 shows as 1 and 30 shows as 20. A later commit then saves the
            // clamped value.
            numericUpDown_ShapeWidth.Value = System.Math.Max(numericUpDown_ShapeWidth.Minimum, System.Math.Min(numericUpDown_ShapeWidth.Maximum, width));
        }
    }
}
