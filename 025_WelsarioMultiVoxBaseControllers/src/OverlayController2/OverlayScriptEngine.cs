/*
 * Hosts one IronPython engine with one shared scope for every overlay script. LoadModules runs
 * each module source into a Python module of its own name and again into the shared scope. That
 * lets GetVariable find any class defined by any module loaded so far. Sources are remembered by
 * the MD5 of their text, so the same text is never executed twice, whatever module name it comes
 * with.
 */
using IronPython.Hosting;
using Microsoft.Scripting;
using Microsoft.Scripting.Hosting;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers.OverlayController2
{
    public class OverlayScriptEngine
    {
        readonly ScriptScope scriptScope;
        /// <summary>
        /// When set, the engine is created with Debug enabled, and modules are compiled from temp
        /// files rather than from strings.
        /// </summary>
        readonly bool OV_DEBUG;

        public ObjectOperations Operations { get { return scriptEngine.Operations; } }

        /// <summary>
        /// MD5 digests of the sources already executed. The key is the content, not the module
        /// name.
        /// </summary>
        List<Guid> loadedModules = new List<Guid>();

        readonly ScriptEngine scriptEngine;
        public OverlayScriptEngine()
        {
            var options = new Dictionary<string, object>();
            if (OV_DEBUG) options.Add("Debug", true);

            scriptEngine = Python.CreateEngine(options);
            scriptScope = scriptEngine.CreateScope();
        }

        public void LoadModules(IEnumerable<OverlayModule> modules)
        {
            // The Where filter runs lazily, so a hash added during the loop is seen by later
            // items. If the same source appears twice in one call, it runs only once.
            foreach (var m in modules.Where(w => !loadedModules.Contains(GetHash(w.Source))))
            {
                try
                {
                    ScriptScope module = Python.CreateModule(scriptEngine, m.ModuleName);
                    var cc = GetCompiledModule(m.ModuleName, m.Source);
                    cc.Execute(module);

                    // Executing a second time into the shared scope is what makes the module's
                    // names visible to GetVariable. Later modules can rebind names defined by
                    // earlier ones.
                    cc.Execute(scriptScope);
                    loadedModules.Add(GetHash(m.Source));
                }
                catch (SyntaxErrorException e)
                {
                    // The hash is not recorded after a syntax error, so the same source will be
                    // tried again on the next load.
                    MessageBox.Show(String.Format("Syntax error Line:{0}, Col:{1}\nModule:{2}", e.Line, e.Column, m.ModuleName));
                    throw e;
                }
            }
        }

        private Guid GetHash(string p)
        {
            var md5 = MD5.Create();
            // An MD5 digest is exactly 16 bytes, the size a Guid takes.
            return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(p)));
        }

        private CompiledCode GetCompiledModule(string moduleName, string source)
        {
            if (OV_DEBUG)
            {
                // The temp file is named after the module and rewritten only when its UTF-8
                // content differs from the source. The compiled code then refers to that file
                // path.
                var filePath = Path.Combine(Path.GetTempPath(), moduleName);
                var fi = new FileInfo(filePath);
                if (!fi.Exists || MD5FromString(source) != MD5FromFile(filePath))
                {
                    using (StreamWriter sw = new StreamWriter(filePath, false, Encoding.UTF8))
                    {
                        sw.Write(source);
                    }
                }
                return scriptEngine.CreateScriptSourceFromFile(filePath, Encoding.UTF8).Compile();
            }
            else
            {
                return scriptEngine.CreateScriptSourceFromString(source).Compile();
            }
        }

        private Guid MD5FromFile(string filePath)
        {
            MD5 md5 = MD5.Create();
            using (var reader = new StreamReader(filePath, Encoding.UTF8))
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(reader.ReadToEnd())))
                return new Guid(md5.ComputeHash(stream));
        }

        private Guid MD5FromString(string source)
        {
            MD5 md5 = MD5.Create();
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(source)))
                return new Guid(md5.ComputeHash(stream));
        }

        public object GetVariable(string pyName)
        {
            return scriptScope.GetVariable(pyName);
        }
    }
}
