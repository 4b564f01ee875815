/*
 * Converts hue, saturation and lightness to an RGB Color using the CSS3 hue-to-RGB steps.
 */
using System;
using System.Drawing;

namespace Welsario.MultiVox.Base.Colors
{
	using Math = System.Math;
	public static class HSLColor
	{
		/* from http://www.w3.org/TR/css3-color/#hsl-color */
		public static Color FromHSL(float Hue, float Saturation, float Lightness)
		{
			// Hue is divided by 3 and wrapped to [0,1), so one turn spans 0 to 3; with S = 1 and L
			// = 0.5, hue 1.5 gives 0.5, which is cyan.
			float H = (Hue / 3);
			H -= (float)Math.Floor(H);

			float S = Math.Min(Math.Max(Saturation, 0), 1);
			float L = Math.Min(Math.Max(Lightness, 0), 1);

			// temp2 and temp1 are the highest and lowest channel levels; S = 1 and L = 0.5 give 1
			// and 0.
			float temp2 = (L < 0.5) ? L * (1.0f + S) : L + S - (L * S);
			float temp1 = 2.0f * L - temp2;

			float TempR = (H + 0.33333333f) % 1;
			float TempG = (H) % 1;
			float TempB = (H - 0.33333333f) % 1;

			// Only TempB can fall below zero, since C# % keeps the sign of its operand.
			if (TempR < 0) TempR++;
			if (TempG < 0) TempG++;
			if (TempB < 0) TempB++;

			float R = (TempR < 1 / 6.0f) ? temp1 + (temp2 - temp1) * 6.0f * TempR : (TempR < 1 / 2.0f) ? temp2 : (TempR < 2 / 3.0f) ? temp1 + (temp2 - temp1) * ((2 / 3.0f) - TempR) * 6.0f : temp1;
			float G = (TempG < 1 / 6.0f) ? temp1 + (temp2 - temp1) * 6.0f * TempG : (TempG < 1 / 2.0f) ? temp2 : (TempG < 2 / 3.0f) ? temp1 + (temp2 - temp1) * ((2 / 3.0f) - TempG) * 6.0f : temp1;
			float B = (TempB < 1 / 6.0f) ? temp1 + (temp2 - temp1) * 6.0f * TempB : (TempB < 1 / 2.0f) ? temp2 : (TempB < 2 / 3.0f) ? temp1 + (temp2 - temp1) * ((2 / 3.0f) - TempB) * 6.0f : temp1;

			// Channels are truncated, not rounded: 1.0 gives 255 and 0.999 gives 254.
			return Color.FromArgb((int)(R * 255), (int)(G * 255), (int)(B * 255));
		}
	}
}
