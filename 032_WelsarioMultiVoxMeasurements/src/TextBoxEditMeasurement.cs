/*
 * Builds the context menu for editing a text overlay: edit text (not offered for
 * ResultTextBoxShape), choose a font, fix the font size in metric units, and save the font as the
 * default. Each handler acts on Shape or on every TextBox in Shapes, then repaints or finishes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Imaging.Overlay;
using Welsario.MultiVox.Measurements.Properties;
using Welsario.Windows.Forms;
using Welsario.Imaging.Windows;
using TextBox = Welsario.Imaging.Overlay.TextBox;

namespace Welsario.MultiVox.Measurements
{
    public class TextBoxEditMeasurement : ShapeEditMeasurement
    {
        /// <summary>
        /// Kept so that MetricFontSet can toggle its check mark.
        /// </summary>
        private ToolStripMenuItem fixItem;
        
        protected override ToolStripMenuItem[] GetShapeMenuItems()
        {
            // Items are added to a temporary parent's dropdown and then copied out as a flat
            // array, without the parent.
            var ret = new ToolStripMenuItem[] { new ToolStripMenuItem() };
            if (!(Shape is ResultTextBoxShape))
            {
                ret[0].DropDown.Items.Add(Resources.String_Edit, null, EditText);
            }
            ret[0].DropDown.Items.Add(Resources.String_Font, null, FontSet);
            this.fixItem = (ToolStripMenuItem)ret[0].DropDown.Items.Add(Resources.String_FixFontSize, null, MetricFontSet);
            fixItem.Checked = ((TextBox)Shape).MetricFontSize != null;
            ret[0].DropDown.Items.Add(Resources.String_MakeDefault, null, SetFontByDefault);

            var list = new ToolStripMenuItem[ret[0].DropDown.Items.Count];
            ret[0].DropDown.Items.CopyTo(list, 0);
            return list;
        }

        private void SetFontByDefault(object sender, EventArgs args)
        {
            if(QuestionBox.Show(Properties.Resources.String_MakeFontDefaultContinue)!=DialogResult.Yes)
                return;

            // New text boxes read this setting in TextBoxMeasurement.Start.
            Settings.Default.TextBoxFont = ((TextBox)Shape).Font;
        }

        void EditText(object sender, EventArgs args)
        {
            ((TextBox)Shape).EditText((Control)Window, Window.TransformMetricClient);
        }

        /// <summary>
        /// Toggles the fixed size. An existing fixed size is cleared; otherwise Font.Size is
        /// multiplied by the Scalar of the vector (1, 0) after it passes through the inverse of
        /// TransformMetricClient. For example, a factor of 0.2 turns 10 into 2.
        /// </summary>
        void MetricFontSet(object sender, EventArgs args)
        {
            Welsario.Imaging.Matrix2D m = Window.TransformMetricClient;
            m.Invert();
            Vector v = new Vector(1, 0);
            v.Transform(m);
            foreach (var shape in Shapes)
            {
                if (shape is TextBox)
                {
                    TextBox tb = (TextBox)shape;
                    if (tb.MetricFontSize != null)
                    {
                        tb.MetricFontSize = null;
                        fixItem.Checked = false;
                    }
                    else
                    {
                        tb.MetricFontSize = tb.Font.Size * v.Scalar;
                        fixItem.Checked = true;
                    }
                }
            }
            // Finish runs after either branch of the toggle.
            Finish();
        }

        /// <summary>
        /// Cancelling the dialog changes nothing. Choosing a font clears any fixed metric size, so
        /// the new font's size is used as is.
        /// </summary>
        void FontSet(object sender, EventArgs args)
        {
            FontDialog f= new FontDialog();
            f.Font = ((TextBox)Shape).Font;
            if (f.ShowDialog(Window) != DialogResult.OK)
                return;
            foreach (var shape in Shapes)
            {
                if (shape is TextBox)
                {
                    ((TextBox)shape).MetricFontSize = null;
                    ((TextBox)shape).Font = f.Font;
                }
            }
            Window.UpdateWindowOverlays();
        }
    }
    
}
