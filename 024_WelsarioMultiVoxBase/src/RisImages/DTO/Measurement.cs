/*
 * Plain record naming a measurement by id and name, with its processor.
 */
using System;
namespace Welsario.MultiVox.Base.RisImages.DTO
{
    public class Measurement
    {
        public Guid oID { get; set; }
        public IMeasurementProcessor MeasurementProcessor { get; set; }
        public string Name { get; set; }
    }
}
