/*
 * Writes a point as an element with X and Y attributes and reads it back, always using the
 * invariant culture so a file reads the same whatever the locale's decimal separator.
 */
using System.Xml;
using System.Drawing;
using System.Globalization;

namespace Welsario.Imaging.Overlay
{
	public static class PointFStore
	{
		public static XmlElement Save(PointF point, XmlDocument doc, string name)
		{
			// Create an XmlElement.
			var element = doc.CreateElement(name);

			// Set the element's attributes.
			element.SetAttribute("X", point.X.ToString(CultureInfo.InvariantCulture));
			element.SetAttribute("Y", point.Y.ToString(CultureInfo.InvariantCulture));

			return element;
		}

		public static PointF Load(XmlNode el)
		{
			// The node must be an element, or the cast throws InvalidCastException.
			var element = (XmlElement)el;

			var point = new PointF();
			// A missing or non-numeric attribute makes float.Parse throw.
			point.X = float.Parse(element.GetAttribute("X"), CultureInfo.InvariantCulture);
			point.Y = float.Parse(element.GetAttribute("Y"), CultureInfo.InvariantCulture);

			return point;
		}
	}
}
