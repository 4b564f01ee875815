/*
 * Window base class that renders into an off-screen graphics stub and shows the result by copying
 * it to the screen. The stub comes from GraphicsServer during construction and is resized on every
 * size change. Redraws go through UpdateImageData (image plus overlays) or UpdateImageOverlays
 * (overlays only), which fill the locked pixel buffer through the virtual Draw and DrawOverlays
 * and then may draw GDI+ overlays on the stub's Graphics. OnPaintBackground and
 * UpdateWindowOverlays present the stub and paint window overlays on top, and derived classes
 * supply the drawing by overriding the virtual Draw methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Imaging.GraphicsStub.Base;
using Welsario.Imaging.Base;
using System.Runtime.CompilerServices;
using System.IO;

namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Provides base implementation of <h>Welsario.Imaging.LayoutWnd</h> class with advanced graphics support
    /// </summary>
    public abstract class GraphicsStubWnd : LayoutWnd, IPaintGraphicsOverlays, IPaintWindowOverlays, Imaging.Base.IControllerWindow
    {
        public event PaintEventHandler PaintWindowOverlays
        {
            // Synchronized accessors lock on the instance, so subscribers may be added or removed
            // from other threads without losing updates to the delegate field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _PaintWindowOverlays += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _PaintWindowOverlays -= value;
            }
        }

        public event PaintEventHandler PaintGraphicsOverlays
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _PaintGraphicsOverlays += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _PaintGraphicsOverlays -= value;
            }
        }

        /// <summary>
        /// Called when window overlays is painting
        /// </summary>
        event PaintEventHandler _PaintWindowOverlays;
        /// <summary>
        /// Called when graphics overlays is painting
        /// </summary>
        event PaintEventHandler _PaintGraphicsOverlays;

        /// <summary>
        /// Off-screen renderer owned by this window: created in Init, resized on SizeChanged,
        /// disposed and set to null in Dispose.
        /// </summary>
        IGraphicsStub graphicsStub;

        /// <summary>
        /// Indicates whether need show overlays or not
        /// </summary>
        public bool ShowOverlays
        {
            get { return bShowOverlays; }
            // Any change triggers a full repaint of image and overlays.
            set { bShowOverlays = value; UpdateImage(true); }
        }
        bool bShowOverlays = true;

        /// <summary>
        /// Creates a new instance of <h>GraphicsStubWnd</h> class
        /// </summary>
        public GraphicsStubWnd()
        {
            this.SizeChanged += new EventHandler(GraphicsStubWnd_SizeChanged);
            // Init is virtual and runs from this constructor, so an override executes before the
            // derived class's own constructor body has run.
            Init();
        }

        void GraphicsStubWnd_SizeChanged(object sender, EventArgs e)
        {
            // A minimised or collapsed window reports zero size; skipping it avoids resizing the
            // stub to an empty area.
            if (Width > 0 && Height > 0)
            {
                UpdateGraphicsStub();
                UpdateImage(true);
            }

        }
        protected override void Dispose(bool disposing)
        {
            if (graphicsStub != null)
            {
                graphicsStub.Dispose();
                graphicsStub = null;
            }
            // The stub is released before the base control is disposed.
            base.Dispose(disposing);
        }

        protected virtual void Init()
        {
            UpdateGraphicsStub();
        }
        private void UpdateGraphicsStub()
        {
            if (graphicsStub != null)
            {
                // An existing stub is resized in place rather than replaced.
                graphicsStub.UpdateBySize(this.Size);
            }
            else
            {
                // Only the first call creates the stub, using the window's size at that moment,
                // which during construction is the default control size.
                graphicsStub = GraphicsServer.GraphicsInstance(GraphicsMissionEnum.WorkFineGraphics, this, this.Size);
                if (graphicsStub == null)
                {
                    throw new IOException("GraphicsStub server instance initialization failed, check GraphicsServer settings");
                }
            }
        }

        /// <summary>
        /// If windows background was repainted on non-double-buffered device
        /// Updates the whole image with overlays. Overlays will tile-searched
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The stub's contents are copied to the screen clipped to the invalidated area; window
            // overlays are painted over them afterwards, so they never become part of the stub
            // buffer.
            graphicsStub.Present(e.Graphics, e.ClipRectangle);
            DrawWindowOverlays(e.Graphics);
            if (_PaintWindowOverlays != null)
            {
                _PaintWindowOverlays(this, e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            //It is not actually ordinary paint event
            //Partial paint operation can't be implemented due to graphics destination buffer policy
        }

        /// <summary>
        /// Updates all image data and overlays
        /// </summary>
        private void UpdateImageData()
        {
            if (graphicsStub == null)
            {
                return;
            }
            // The buffer covers the client area and stays locked until ReleaseBuffer; the using
            // block disposes the returned handle afterwards.
            using (ImageBuffer buf = graphicsStub.LockBuffer(this.ClientRectangle))
            {
                if (Series == null)
                {
                    // With no series loaded the buffer is filled with zeros, so pixels from an
                    // earlier image are not kept.
                    buf.Initialize(0);
                }
                Draw(buf);
                DrawOverlays(buf);
                graphicsStub.ReleaseBuffer();
            }
            // Graphics overlays are drawn only if at least one controller asks for LockGraphics on
            // this window; the break makes them draw once even when several controllers ask.
            foreach (IController controller in ControllerList)
            {
                if (((uint)controller.GetLockFlags(this) & (uint)ControllerWindowFlags.LockGraphics) != 0)
                {
                    // The stub's Graphics is locked only after the pixel buffer has been released,
                    // so the two locks never overlap.
                    Graphics gr = graphicsStub.LockGraphics();
                    DrawGraphicsOverlays(gr);
                    if (_PaintGraphicsOverlays != null)
                    {
                        // Rectangle.Empty is passed as the clip, so handlers cannot rely on
                        // ClipRectangle and draw over the whole stub surface.
                        _PaintGraphicsOverlays(this, new PaintEventArgs(gr, Rectangle.Empty));
                    }
                    graphicsStub.ReleaseGraphics();
                    break;
                }
            }
        }


        /// <summary>
        /// Updates the whole image with overlays. 
        /// Overlays will tile-searched
        /// </summary>
        protected override void UpdateImage()
        {
            // Zero width or height leaves nothing to lock, so the stub is left untouched.
            if (Width == 0 || Height == 0)
            {
                return;
            }
            UpdateImageData();
        }

        /// <summary>
        /// Follows the same sequence as UpdateImageData but without Draw, so overlays are drawn
        /// over whatever image pixels the buffer already holds; a null series still clears the
        /// buffer first.
        /// </summary>
        protected override void UpdateImageOverlays()
        {
            if (graphicsStub == null)
            {
                return;
            }
            using (ImageBuffer buf = graphicsStub.LockBuffer(this.ClientRectangle))
            {
                if (Series == null)
                {
                    buf.Initialize(0);
                }
                DrawOverlays(buf);
                graphicsStub.ReleaseBuffer();
            }
            foreach (IController controller in ControllerList)
            {
                if (((uint)controller.GetLockFlags(this) & (uint)ControllerWindowFlags.LockGraphics) != 0)
                {
                    Graphics gr = graphicsStub.LockGraphics();
                    DrawGraphicsOverlays(gr);
                    if (_PaintGraphicsOverlays != null)
                    {
                        _PaintGraphicsOverlays(this, new PaintEventArgs(gr, Rectangle.Empty));
                    }
                    graphicsStub.ReleaseGraphics();
                    break;
                }
            }
        }

        public override void UpdateWindowOverlays()
        {
            // Paints straight to the window outside the normal paint cycle; the Graphics from
            // CreateGraphics is disposed at the end of the block.
            using (Graphics gr = CreateGraphics())
            {
                graphicsStub.Present(gr, this.ClientRectangle);
                DrawWindowOverlays(gr);
                if (_PaintWindowOverlays != null)
                {
                    _PaintWindowOverlays(this, new PaintEventArgs(gr, this.ClientRectangle));
                }
            }
        }

        /// <summary>
        /// Returns a BGRA copy of the stub buffer sized to the window after refreshing overlays,
        /// and the caller owns the returned buffer. Window overlays are not included, since they
        /// are only ever drawn on the screen.
        /// </summary>
        public virtual ImageBuffer ExportFrame()
        {
            UpdateImageOverlays();
            ImageBuffer pr = new ImageBuffer(Width, Height, PixelFormat.BGRA);
            ImageBuffer src = graphicsStub.LockBuffer(this.ClientRectangle);
            ImageBuffer.Copy(src, pr);
            graphicsStub.ReleaseBuffer();
            return pr;
        }

        /// <summary>
        /// Hooks for derived classes: Draw fills image pixels, DrawOverlays adds pixel overlays
        /// into the same buffer, DrawGraphicsOverlays draws with GDI+ on the stub, and
        /// DrawWindowOverlays draws on the screen after presentation.
        /// </summary>
        protected virtual void DrawWindowOverlays(Graphics gr)
        {
        }
        protected virtual void DrawGraphicsOverlays(Graphics Graphics)
        {
        }
        protected virtual void Draw(ImageBuffer data)
        {
        }

        protected virtual void DrawOverlays(ImageBuffer data)
        {
        }
        #region IPaintGraphicsOverlays Members

        #region IPaintGraphicsOverlays Members

        /// <summary>
        /// The explicit implementation forwards to Control.CreateGraphics; the caller must dispose
        /// the returned Graphics.
        /// </summary>
        Graphics IPaintGraphicsOverlays.CreateGraphics()
        {
            return CreateGraphics();
        }

        #endregion
        #endregion
    }

}
