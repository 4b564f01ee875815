/*
 * Optional drawing settings for measurements, where null means the setting is not specified. Each
 * Set method returns a modified copy of the struct and leaves the original unchanged. And overlays
 * another set: every value that set specifies wins, and the rest keep this instance's values.
 * DrawPoints and SelectablePoints are not merged and always come from this instance.
 */
using System.Drawing;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base {
	public partial struct CustomDrawParameters {
		public Color? BorderColor;
		public Color? InternalColor;
		public float? DrawBorderBlur;
		public float? DrawInternalBlur;
		public int? DrawForm;
		public bool? DrawPoints;
		public bool? SelectablePoints;

		public CustomDrawParameters SetBorderColor(Color color) {
			CustomDrawParameters param = this;
			param.BorderColor = color;
			return param;
		}

		public CustomDrawParameters SetInternalColor(Color color) {
			CustomDrawParameters param = this;
			param.InternalColor = color;
			return param;
		}

		public CustomDrawParameters SetBorderBlur(float val) {
			CustomDrawParameters param = this;
			param.DrawBorderBlur = val;
			return param;
		}

		public CustomDrawParameters SetInternalBlur(float val) {
			CustomDrawParameters param = this;
			param.DrawInternalBlur = val;
			return param;
		}

		public CustomDrawParameters SetDrawForm(int val) {
			CustomDrawParameters param = this;
			param.DrawForm = val;
			return param;
		}

		/// <summary>
		/// For example, an instance with a red BorderColor and DrawForm 2, combined with a set
		/// holding only DrawForm 5, yields a red border and DrawForm 5.
		/// </summary>
		public CustomDrawParameters And(CustomDrawParameters cust) {
			CustomDrawParameters param = this;
			param.BorderColor = cust.BorderColor ?? BorderColor;
			param.InternalColor = cust.InternalColor ?? InternalColor;
			param.DrawBorderBlur = cust.DrawBorderBlur ?? DrawBorderBlur;
			param.DrawInternalBlur = cust.DrawInternalBlur ?? DrawInternalBlur;
			param.DrawForm = cust.DrawForm ?? DrawForm;
			return param;
		}
	}
}
