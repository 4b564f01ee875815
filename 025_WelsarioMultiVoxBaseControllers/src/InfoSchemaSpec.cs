/*
 * Turns an XML schema into compiled C# so overlay text can be computed from data objects. Each
 * function body is a C# expression, and a {Name} placeholder inside it is replaced by the body of
 * the function with that name. Load deserializes the schema, OnLoad adds the built-in Container
 * and Param functions and expands the placeholders, and Compile generates a static class with one
 * method per function. The compiled assembly is stored in a file named by a checksum, so the same
 * schema is reused instead of compiled again. Evaluate then calls a generated method by its name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.IO;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Reflection;
using System.Threading;
using Welsario.Windows.Forms;
using Welsario.MultiVox.Base;
using Welsario.Framework;
using Welsario.Configuration.Data;

namespace Welsario.MultiVox.BaseControllers
{
    [XmlRoot("InfoSchema")]
    public class InfoSchemaSpec
    {
        static XmlSerializer m_Serializer = Framework.XmlSerializerCache.GetSerializer(typeof(InfoSchemaSpec));
        static CodeDomProvider m_Compiler = new CSharpCodeProvider();
        /// <summary>
        /// Matches a brace-wrapped identifier such as {Param}; it contains no dots, so dotted names
        /// are never matched.
        /// </summary>
        static Regex m_WordRegex = new Regex(@"\{[a-z_]\w*\}", RegexOptions.IgnoreCase);

        #region Esquema de la función
        public class UsingSpec
        {
            string m_Namespace;
            /// <summary>
            /// Accepts dot-separated identifiers such as System.Drawing.
            /// </summary>
            static Regex m_NamespaceRegex = new Regex(@"^[a-z_]\w*(\.[a-z_]\w*)*$", RegexOptions.IgnoreCase);
            [XmlText]
            public string Namespace
            {
                get { return m_Namespace; }
                set
                {
                    if (value == null) throw new ArgumentNullException("value");
                    if (!m_NamespaceRegex.IsMatch(value)) throw new ArgumentException(String.Format("Invalid namespace '{0}'", value), "value");
                    m_Namespace = value;
                }
            }
        }

        public class ParamSpec
        {
            string m_Type;
            /// <summary>
            /// Each dotted segment may carry one generic argument, and a trailing [] is allowed,
            /// e.g. List&lt;Item&gt; or System.String[].
            /// </summary>
            static Regex m_TypeRegex = new Regex(@"^[a-z_]\w*(\<[a-z_]\w*\>)?(\.[a-z_]\w*(\<[a-z_]\w*\>)?)*(\[\])?$", RegexOptions.IgnoreCase);
            [XmlAttribute]
            public string Type
            {
                get { return m_Type; }
                set
                {
                    if (value == null) throw new ArgumentNullException("value");
                    if (!m_TypeRegex.IsMatch(value)) throw new ArgumentException(String.Format("Invalid type '{0}'", value), "value");
                    m_Type = value;
                }
            }
        }

        public class ReferenceSpec
        {
            string m_AssemblyName;
            [XmlText]
            public string AssemblyName
            {
                get { return m_AssemblyName; }
                set
                {
                    if (value == null) throw new ArgumentNullException("value");
                    if (value == "") throw new ArgumentException("Empty string", "value");
                    m_AssemblyName = value;
                }
            }
            public override string ToString()
            {
                return AssemblyName;
            }
        }

        /// <summary>
        /// Compile writes the body as "return body;", so the trimmed body must be a single
        /// expression.
        /// </summary>
        public class FunctionSpec
        {
            string m_Name;
            string m_Body;
            static Regex m_NameRegex = new Regex(@"^[a-z_]\w*(\.[a-z_]\w*)*$", RegexOptions.IgnoreCase);
            [XmlAttribute]
            public string Name
            {
                get { return m_Name; }
                set
                {
                    if (value == null) throw new ArgumentNullException("value");
                    if (!m_NameRegex.IsMatch(value)) throw new ArgumentException(String.Format("Invalid name '{0}'", value), "value");
                    m_Name = value;
                }
            }
            [XmlText]
            public string Body
            {
                get { return m_Body; }
                set
                {
                    if (value == null) throw new ArgumentNullException("value");
                    if (value == "") throw new ArgumentException("Empty string", "value");
                    m_Body = value.Trim();
                }
            }
        }

        [XmlArrayItem("Using")]
        public List<UsingSpec> Usings;
        public ParamSpec Param;
        [XmlArrayItem("Reference")]
        public List<ReferenceSpec> References;
        [XmlArrayItem("Function")]
        public List<FunctionSpec> Functions;
        #endregion

        #region Carga del esquema
        /// <summary>
        /// The order is required: OnLoad must add the built-ins and expand bodies before Compile
        /// generates code from them.
        /// </summary>
        public static InfoSchemaSpec Load(Stream stream)
        {
            InfoSchemaSpec spec = (InfoSchemaSpec)m_Serializer.Deserialize(stream);
            spec.OnLoad();
            spec.Compile();

            return spec;
        }

        void OnLoad()
        {
            var funcParam = new FunctionSpec();

            funcParam.Name = "Param";
            funcParam.Body = "__info";
            // Because both built-ins are inserted at index 0, Container ends up first and Param
            // second, ahead of every user function.
            Functions.Insert(0, funcParam);

            var funcContainer = new FunctionSpec();

            funcContainer.Name = "Container";
            funcContainer.Body = "__container";
            Functions.Insert(0, funcContainer);

            foreach (var spec in Functions)
            {
                // Also rejects a user function named Param or Container, since they would collide
                // with the built-ins.
                if (Functions.Find(function => spec.Name == function.Name && spec != function) != null)
                    throw new Exception(string.Format("Duplicated function name '{0}'", spec.Name));
            }
            // Only functions earlier in the list are substituted, and since those are already
            // expanded, chains resolve fully; e.g. A = "{Param}.Name" becomes "__info.Name", and B
            // = "{A}.Length" then becomes "__info.Name.Length". Unknown names are left as typed.
            for (int i = 0; i < Functions.Count; i++)
                Functions[i].Body = m_WordRegex.Replace(Functions[i].Body, delegate(Match m)
                {
                    for (int j = 0; j < i; j++)
                    {
                        if (Functions[j].Name == m.Value.Substring(1, m.Length - 2)) return Functions[j].Body;
                    }
                    return m.Value;
                });
        }

        /// <summary>
        /// Creates the cache folder under the user's application data if it does not exist.
        /// </summary>
        string SchemaAssemblyPath(uint crc)
        {
            string folderPath = Path.Combine(
                Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Welsario"), "MultiVox"), 
                "OverlaySchema");
            
            DirectoryInfo directoryInfo = new DirectoryInfo(folderPath);
            if (!directoryInfo.Exists)
                directoryInfo.Create();

            return Path.Combine(folderPath, String.Format("OverlaySchema_{0}.dll", crc));
        }
        string m_Code;

        void Compile()
        {
            using (StringWriter sw = new StringWriter())
            {
                // Generates one static class InfoEvaluator holding one method per function, with
                // the configured usings.
                sw.WriteLine("using System;");
                foreach (var item in Usings) sw.WriteLine("using {0};", item.Namespace);
                sw.WriteLine("namespace Welsario.MultiVox.BaseControllers");
                sw.WriteLine("{");
                sw.WriteLine("public static class InfoEvaluator");
                sw.WriteLine("{");
                foreach (var function in Functions)
                {
                    // Every method takes the parameter typed as Param.Type plus an object
                    // container, which is what the Param and Container bodies return.
                    sw.WriteLine("public static object {0}({1} __info, object __container)", function.Name,
                        Param.Type);
                    sw.WriteLine("{");
                    // A second pass looks up names anywhere in the list, so a placeholder pointing
                    // to a later function receives that function's body, but only one level deep.
                    var funcBody = m_WordRegex.Replace(function.Body, delegate(Match m)
                    {
                        var spec = Functions.Find(spec3 => m.Value.Substring(1, m.Length - 2) == spec3.Name);
                        if (spec != null) return spec.Body;
                        return m.Value;
                    });
                    sw.WriteLine("return {0};", funcBody);
                    sw.WriteLine("}");
                }
                sw.WriteLine("}");
                sw.WriteLine("}");
                m_Code = sw.ToString();

                // Mixing in the module version id gives each build of this assembly different file
                // names, so a cached DLL compiled for another build is not loaded.
                uint crc = Welsario.Framework.CRC32.ComputeChecksum(new System.IO.MemoryStream(Encoding.UTF8.GetBytes(
                    m_Code + typeof(InfoSchemaSpec).Assembly.ManifestModule.ModuleVersionId.ToString())));

                Assembly compiledAssembly = GetCachedAssembly(crc);

                if (compiledAssembly == null)
                {
                    CompilerParameters parameters = new CompilerParameters();
                    parameters.OutputAssembly = SchemaAssemblyPath(crc);
                    parameters.GenerateInMemory = true;
                    // Lets references listed by file name resolve from the folder holding the
                    // Welsario.MultiVox.Base assembly.
                    parameters.CompilerOptions = "/lib:\"" + Path.GetDirectoryName(typeof(Welsario.MultiVox.Base.ModeBase).Assembly.Location) + "\"";
                    parameters.TreatWarningsAsErrors = false;
                    parameters.ReferencedAssemblies.Add("System.dll");
                    parameters.ReferencedAssemblies.Add("System.Drawing.dll");
                    // References named in the application's suppression setting are left out of
                    // the compile.
                    foreach (var refer in References)
                        if (!Welsario.Framework.SerializableSettings<Welsario.MultiVox.Configuration.AppSettings>.Instance.SupressOverlaysCompilationReference.Contains(refer.AssemblyName))
                            parameters.ReferencedAssemblies.Add(refer.AssemblyName);

                    CompilerResults results = m_Compiler.CompileAssemblyFromSource(parameters, m_Code);
                    // On errors the method returns early, so m_MethodInfos stays empty and
                    // Evaluate throws for every defined name.
                    if (results.Errors.Count > 0)
                    {
                        StringBuilder message = new StringBuilder();
                        message.AppendLine(Properties.Resources.String_OverlayController_CompilationError);
                        foreach (CompilerError err in results.Errors)
                            message.AppendLine(err.ErrorText);

                        // The error box is posted to the current synchronization context instead
                        // of being shown directly.
                        SynchronizationContext.Current.Post(
                            delegate(object state)
                            {
                                ErrorBox.Show(message.ToString());
                            }, null);
                        return;
                    }

                    compiledAssembly = results.CompiledAssembly;
                }

                // Method lookups are keyed by function name for Evaluate.
                Type compiledType = compiledAssembly.GetType("Welsario.MultiVox.BaseControllers.InfoEvaluator");
                foreach (var func in Functions)
                    m_MethodInfos.Add(func.Name, compiledType.GetMethod(func.Name));
            }
        }

        Dictionary<string, MethodInfo> m_MethodInfos = new Dictionary<string, MethodInfo>();

        Assembly GetCachedAssembly(uint checkSum)
        {

            var assemblyFile = new FileInfo(SchemaAssemblyPath(checkSum));

            // Any file with the matching checksum name is loaded without being compiled again.
            if (assemblyFile.Exists)
                return Assembly.LoadFile(assemblyFile.FullName);

            return null;
        }

        #endregion

        #region Evaluación

        [System.Diagnostics.DebuggerHidden()]
        public object Evaluate(object infoex, object container, string procedureName)
        {
            // Names not defined in the schema return null instead of throwing.
            if (Functions.Find(spec2 => procedureName == spec2.Name) == null)
                return null;

            // The methods are static, so the target is null; the arguments follow the generated
            // (info, container) order.
            return m_MethodInfos[procedureName].Invoke(null, new object[] { infoex, container });
        }
        #endregion
    }
}
