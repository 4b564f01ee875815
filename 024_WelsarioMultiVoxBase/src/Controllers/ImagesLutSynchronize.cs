/*
 * Keeps the LUT parameters of a group of images equal. When any image's LUT raises ParamsChanged,
 * the handler copies that LUT's Params to every other image. Dispose removes the handler from each
 * LUT again.
 */
using System;
using System.Collections.Generic;
using Welsario.Imaging;

namespace Welsario.MultiVox.Base.Controllers
{
    /// <summary>
    /// Синхронизация состояния преобразования Luts двух и более изображений.
    /// </summary>
    public class ImagesLutSynchronize: IDisposable
    {
        /// <summary>
        /// Список синхронизируемых изображений.
        /// </summary>
        private readonly IEnumerable<Image> images;

        /// <summary>
        /// Инициализирует синхронизатор для переданных изображений
        /// </summary>
        public ImagesLutSynchronize(IEnumerable<Image> images)
        {
            // The sequence reference itself is kept and enumerated again on every change and in
            // Dispose, so it must yield the same images each time.
            this.images = images;

            foreach (var image in images)
            {
                image.Lut.ParamsChanged += Lut_ParamsChanged;
            }
        }

        void Lut_ParamsChanged(object sender, EventArgs e)
        {
            var l = (LutF)sender;

            foreach (var image in images)
            {
                if (image.Lut == sender)
                {
                    continue;
                }
                
                // Targets whose parameters already equal the sender's are skipped; if either side
                // is null, the value is assigned anyway.
                if (image.Lut.Params != null && l.Params != null && image.Lut.Params.Equals(l.Params))
                {
                    continue;
                }

                // Unsubscribing around the assignment stops the target's own ParamsChanged from
                // re-entering this handler and copying back across the group.
                image.Lut.ParamsChanged -= Lut_ParamsChanged;
                image.Lut.Params = l.Params;
                image.Lut.ParamsChanged += Lut_ParamsChanged;
            }
        }

        public void Dispose()
        {
            foreach (var image in images)
            {
                image.Lut.ParamsChanged -= Lut_ParamsChanged;
            }
        }
    }
}
