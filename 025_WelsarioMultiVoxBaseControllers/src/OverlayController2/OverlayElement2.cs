/*
 * Draws a script-driven overlay on a layout window. An OverlayInterpreter built from the script
 * that the source selector picks runs during the window's graphics-overlay paint pass. The data
 * comes from the overlay data provider for the current frame, and drawing only happens while
 * ShowInfo is on. The element follows the window's frame and series. It listens for their
 * info-change events to request an overlay refresh. On every series change it replaces the
 * interpreter, which disposes the previous one. Dispose clears the frame, series and interpreter
 * through their setters, so all handlers are detached and the script object is released.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Info;
using Welsario.Framework.States;
using Microsoft.Scripting.Hosting;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.OverlayController2
{
    /// <summary>
    /// The constructor requires the window to implement IPaintGraphicsOverlays and subscribes to
    /// window, paint and ShowInfo events, which Dispose undoes.
    /// </summary>
    public class OverlayElement2 : OverlayController.IOverlayElement, IDisposable
    {
        readonly OverlayScriptEngine scriptEngine;
        readonly LayoutWnd window;
        readonly IOverlaySourceSelector sourceSelector;
        readonly IPaintGraphicsOverlays paintGraphicsOverlay;
        readonly IOverlayDataProvider overlayDataProvider;
        readonly OverlayController.OverlayDisplayState displayState;

        public IOverlaySourceSelector SourceSelector { get; private set; }

        ImageSeries currentSeries;
        /// <summary>
        /// The setter moves the SeriesDbInfoChanged handler from the old series to the new one, so
        /// only one series at a time triggers refreshes. Assigning null simply detaches.
        /// </summary>
        ImageSeries CurrentSeries
        {
            get { return currentSeries; }
            set
            {
                if (currentSeries != null)
                    currentSeries.SeriesDbInfoChanged -= update_Overlays;

                currentSeries = value;

                if (currentSeries != null)
                    currentSeries.SeriesDbInfoChanged += update_Overlays;
            }
        }

        Image currentFrame;
        /// <summary>
        /// Works like CurrentSeries, but for the frame's InfoExChanged event.
        /// </summary>
        Image CurrentFrame
        {
            get { return currentFrame; }
            set 
            { 
                if (currentFrame != null) 
                    currentFrame.InfoExChanged -= update_Overlays;

                currentFrame = value;

                if (currentFrame != null) 
                    currentFrame.InfoExChanged += update_Overlays;

            }
        }

        void update_Overlays(object sender, EventArgs e)
        {
            window.UpdateOverlays(true);
        }

        OverlayInterpreter interpreter;
        /// <summary>
        /// Replacing the interpreter disposes the previous one, unless the same instance is
        /// assigned again. Setting null therefore disposes the current one.
        /// </summary>
        public OverlayInterpreter Interpreter
        {
            get { return interpreter; }
            private set
            {
                if (interpreter == value) return;

                if (interpreter != null)
                    interpreter.Dispose();
                
                interpreter = value;
            }
        }

        /// <summary>
        /// Screen drawing settings passed to the data provider on each paint. They are released in
        /// Dispose.
        /// </summary>
        readonly ScreenOverlayDrawParametersProvider screenParameters = new ScreenOverlayDrawParametersProvider();

        public OverlayElement2(LayoutWnd window, OverlayScriptEngine scriptEngine, OverlayController.OverlayDisplayState displayState, IOverlaySourceSelector sourceSelector, IOverlayDataProvider overlayDataProvider)
        {
            if (!(window is IPaintGraphicsOverlays))
                throw new ArgumentException("window must be IPaintGraphicsOverlays");

            this.displayState = displayState;
            this.overlayDataProvider = overlayDataProvider;
            this.scriptEngine = scriptEngine;
            this.paintGraphicsOverlay = (IPaintGraphicsOverlays)window;
            this.sourceSelector = sourceSelector;

            this.window = window;

            // Built once from the window's current frame, which may be null, before any frame or
            // series event has fired.
            Interpreter = CreateInterpreter(window.Frame);

            window.FrameChanged += window_FrameChanged;
            window.SeriesChanged += window_SeriesChanged;
            paintGraphicsOverlay.PaintGraphicsOverlays += paintGraphicsOverlay_PaintGraphicsOverlays;
            displayState.ShowInfo.ItemChanged += ShowInfo_ItemChanged;
        }

        void window_FrameChanged(object sender, EventArgs e)
        {
            CurrentFrame = window.Frame;
        }

        void ShowInfo_ItemChanged(object sender, EventArgs e)
        {
            window.UpdateOverlays(true);
        }

        void paintGraphicsOverlay_PaintGraphicsOverlays(object sender, PaintEventArgs e)
        {
            // The interpreter receives what the provider builds for the current frame, laid out
            // over the full window size starting at the origin.
            if (Interpreter != null && displayState.ShowInfo.Item)
                Interpreter.Draw(e.Graphics, overlayDataProvider.GetOverlayData(window.Frame, screenParameters, Point.Empty, window.Size, e.Graphics));

        }

        /// <summary>
        /// Takes the series from the window's frame and not from the event, and rebuilds the
        /// interpreter. The selector may pick a different script for the new frame.
        /// </summary>
        void window_SeriesChanged(object sender, EventArgs e)
        {
            if (window.Frame != null)
            {
                CurrentSeries = window.Frame.Series;
            }
            else
            {
                CurrentSeries = null;
            }

            Interpreter = CreateInterpreter(window.Frame);
        }

        /// <summary>
        /// The script is chosen from window.Frame at the time of the call.
        /// </summary>
        OverlayInterpreter CreateInterpreter(Image image)
        {
            return new OverlayInterpreter(scriptEngine, sourceSelector.GetScript(window.Frame));
        }

        public void Dispose()
        {
            // Each setter detaches its handler or disposes its object before storing null.
            CurrentFrame = null;
            CurrentSeries = null;
            Interpreter = null;

            screenParameters.Dispose();

            displayState.ShowInfo.ItemChanged -= ShowInfo_ItemChanged;
            paintGraphicsOverlay.PaintGraphicsOverlays -= paintGraphicsOverlay_PaintGraphicsOverlays;

            window.FrameChanged -= window_FrameChanged;
            window.SeriesChanged -= window_SeriesChanged;
        }

        // The script overlay keeps no info boxes; series and frame are those it follows.
        ImageSeries OverlayController.IOverlayElement.Series
        {
            get { return CurrentSeries; }
            set { CurrentSeries = value; }
        }

        Image OverlayController.IOverlayElement.Image
        {
            get { return CurrentFrame; }
            set { CurrentFrame = value; }
        }

        InfoBox[] OverlayController.IOverlayElement.InfoBoxes
        {
            get { return new InfoBox[0]; }
        }
    }
}
