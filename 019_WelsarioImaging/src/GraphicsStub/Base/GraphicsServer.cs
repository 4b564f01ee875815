/*
 * Discovers graphics stub implementations in plug-in assemblies next to the executable and builds
 * one for a window. The GraphicStubs property scans once and caches every type implementing
 * IGraphicsStub. GraphicsInstance walks that list, matches the requested mission against each
 * type's GraphicsAttribute, and constructs the first type that succeeds, falling back to the
 * built-in GDI+ stub. Load and construction failures are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using Welsario.EntLib.Logging;

namespace Welsario.Imaging.GraphicsStub.Base
{
    /// <summary>
    /// Provides GraphicsStubs discovering mechanism
    /// </summary>
    public class GraphicsServer
    {
        /// <summary>
        /// Cache of discovered stub types; null until the first read of GraphicStubs, after which
        /// the scan is not repeated, so plug-ins added to the folder later are not seen.
        /// </summary>
        static Type[] graphicsStubs;
        public static Type[] GraphicStubs
        {
            get
            {
                if (graphicsStubs == null)
                {
                    graphicsStubs = FindGraphicsTypes();
                }
                return graphicsStubs;
            }
        }

        static Type[] FindGraphicsTypes()
        {
            List<Type> types = new List<Type>();
            // Only files directly in the startup folder whose names fit the pattern are
            // considered, e.g. a name like Foo.GraphicsStub.Bar.dll; subfolders are not searched.
            string[] assemFiles = Directory.GetFiles(Application.StartupPath, "*.GraphicsStub.*.dll");
            foreach (string fn in assemFiles)
            {
                try
                {
                    Assembly assemb = Assembly.LoadFile(fn);
                    foreach (Type type in assemb.GetTypes())
                    {
                        foreach (Type itf in type.GetInterfaces())
                        {
                            // GetInterfaces lists an interface at most once, so each implementing
                            // type is added once; abstract types are not filtered out here and
                            // would fail later in CreateInstance.
                            if (itf == typeof(IGraphicsStub))
                            {
                                types.Add(type);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A file that fails to load or enumerate is logged and skipped, and the scan
                    // continues with the next file.
                    Log.Write(string.Format("{0} library loading failed + {1}", fn, ex));
                }
            }
            return types.ToArray();
        }

        public static IGraphicsStub GraphicsInstance(GraphicsMissionEnum mission, Control control, Size size)
        {
            // Types are tried in discovery order, so when several plug-ins serve the same mission
            // the first one that constructs successfully wins.
            foreach (Type type in GraphicStubs)
            {
                foreach (object obj in type.GetCustomAttributes(true))
                {
                    if (obj is GraphicsAttribute && ((GraphicsAttribute)obj).Mission == mission)
                    {
                        try
                        {
                            // The type needs a public constructor taking (Control, Size);
                            // otherwise CreateInstance throws and the catch below moves on.
                            IGraphicsStub gfx_stub = (IGraphicsStub)Activator.CreateInstance(type, control, size);
                            object[] attribs = type.GetCustomAttributes(typeof(DisplayNameAttribute), false);

                            if (attribs.Length > 0)
                            {
                                Log.Write(string.Format("{0} graphics stub initialized", ((DisplayNameAttribute)attribs[0]).DisplayName));
                            }
                            else
                            {
                                Log.Write(string.Format("{0} graphics stub initialized", type));
                            }

                            return gfx_stub;
                        }
                        catch (Exception ex)
                        {
                            Log.Write(string.Format("Cannot initialize video output {0}", ex.ToString()));
                            // Continues with the next attribute of this type, then the remaining
                            // types.
                            continue;
                        }
                    }
                }
            }

            // Reached when no type matched the mission or every matching type failed to construct.
            Log.Write("Common GDI+ stub initialized");
            return new GDIPlusGraphicsStub(control, size);
        }
    }
}
