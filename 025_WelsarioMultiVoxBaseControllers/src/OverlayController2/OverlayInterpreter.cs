/*
 * Wraps one instance of an overlay class written in Python. The constructor loads the script's
 * modules into the shared engine, creates the named class and binds its Draw method and its four
 * corner-text methods. If any step fails, it shows the error and marks the interpreter invalid.
 * After that, every method returns empty or does nothing, so a broken script cannot stop the
 * window from painting.
 */
using System;
using System.Drawing;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Microsoft.Scripting;
using Welsario.Imaging.Windows;
using Microsoft.Scripting.Hosting;
using System.Windows.Forms;
using Welsario.MultiVox.Info;

namespace Welsario.MultiVox.BaseControllers.OverlayController2
{
    public class OverlayInterpreter : IDisposable
    {
        readonly OverlayScriptEngine scriptEngine;
        readonly OverlayScript script;

        object py_overlay_object;
        object draw_method;
        object left_top_box_method;
        object right_top_box_method;
        object left_bottom_box_method;
        object right_bottom_box_method;
        readonly Action<object> drawAction;

        /// <summary>
        /// Set only by the constructor's catch block. It turns every later call into a no-op.
        /// </summary>
        bool invalidState;

        public OverlayInterpreter(OverlayScriptEngine scriptEngine, OverlayScript script)
        {
            this.scriptEngine = scriptEngine;
            this.script = script;
            
            try
            {
                scriptEngine.LoadModules(script.Modules);

                // Looks the class up in the engine's shared scope, where LoadModules has just
                // executed the module sources.
                var classType = scriptEngine.GetVariable(script.OverlayClassName);
                py_overlay_object = scriptEngine.Operations.CreateInstance(classType);

                // A missing member makes GetMember throw, which sends a script without Draw or
                // without any one of the four corner-text methods into the invalid state.
                draw_method = scriptEngine.Operations.GetMember(py_overlay_object, "Draw");
                left_top_box_method = scriptEngine.Operations.GetMember(py_overlay_object, "GetLeftTopBoxText");
                right_top_box_method = scriptEngine.Operations.GetMember(py_overlay_object, "GetRightTopBoxText");
                left_bottom_box_method = scriptEngine.Operations.GetMember(py_overlay_object, "GetLeftBottomBoxText");
                right_bottom_box_method = scriptEngine.Operations.GetMember(py_overlay_object, "GetRightBottomBoxText");

                // Converted to a delegate once, so every paint calls Draw directly without a
                // dynamic lookup.
                drawAction = (Action<object>)scriptEngine.Operations.ConvertTo(draw_method, typeof(Action<object>));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                invalidState = true;
            }
        }

        /// <summary>
        /// Exceptions are swallowed, so any failure inside the script yields the fallback.
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        static T SafeDo<T>(Func<T> _func, T fallback)
        {
            try
            {
                return _func();
            }
            catch 
            {
                return fallback;
            }
        }

        public string GetLeftTopText(object data)
        {
            if (invalidState) return "";
            // Returns "" when the script throws, and also when it returns something that is not a
            // string, because of the as cast.
            return SafeDo(() => scriptEngine.Operations.Invoke(left_top_box_method, data) as string, "");
        }

        public string GetLeftBottomText(object data)
        {
            if (invalidState) return "";
            return SafeDo(() => scriptEngine.Operations.Invoke(left_bottom_box_method, data) as string, "");
        }

        public string GetRightTopText(object data)
        {
            if (invalidState) return "";
            return SafeDo(() => scriptEngine.Operations.Invoke(right_top_box_method, data) as string, "");
        }

        public string GetRightBottomText(object data)
        {
            if (invalidState) return "";
            return SafeDo(() => scriptEngine.Operations.Invoke(right_bottom_box_method, data) as string, "");
        }

        /// <summary>
        /// Only data reaches the script. Unlike the text getters, this call has no SafeDo, so an
        /// exception from the script's Draw goes on to the caller.
        /// </summary>
        public void Draw(Graphics graphics, object data)
        {
            if (invalidState) return;
            
            drawAction(data);

        }
        /// <summary>
        /// Calls the script object's Dispose only when the class defines one that is not None.
        /// </summary>
        public void Dispose()
        {
            if (invalidState) return;
            object dispose_method;
            if (scriptEngine.Operations.TryGetMember(py_overlay_object, "Dispose", out dispose_method) && dispose_method != null)
                scriptEngine.Operations.Invoke(dispose_method);
        }
    }

    /// <summary>
    /// A set of drawing settings: graphics, normal and large fonts, text and watermark brushes, and
    /// the target location and size.
    /// </summary>
    public struct OverlayDrawParameters
    {
        public Graphics Graphics { get; set; }
        public Font DrawFont { get; set; }
        public Font LargeDrawFont { get; set; }
        public Brush DrawBrush { get; set; }
        public Brush WaterBrush { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
    }
}
