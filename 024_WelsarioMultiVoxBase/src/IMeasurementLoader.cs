/*
 * Applies a measurement described by an XmlElement to the given series.
 */
using Welsario.Imaging;
using System.Xml;

namespace Welsario.MultiVox.Base
{
	public interface IMeasurementLoader
	{
		void LoadMeasurement(ImageSeries[] series, XmlElement measurement);
	}
}
