/*
 * Makes this module itself the kernel's IMeasurementLoader. Loading requests are forwarded to
 * MeasurementsStore together with the series and the XML element.
 */
using Ninject.Modules;
using Welsario.MultiVox.Base;
using Welsario.Imaging;
using System.Xml;

namespace Welsario.MultiVox.BaseControllers.XmlMeasurementsLoader
{
    public class Module : NinjectModule, IMeasurementLoader
    {
        #region NinjectModule
        public override void Load()
        {
            // Binds this module object itself, so the instance the kernel loaded also answers
            // IMeasurementLoader requests.
            Kernel.Bind<IMeasurementLoader>().ToConstant(this);
        }
        #endregion

        #region IMeasurementLoader Members

        public void LoadMeasurement(ImageSeries[] series, XmlElement measurementElement)
        {
            Measurements.MeasurementsStore.LoadMeasurements(series,measurementElement);
        }

        #endregion
    }
}
