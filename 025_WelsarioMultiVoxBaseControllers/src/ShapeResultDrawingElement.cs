/*
 * Keeps a fitted ShapeResultDrawing for one measurement window and paints it as an overlay. The
 * constructor hooks the window's resize, shape-collection and paint events, and the Frame and
 * ShapeCollection setters hook the events of whatever frame and collection are current. Any of
 * those events rebuilds the drawing through Refresh. Each paint pass then draws the cached result,
 * and Dispose unhooks every subscription.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Measurements;

namespace Welsario.MultiVox.BaseControllers
{
    internal class ShapeResultDrawingElement : IDisposable
    {
        private readonly MeasurementsController m_Controller;
        private Welsario.Imaging.Image m_Frame;
        private ShapeResultDrawing m_ShapeResultDrawing;
        private readonly IMeasureHandlerWnd m_Window;
        private ShapeCollection shapeCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="ShapeResultDrawingElement"/> class.
        /// </summary>
        /// <param name="window">The window.</param>
        /// <param name="controller">The controller.</param>
        public ShapeResultDrawingElement(IMeasureHandlerWnd window, MeasurementsController controller)
        {
            m_Controller = controller;
            m_Window = window;

            // Refresh fits the drawing to the window size, so a resize needs a rebuild.
            m_Window.SizeChanged += Refresh;

            m_Window.ShapeCollectionChanged += m_Window_ShapeCollectionChanged;
            m_Window.PaintGraphicsOverlays += m_Window_PaintGraphicsOverlays;
            m_Window.PaintWindowOverlays += m_Window_PaintWindowOverlays;

            // These go through the property setters so the frame and collection events get hooked;
            // no drawing exists until one of the hooked events fires.
            Frame = window.Frame;
            ShapeCollection = window.ShapeCollection;
        }

        /// <summary> Gets the current shape collection. </summary>
        /// <value> The shape collection. </value>
        public ShapeCollection ShapeCollection
        {
            get { return shapeCollection; }
            // Unhooking before hooking means reassigning the same collection leaves exactly one
            // subscription per event, not a duplicate.
            private set
            {
                if (shapeCollection != null)
                {
                    shapeCollection.ShapeAdded -= Refresh;
                    shapeCollection.ShapeRemoved -= Refresh;
                    shapeCollection.ShapeChanged -= Refresh;
                }

                shapeCollection = value;

                if (shapeCollection != null)
                {
                    shapeCollection.ShapeAdded += Refresh;
                    shapeCollection.ShapeRemoved += Refresh;
                    shapeCollection.ShapeChanged += Refresh;
                }
            }
        }


        public Welsario.Imaging.Image Frame
        {
            get { return m_Frame; }
            private set
            {
                // Same unhook-then-hook pattern as ShapeCollection, applied to the frame's
                // collection, transform and scale events.
                if (m_Frame != null)
                {
                    m_Frame.ShapeCollectionChanged -= Refresh;
                    m_Frame.TransformChanged -= Refresh;
                    m_Frame.ScaleChanged -= Refresh;
                }

                m_Frame = value;

                if (Frame != null)
                {
                    m_Frame.ShapeCollectionChanged += Refresh;
                    m_Frame.TransformChanged += Refresh;
                    m_Frame.ScaleChanged += Refresh;
                }
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Assigning null through the setters detaches from the old collection and frame
            // without attaching anything new.
            ShapeCollection = null;
            Frame = null;

            m_Window.ShapeCollectionChanged -= m_Window_ShapeCollectionChanged;
            m_Window.SizeChanged -= Refresh;
            m_Window.PaintGraphicsOverlays -= m_Window_PaintGraphicsOverlays;
            m_Window.PaintWindowOverlays -= m_Window_PaintWindowOverlays;
        }

        #endregion

        private void m_Window_ShapeCollectionChanged(object sender, EventArgs e)
        {
            // The window may have swapped both objects, so both are reassigned to move the
            // subscriptions before rebuilding.
            ShapeCollection = m_Window.ShapeCollection;
            Frame = m_Window.Frame;

            Refresh(sender, e);
        }

        private void Refresh(object sender, EventArgs e)
        {
            // While the window has no parent, the previous drawing, if any, is kept unchanged.
            if (m_Window.Parent == null)
            {
                return;
            }

            if (ShapeCollection == null)
            {
                // Clearing the drawing makes both paint handlers skip drawing.
                m_ShapeResultDrawing = null;
                return;
            }

            // The drawing is rebuilt from scratch on every event and fitted to a rectangle at the
            // origin with the window's size, e.g. a 640x480 window gives (0, 0, 640, 480); the
            // temporary Graphics is disposed right after fitting.
            m_ShapeResultDrawing = new ShapeResultDrawing(ShapeCollection, m_Window.TransformMetricClient);
            using (var graphics = m_Window.CreateGraphics())
            {
                m_ShapeResultDrawing.FitBounds(new RectangleF(PointF.Empty, m_Window.Size), graphics);
            }
        }

        private void m_Window_PaintGraphicsOverlays(object sender, PaintEventArgs e)
        {
            if (!m_Controller.ShowMeasurements)
            {
                return;
            }

            // This pass draws only when no measurement is current, and the window-overlay pass
            // only when one is, so for a given state the result is drawn in just one of the two
            // passes.
            if (m_Controller.CurrentMeasurement == null && m_ShapeResultDrawing != null)
            {
                m_ShapeResultDrawing.Draw(e.Graphics);
            }
        }

        private void m_Window_PaintWindowOverlays(object sender, PaintEventArgs e)
        {
            if (!m_Controller.ShowMeasurements)
            {
                return;
            }

            if (m_ShapeResultDrawing != null && m_Controller.CurrentMeasurement != null)
            {
                m_ShapeResultDrawing.Draw(e.Graphics);
            }
        }
    }
}
