/*
 * A modal name dialog that saves the measurements of one series to the database through
 * RisInstance.Ris. The constructor reads the measurement header and encodes the thumbnail up
 * front, and the combo box offers the names of the measurements passed in. OK builds a Measurement
 * that reuses the Guid of a stored one with the same name, so saving under that name overwrites
 * it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Info;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Saves the measurements of a series to the database under a name. Choosing the name of a
    /// measurement already stored for the image replaces it; the given picture becomes the
    /// stored thumbnail.
    /// </summary>
    public class SaveMeasurementsToDB : Form
    {
        private readonly Measurement[] stored;
        private readonly ImageSeries series;
        private readonly System.Xml.XmlDocument header;
        private readonly byte[] thumbnail;
        private readonly ComboBox comboBox_Name = new ComboBox { Location = new Point(12, 30), Width = 300, DropDownStyle = ComboBoxStyle.DropDown };
        private readonly Button button_OK = new Button { Text = "OK", Location = new Point(156, 64), Enabled = false };
        private readonly Button button_Cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(237, 64) };

        public SaveMeasurementsToDB(Measurement[] stored, ImageSeries series, ImageBuffer picture)
        {
            // A null array counts as none stored, so the name lookup and the drop-down list work
            // on an empty array.
            this.stored = stored ?? new Measurement[0];
            this.series = series;
            // Read here, so a series without measurements fails before the dialog is shown.
            header = MultiVox.Measurements.MeasurementsStore.StoreMeasurements(series);
            // Encoded to JPEG once, here rather than on OK. A null picture leaves Thumbnail null
            // in the saved measurement.
            thumbnail = picture != null ? ToJpeg(picture) : null;

            Text = Properties.Resources.String_Measurements;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(324, 98);

            comboBox_Name.Items.AddRange(this.stored.Select(w => (object)w.Name).ToArray());
            // The trimmed test means only spaces keep OK disabled, which matches the trimmed name
            // used on OK.
            comboBox_Name.TextChanged += (s, e) => button_OK.Enabled = comboBox_Name.Text.Trim().Length > 0;
            // OK has no DialogResult of its own. The handler sets it after SaveMeasurement
            // returns, so the dialog closes only once the save has gone through.
            button_OK.Click += button_OK_Click;
            Controls.AddRange(new Control[] { new Label { Text = Properties.Resources.String_Name, Location = new Point(12, 10), AutoSize = true }, comboBox_Name, button_OK, button_Cancel });
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            var name = comboBox_Name.Text.Trim();
            // The match is exact and case-sensitive on the trimmed name, so "ct" and "CT" are
            // different measurements. When several stored entries share the name, the first one's
            // Guid is reused.
            var same = stored.FirstOrDefault(w => w.Name == name);
            // The new record lists only this series' Guid as its image and carries the header read
            // in the constructor.
            var measurement = new Measurement
            {
                Guid = same != null ? same.Guid : Guid.NewGuid(),
                Name = name,
                Header = header,
                Images = new[] { series.Guid },
                Thumbnail = thumbnail
            };
            RisInstance.Ris.SaveMeasurement(measurement);
            DialogResult = DialogResult.OK;
        }

        private static byte[] ToJpeg(ImageBuffer picture)
        {
            // The buffer is wrapped in an Image to get a Bitmap. Both the bitmap and the stream
            // are disposed after the bytes are copied out.
            using (var bitmap = new Welsario.Imaging.Image(picture).ToBitmap())
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }
    }
}
