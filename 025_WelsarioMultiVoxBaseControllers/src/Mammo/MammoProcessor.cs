/*
 * Computes segmentation masks for the window's current frame on a background task and hands them
 * to a mask presenter, which draws them during the window's overlay painting. UpdateMasks frees
 * the previous buffers and runs CalcMask on a task. A continuation on the calling synchronization
 * context stores the result, refreshes the presenter and repaints. Calls made while a calculation
 * is pending are ignored. UpdateView passes the stored buffers to the presenter again, and Dispose
 * releases the presenter, frees the buffers (after any pending task ends) and unhooks painting.
 */
using System;
using System.Collections.Generic;
using Welsario.Imaging;
using System.Windows.Forms;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Mammo.Base;
using Welsario.MultiVox.BaseControllers.Mammo.HealperControls;
using Welsario.EntLib.Logging;
using System.Threading.Tasks;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers.Mammo
{
    public class MammoProcessor : IMammoProcessor, IDisposable
    {
        private readonly ImageWnd window;
        private readonly ISegmMethod method;
        private readonly IMaskPresenter maskPresenter;
        /// <summary>
        /// Non-null while a calculation and its continuation are pending; it serves as the busy
        /// flag for UpdateMasks.
        /// </summary>
        private Task updateMasksTask;
        /// <summary>
        /// Owned by this class and disposed by FreeResources; it is null from a new calculation's
        /// start until its result arrives, and the presenter returns at once when given null.
        /// </summary>
        private Dictionary<PlaneType, ImageBuffer> currentBuffers = new Dictionary<PlaneType, ImageBuffer>();

        public MammoProcessor(ImageWnd window, ISegmMethod method, IMaskPresenter maskPresenter)
        {
            this.window = window;
            this.method = method;
            this.maskPresenter = maskPresenter;
            window.PaintGraphicsOverlays += window_PaintGraphicsOverlays;
        }

        void window_PaintGraphicsOverlays(object sender, PaintEventArgs e)
        {
            if (window.Frame != null)
            {
                maskPresenter.PresentMask(window, e.Graphics);
            }
        }

        public void UpdateMasks()
        {
            Image frame = window.Frame;
            // A missing frame or a pending calculation makes the call do nothing.
            if (frame != null && updateMasksTask == null)
            {
                FreeResources();

                // The continuation uses TaskScheduler.FromCurrentSynchronizationContext, so this
                // method must be called on a thread with a synchronization context, such as the UI
                // thread.
                updateMasksTask = Task.Factory.StartNew(() =>
                {
                    using (new ScopeStopwatchToVerbose("Создание маски"))
                    {
                        using (var bufScope = DirectImageBufferProxy.GetBufferScope(frame.Data))
                        {
                            return method.CalcMask(bufScope.Buffer, frame.Scale);
                        }
                    }
                }).ContinueWith((task) =>
                {
                    // On failure the exception is logged, the buffers stay null, and the presenter
                    // keeps its previous bitmaps.
                    if (task.Exception == null)
                        maskPresenter.UpdateState(currentBuffers = task.Result);
                    else
                        EntLib.Logging.Log.WriteCritical(task.Exception);
                    // Cleared in both branches so a later UpdateMasks call can start a new
                    // calculation.
                    updateMasksTask = null;
                    window.UpdateOverlays(true);
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
        }

        private void FreeResources()
        {
            if (currentBuffers != null)
            {
                foreach (var buf in currentBuffers.Values)
                    buf.Dispose();
                currentBuffers.Clear();
                currentBuffers = null;
            }
        }

        /// <summary>
        /// Refreshes drawing from the stored buffers without recalculating.
        /// </summary>
        public void UpdateView()
        {
            maskPresenter.UpdateState(currentBuffers);
            window.UpdateOverlays(true);
        }

        public void Dispose()
        {
            if (maskPresenter is IDisposable)
                ((IDisposable)maskPresenter).Dispose();
            if (updateMasksTask != null)
            {
                // The pending task is the UI continuation, so this runs after it has stored its
                // result, and those buffers are freed as well.
                updateMasksTask.ContinueWith((t) =>
                {
                    FreeResources();
                });
            }
            else
                FreeResources();

            // Unhooking painting and repainting once removes the mask overlay from the window.
            window.PaintGraphicsOverlays -= window_PaintGraphicsOverlays;
            window.UpdateOverlays(true);
        }
    }
}
