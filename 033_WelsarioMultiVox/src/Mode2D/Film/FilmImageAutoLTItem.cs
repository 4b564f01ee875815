/*
 * Follows one ImageWnd and reports LUT and transform changes of the frame it currently shows to
 * FilmImageAutoLTController. When the window's frame changes, the subscriptions move to the new
 * frame, and the frame's LUT object is tracked so edits inside the LUT are forwarded too. Dispose
 * detaches every handler.
 */
using System;
using Welsario.Imaging;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.Mode2D.Film
{
    public class FilmImageAutoLTItem : IDisposable
    {
        FilmImageAutoLTController controller;
        ImageWnd window;

        Image currentFrame;
        public Image CurrentFrame
        {
            get
            {
                return currentFrame;
            }
            // The old frame is unhooked before the new one is hooked, so a replaced frame stays
            // subscribed to nothing. LUT tracking follows the new frame's Lut, or is cleared on
            // null.
            private set
            {
                if (currentFrame != null)
                {
                    currentFrame.LutChanged -= currentFrame_LutChanged;
                    currentFrame.TransformChanged -= currentFrame_TransformChanged;
                }
                currentFrame = value;
                if (currentFrame != null)
                {
                    currentFrame.TransformChanged += currentFrame_TransformChanged;
                    currentFrame.LutChanged += currentFrame_LutChanged;
                    CurrentLut = currentFrame.Lut;
                }
                else
                    CurrentLut = null;
            }
        }

        /// <summary>
        /// Raised when the frame switches to a different LUT object, and moves the ItemChanged
        /// subscription to that object.
        /// </summary>
        void currentFrame_LutChanged(object sender, EventArgs e)
        {
            CurrentLut = ((Image)sender).Lut;
        }

        LutF currentLut;
        public LutF CurrentLut
        {
            get
            {
                return currentLut;
            }
            private set
            {
                if (currentLut != null)
                    currentLut.ItemChanged -= currentLut_ItemChanged;
                currentLut = value;
                if (currentLut != null)
                    currentLut.ItemChanged += currentLut_ItemChanged;
            }
        }

        /// <summary>
        /// window must be a LayoutWnd, or the casts throw InvalidCastException. Tracking of its
        /// current frame starts immediately.
        /// </summary>
        public FilmImageAutoLTItem(FilmImageAutoLTController controller, ImageWnd window)
        {
            this.controller = controller;
            this.window = window;
            ((LayoutWnd)window).FrameChanged += window_FrameChanged;
            CurrentFrame = ((LayoutWnd)window).Frame; 
        }

        void currentLut_ItemChanged(object sender, EventArgs e)
        {
            // Passes the frame held now, not the LUT that raised the event.
            controller.ProcessFrameLUT(currentFrame);
        }

        void currentFrame_TransformChanged(object sender, EventArgs e)
        {
            controller.ProcessFrameTransform(currentFrame);
        }

        void window_FrameChanged(object sender, EventArgs e)
        {
            CurrentFrame = ((LayoutWnd)window).Frame;
        }

        void window_LutObjectChanged(object sender, EventArgs e)
        {
            CurrentLut = window.LUT;
        }

        public void Dispose()
        {
            // Setting CurrentFrame to null detaches the frame and LUT handlers before the window
            // handler is removed.
            CurrentFrame = null;
            CurrentLut = null;
            ((LayoutWnd)window).FrameChanged -= window_FrameChanged;
        }
    }
}
