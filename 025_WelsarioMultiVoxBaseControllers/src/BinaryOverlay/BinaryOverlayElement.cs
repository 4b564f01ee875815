/*
 * Draws the visible binary overlays of a window's current frame into the window's overlay buffer.
 * Handlers on the window's FrameChanged, the frame's BinaryOverlaysChanged and each overlay's
 * VisibleChanged mark the cached overlay mask stale. On each draw call the visible mask bits are
 * ORed into an image-sized buffer. That buffer is mapped to window size through the inverse
 * client-image transform and ORed onto the output in white. Both buffers and the last frame and
 * transform are cached, so recomputation happens only when the mask, window size, frame or
 * transform changes.
 */
using System;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.Framework;
using System.Drawing;
using Welsario.Math;
using Welsario.Math.MV3DMath;
using Welsario.Imaging.Native;
using Welsario.MultiVox.Configuration;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.BinaryOverlay
{
	using BinaryOverlay = Welsario.Imaging.BinaryOverlay;
    public class BinaryOverlayElement : IDisposable
    {
        private readonly IDrawOverlayImageBufferContainer window;
        private Image currentFrame;
        private BinaryOverlay[] currentOverlays;
        private Image lastFrame;
        /// <summary>
        /// Last frame and transform drawn, compared on each draw to decide whether the mask must be
        /// mapped again.
        /// </summary>
        private Matrix2D lastMatrix;
        /// <summary>
        /// Window-sized mask after the transform; reallocated when the window size changes.
        /// </summary>
        private ImageBuffer transformedBuffer;
        /// <summary>
        /// Image-sized mask holding the OR of the visible overlay bits; sized from the first
        /// overlay's data.
        /// </summary>
        private ImageBuffer binarizedBuffer;

        /// <summary>
        /// Set by frame, overlay-list and visibility changes; cleared only after the mask is
        /// rebuilt during drawing.
        /// </summary>
        private bool needUpdateBinaryCopy;

        public BinaryOverlayElement(IDrawOverlayImageBufferContainer window)
        {
            this.window = window;
            window.DrawOverlayImageBuffer += window_DrawOverlayImageBuffer;
            window.FrameChanged += window_FrameChanged;
            CurrentFrame = window.Frame;
        }

        private void window_FrameChanged(object sender, EventArgs e)
        {
            CurrentFrame = window.Frame;
        }

        public BinaryOverlay[] CurrentOverlays
        {
            get
            {
                return currentOverlays;
            }
            // Handlers are removed from the old overlays before the array is replaced, so overlays
            // no longer shown stop marking the mask stale.
            private set
            {
                if (currentOverlays != null)
                {
                    foreach (var overlay in currentOverlays)
                    {
                        overlay.VisibleChanged -= overlay_VisibleChanged;
                    }
                }

                currentOverlays = value;

                if (currentOverlays != null)
                {
                    foreach (var overlay in currentOverlays)
                    {
                        overlay.VisibleChanged += overlay_VisibleChanged;
                    }
                }
            }
        }

        public Image CurrentFrame
        {
            get
            {
                return currentFrame;
            }
            // Switching frames moves the BinaryOverlaysChanged subscription to the new frame and
            // takes its overlay list, or none for a null frame.
            private set
            {
                if (currentFrame != null)
                {
                    currentFrame.BinaryOverlaysChanged -= currentFrame_BinaryOverlaysChanged;
                }

                currentFrame = value;

                if (currentFrame != null)
                {
                    currentFrame.BinaryOverlaysChanged += currentFrame_BinaryOverlaysChanged;

                    CurrentOverlays = CurrentFrame.BinaryOverlays;
                }
                else
                {
                    CurrentOverlays = null;
                }

                needUpdateBinaryCopy = true;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            window.FrameChanged -= window_FrameChanged;
            window.DrawOverlayImageBuffer -= window_DrawOverlayImageBuffer;
            // Setting the frame to null removes the handlers from the frame and from every
            // overlay.
            CurrentFrame = null;

            if (binarizedBuffer != null)
            {
                binarizedBuffer.Dispose();

            }

            if (transformedBuffer != null)
            {
                transformedBuffer.Dispose();
            }

            binarizedBuffer = null;
            transformedBuffer = null;
            lastFrame = null;
            lastMatrix = null;
        }

        #endregion

        /// <summary>
        /// A visibility change rebuilds the mask on the next draw, and asks the window to redraw
        /// its overlays when it supports IUpdateOverlaysContainer.
        /// </summary>
        private void overlay_VisibleChanged(object sender, EventArgs e)
        {
            IUpdateOverlaysContainer dov = window as IUpdateOverlaysContainer;
            this.needUpdateBinaryCopy = true;

            if (dov != null)
            {
                dov.UpdateOverlays(true);
            }
        }

        /// <summary>
        /// Replacing the overlay list re-subscribes to visibility changes and sets
        /// needUpdateBinaryCopy.
        /// </summary>
        private void currentFrame_BinaryOverlaysChanged(object sender, EventArgs e)
        {
            // With no frame the overlay list is left as it is, but the mask is still marked stale.
            if (CurrentFrame != null)
            {
                CurrentOverlays = CurrentFrame.BinaryOverlays;
            }

            needUpdateBinaryCopy = true;
        }

        [Deployment("INCOMPLETE", true)]
        public static void DrawBinaryOverlaysOnFilm(Image im, ImageBuffer destBGRABuffer, Matrix2D currentTransform)
        {
        }

        /// <summary>
        /// Returns 16 flags indexed by each overlay's MaskBit, not by its position. For example, an
        /// overlay at index 0 with MaskBit 3 that is visible sets flags[3]; bits no overlay names
        /// stay false.
        /// </summary>
        private static bool[] GetVisibleArray(Image image)
        {
            bool[] visibleFlags = new bool[16];

            for (int i = 0; i < 16; ++i)
            {
                if (i < image.BinaryOverlays.Length)
                {
                    visibleFlags[(int)image.BinaryOverlays[i].MaskBit] = image.BinaryOverlays[i].Visible;
                }
            }
            return visibleFlags;
        }

        private void window_DrawOverlayImageBuffer(ImageBuffer buffer)
        {
            // Nothing is drawn, and no buffer is touched, unless at least one current overlay is
            // visible.
            bool hasVisibleOverlay = false;
            
            if (CurrentOverlays != null)
            {
                foreach (BinaryOverlay overlay in CurrentOverlays)
                {
                    if (overlay.Visible)
                    {
                        hasVisibleOverlay = true;
                    }
                }
            }

            if (hasVisibleOverlay)
            {
                bool needUpdateTransform = false;

                if (transformedBuffer == null ||
                    transformedBuffer.Size != window.Size)
                {
                    if (transformedBuffer != null)
                    {
                        transformedBuffer.Dispose();
                    }

                    transformedBuffer = new ImageBuffer(window.Size.Width, window.Size.Height, PixelFormat.Y);
                    needUpdateTransform = true;
                }

                // The mask buffer follows the size of the first overlay's data, which also serves
                // below as the source for the OR.
                if (binarizedBuffer == null ||
                    binarizedBuffer.Size != window.Frame.BinaryOverlays[0].BinaryOverlayData.Size)
                {
                    if (binarizedBuffer != null)
                    {
                        binarizedBuffer.Dispose();
                    }
                    Size size = window.Frame.BinaryOverlays[0].BinaryOverlayData.Size;
                    binarizedBuffer = new ImageBuffer(size.Width, size.Height, PixelFormat.Y);
                }

                // A rebuilt mask must be mapped again even when the frame and transform are
                // unchanged.
                if (needUpdateBinaryCopy)
                {
                    needUpdateTransform = true;

                    binarizedBuffer.Initialize(0);
                    // Only mask bits whose flag from GetVisibleArray is true contribute to the OR.
                    BinaryOverlayBufferDraw.OverlayOROperation(window.Frame.BinaryOverlays[0].BinaryOverlayData, binarizedBuffer, GetVisibleArray(window.Frame));
                    needUpdateBinaryCopy = false;
                }

                // A different frame object or a changed frame transform requires mapping again;
                // the new pair is remembered for the next comparison.
                if (window.Frame != lastFrame ||
                    !window.Frame.Transform.Equals(lastMatrix))
                {
                    needUpdateTransform = true;
                    lastFrame = window.Frame;
                    lastMatrix = window.Frame.Transform;
                }
                
                if (needUpdateTransform)
                {
                    var overlayWindow = window as IMeasureHandlerWnd;

                    // If the window is not an IMeasureHandlerWnd, no mapping is done and
                    // transformedBuffer keeps its previous contents.
                    if (overlayWindow != null)
                    {
                        using (Matrix2D matrix = overlayWindow.TransformClientImage)
                        {
                            // The client-image transform is inverted before being passed to
                            // TransformImage, which maps the image-sized mask into the
                            // window-sized buffer.
                            matrix.Invert();
                            ImageTransformInterp transform = new ImageTransformInterp(System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear);
                            transform.TransformImage(binarizedBuffer, transformedBuffer, matrix);
                        }
                    }
                }

                // The mapped mask is ORed onto the output in white on every draw, even when
                // nothing was recomputed.
                BinaryOverlayBufferDraw.DrawOR(transformedBuffer, buffer, Color.White);
            }
        }
    }
}
