/*
 * Writes and reads the attributes that every storable shape shares, so each shape's own Save and
 * Load only add their specific children. GetShapeHeader names the element after the shape's full
 * type name. It records the assembly name, Guid, colour, completion flag, watermark flag, a
 * ShowResult flag and any statistics. LoadShapeHeader restores these values, treating ShowResult
 * and DrawWatermark as optional.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Globalization;

using Welsario.Framework;

namespace Welsario.Imaging.Overlay
{
	public static class ShapeStore
	{
        public static XmlElement GetShapeHeader(XmlDocument document, Shape shape)
        {
			// The shape must implement IStorable and IGuidObject; the casts in this method depend
			// on it.
			var storable = shape as IStorable;

            // Create an XmlElement.
            var element = document.CreateElement(storable.GetType().FullName);

            element.SetAttribute("AssemblyName", storable.GetType().Assembly.GetName().Name);

		    element.SetAttribute("Guid", ((IGuidObject)storable).Guid.ToString());

            // The colour is written as eight hex digits of its ARGB value, so opaque red is
            // FFFF0000.
            element.SetAttribute("Color", shape.Color.ToArgb().ToString("X8"));
            element.SetAttribute("Complete", shape.Complete.ToString(CultureInfo.InvariantCulture));
            element.SetAttribute("DrawWatermark", shape.DrawWatermark.ToString(CultureInfo.InvariantCulture));
            // ShowResult is written only when it is false; on load, an absent attribute keeps the
            // shape's current value.
            if (!shape.ShowResult)
            {
                element.SetAttribute("ShowResult", bool.FalseString);
            }
            if (shape.StatInfo != null)
            {
                element.AppendChild(shape.StatInfo.Save(document));
            }

            return element;
        }

        public static void LoadShapeHeader(XmlElement element, Shape shape)
        {
            IStorable storable = (IStorable)shape;

            ((IGuidObject)storable).Guid = new Guid(element.GetAttribute("Guid"));

            // AllowHexSpecifier parses the eight digits back into a signed int, so FFFF0000 wraps
            // to a negative value that FromArgb reads as opaque red.
            shape.Color = Color.FromArgb(int.Parse(element.GetAttribute("Color"), System.Globalization.NumberStyles.AllowHexSpecifier));
            shape.Complete = bool.Parse(element.GetAttribute("Complete"));

            var statElement = (XmlElement)element.SelectSingleNode(@"./StatInfo");
            if (statElement != null)
            {
                shape.StatInfo = StatInfo.Load(statElement);
            }
            if (element.GetAttribute("ShowResult") != string.Empty)
            {
                shape.ShowResult = bool.Parse(element.GetAttribute("ShowResult"));
            }
            if (element.GetAttribute("DrawWatermark") != string.Empty)
            {
                shape.DrawWatermark = bool.Parse(element.GetAttribute("DrawWatermark"));
            }
        }
	}
}
