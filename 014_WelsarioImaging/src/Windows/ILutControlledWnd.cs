using System;
using Welsario.Imaging.Base;
using Welsario.Imaging;
namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Interface of LUT controlled window container
    /// </summary>
    public interface ILutControlledWnd : IImageSeriesContainer, IActiveBorderContainer, IUpdateOverlaysContainer
    {
        /// <summary>
        /// Returns LUT object at container
        /// </summary>
        LutF LUT { get;  }
        /// <summary>
        /// Updates cached table lut
        /// </summary>
        void UpdateTablLut();
        /// <summary>
        /// LUT object changed event
        /// </summary>
        event EventHandler LutObjectChanged;
    }
}
