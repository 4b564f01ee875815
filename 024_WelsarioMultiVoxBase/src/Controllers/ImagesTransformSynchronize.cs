/*
 * Copies a changed image transform to all images of a group. TransformChanged events from every
 * image are merged into one stream, and events raised while applySuspended is set are dropped.
 * After 100 ms without new events, only the last transform is applied on the dispatcher thread.
 * ApplyTransform sets the flag around its own assignments so they are not taken as new changes,
 * and Dispose ends the subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.Imaging;
using System.Reactive.Linq;

namespace Welsario.MultiVox.Base.Controllers
{
    public class ImagesTransformSynchronize: IDisposable
    {
        private readonly Image[] images;

        /// <summary>
        /// Приостановка инициацизации отображения. Для предотвращения цикла.
        /// </summary>
        private bool applySuspended;

        /// <summary>
        /// Контейнер данных для освобождения ресурсов.
        /// </summary>
        private readonly DisposablesCollection disposables = new DisposablesCollection();

        public ImagesTransformSynchronize(IEnumerable<Image> images)
        {
            this.images = images.ToArray();

            // Throttle collapses bursts: drag steps every 20 ms produce a single ApplyTransform
            // call with the final matrix, 100 ms after the last step.
            var disp = images.Select(
                w => Observable.FromEventPattern(h => w.TransformChanged += h, h => w.TransformChanged -= h))
                .Merge()
                .Where(w => !applySuspended)
                .Select(w => ((Image)w.Sender).Transform)
                .Throttle(TimeSpan.FromMilliseconds(100))
                .ObserveOnDispatcher()
                .Subscribe(ApplyTransform);

            disposables.Add(disp);
        }

        private void ApplyTransform(Matrix2D transform)
        {
            applySuspended = true;

            foreach (var image in images)
            {
                image.Transform = transform;
            }

            applySuspended = false;
        }

        /// <summary>
        /// Освобождает выделенные для отображения ресурсы.
        /// </summary>
        public void Dispose()
        {
            disposables.Dispose();
        }
    }
}
