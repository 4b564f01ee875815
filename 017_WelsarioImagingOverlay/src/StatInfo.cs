/*
 * Optional average and dispersion values attached to a shape and shown as E= and D= lines under
 * its result. Save writes each value that is set as an attribute of a StatInfo element. Load
 * leaves absent values null, so an empty element reads back as an object with both values unset.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;

namespace Welsario.Imaging.Overlay
{
	public class StatInfo
	{
        private Nullable<float> dispersion;
        private Nullable<float> average;

        public Nullable<float> Average
		{
            get { return average; }
            set { average = value; }
		}

        public Nullable<float> Dispersion
		{
            get { return dispersion; }
            set { dispersion = value; }
        }

        public static StatInfo Load(XmlElement element)
        {
            StatInfo statInfo = new StatInfo();
            // The invariant culture matches the one Save uses, so values read back unchanged under
            // any locale.
            if (element.Attributes["Average"] != null)
            {
                statInfo.average =
                    float.Parse(element.Attributes["Average"].Value, CultureInfo.InvariantCulture);
            }
            if (element.Attributes["Dispersion"] != null)
            {
                statInfo.dispersion =
                    float.Parse(element.Attributes["Dispersion"].Value, CultureInfo.InvariantCulture);
            }

            return statInfo;
        }

        public XmlElement Save(XmlDocument document)
        {
            XmlElement element = document.CreateElement("StatInfo");
            if (average != null)
            {
                element.SetAttribute("Average", average.Value.ToString(CultureInfo.InvariantCulture));
            }
            if (dispersion != null)
            {
                element.SetAttribute("Dispersion", dispersion.Value.ToString(CultureInfo.InvariantCulture));
            }

            return element;
        }

        /// <summary>
        /// With both values cleared, ShapeStore still writes an empty StatInfo element while this
        /// object stays attached to a shape.
        /// </summary>
        public void Clear()
        {
            this.average = null;
            this.dispersion = null;
        }
    }
}
