/*
 * Builds a workflow activity whose body comes from a XAML resource embedded in this assembly,
 * which is loaded into the instance itself when it is constructed. InitializeComponent finds the
 * resource by name, parses it against a shared schema context and writes the parsed objects onto
 * this instance. The schema context is built from a fixed assembly list plus the executing
 * assembly; the list is loaded once and the context is cached weakly. NumberToCheck and OutputMsg
 * expose the activity's input and output arguments.
 */
namespace EvenOddWfHostAndClient
{
    using System;
    using System.Activities;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Xaml;
    using System.IO;
    using System.Xml;
    
    
    /// <summary>
    /// A workflow that determines if an integer is even or odd.
    /// </summary>
    [ComVisibleAttribute(false)]
    public class EvenOddWf : System.Activities.Activity, System.ComponentModel.ISupportInitialize
    {
        
        /// <summary>
        /// Guards InitializeComponent so it loads at most once per instance, even though both the
        /// constructor and EndInit call it.
        /// </summary>
        private bool _contentLoaded;
        
        /// <summary>
        /// Stored as workflow arguments; a plain int assigned to NumberToCheck converts implicitly
        /// to an InArgument&lt;int&gt;.
        /// </summary>
        private InArgument<int> _NumberToCheck;
        
        private OutArgument<string> _OutputMsg;

        public EvenOddWf()
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Input Number
        /// </summary>
        public InArgument<int> NumberToCheck
        {
            get
            {
                return this._NumberToCheck;
            }
            set
            {
                this._NumberToCheck = value;
            }
        }
        
        /// <summary>
        /// Output Message
        /// </summary>
        public OutArgument<string> OutputMsg
        {
            get
            {
                return this._OutputMsg;
            }
            set
            {
                this._OutputMsg = value;
            }
        }
        
        
        #line 9 "EvenOddWf.xaml"
        /// <summary>
        /// The flag is set before loading, so if loading throws, later calls return without
        /// retrying. Setting RootObjectInstance to this makes the XAML fill in this object rather
        /// than create a new one. PrivateAccessTo lets the XAML set non-public members of
        /// EvenOddWf. The finally block disposes each reader, the writer and the stream only if it
        /// was created.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            string resourceLocator = this.FindResource();
            System.IO.Stream stream = typeof(EvenOddWf).Assembly.GetManifestResourceStream(resourceLocator);
            System.Xml.XmlReader reader = null;
            System.Xaml.XamlReader xamlReader = null;
            System.Xaml.XamlObjectWriter xamlWriter = null;
            try {
                System.Xaml.XamlSchemaContext schemaContext = XamlStaticHelperNamespace._XamlStaticHelper.SchemaContext;
                reader = System.Xml.XmlReader.Create(stream);
                System.Xaml.XamlXmlReaderSettings readerSettings = new System.Xaml.XamlXmlReaderSettings();
                readerSettings.LocalAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                readerSettings.AllowProtectedMembersOnRoot = true;
                xamlReader = new System.Xaml.XamlXmlReader(reader, schemaContext, readerSettings);
                System.Xaml.XamlObjectWriterSettings writerSettings = new System.Xaml.XamlObjectWriterSettings();
                writerSettings.RootObjectInstance = this;
                writerSettings.AccessLevel = System.Xaml.Permissions.XamlAccessLevel.PrivateAccessTo(typeof(EvenOddWf));
                xamlWriter = new System.Xaml.XamlObjectWriter(schemaContext, writerSettings);
                System.Xaml.XamlServices.Transform(xamlReader, xamlWriter);
            }
            finally {
                if ((reader != null)) {
                    ((System.IDisposable)(reader)).Dispose();
                }
                if ((xamlReader != null)) {
                    ((System.IDisposable)(xamlReader)).Dispose();
                }
                if ((xamlWriter != null)) {
                    ((System.IDisposable)(xamlWriter)).Dispose();
                }
                if ((stream != null)) {
                    ((System.IDisposable)(stream)).Dispose();
                }
            }
        }
        
        /// <summary>
        /// Returns the first manifest resource whose name contains ".EvenOddWf.g.xaml" or equals
        /// "EvenOddWf.g.xaml"; for example, "Ns.EvenOddWf.g.xaml" matches through Contains. Throws
        /// if no resource matches.
        /// </summary>
        private string FindResource()
        {
            string[] resourceNames = typeof(EvenOddWf).Assembly.GetManifestResourceNames();
            for (int i = 0; (i < resourceNames.Length); i = (i + 1)) {
                string resourceName = resourceNames[i];
                if ((resourceName.Contains(".EvenOddWf.g.xaml") || resourceName.Equals("EvenOddWf.g.xaml"))) {
                    return resourceName;
                }
            }
            throw new System.InvalidOperationException("Resource not found.");
        }
        
        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
        }
        
        /// <summary>
        /// Calls InitializeComponent, which returns at once if the constructor has already loaded
        /// the content.
        /// </summary>
        void System.ComponentModel.ISupportInitialize.EndInit()
        {
            this.InitializeComponent();
        }
    }
}

namespace XamlStaticHelperNamespace
{
    
    
    internal class _XamlStaticHelper
    {
        
        /// <summary>
        /// A weak reference lets an unused schema context be garbage-collected; the SchemaContext
        /// getter then builds a new one.
        /// </summary>
        private static System.WeakReference schemaContextField;
        
        private static System.Collections.Generic.IList<System.Reflection.Assembly> assemblyListField;
        
        internal static System.Xaml.XamlSchemaContext SchemaContext
        {
            get
            {
                System.Xaml.XamlSchemaContext schemaContext = null;
                if ((schemaContextField != null)) {
                    schemaContext = ((System.Xaml.XamlSchemaContext)(schemaContextField.Target));
                    if ((schemaContext != null)) {
                        return schemaContext;
                    }
                }
                // Uses the loaded assemblies when there are any; otherwise it falls back to a
                // default context.
                if ((AssemblyList.Count > 0)) {
                    schemaContext = new System.Xaml.XamlSchemaContext(AssemblyList);
                }
                else {
                    schemaContext = new System.Xaml.XamlSchemaContext();
                }
                schemaContextField = new System.WeakReference(schemaContext);
                return schemaContext;
            }
        }
        
        internal static System.Collections.Generic.IList<System.Reflection.Assembly> AssemblyList
        {
            get
            {
                // Loaded on first access and then reused for every later schema context.
                if ((assemblyListField == null)) {
                    assemblyListField = LoadAssemblies();
                }
                return assemblyListField;
            }
        }
        
        private static System.Collections.Generic.IList<System.Reflection.Assembly> LoadAssemblies()
        {
            System.Collections.Generic.IList<System.Reflection.Assembly> assemblies = new System.Collections.Generic.List<System.Reflection.Assembly>();
            assemblies.Add(Load("Microsoft.CSharp, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"));
            assemblies.Add(Load("mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblies.Add(Load("System.Activities, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35"));
            assemblies.Add(Load("System.Core, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblies.Add(Load("System.Data, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblies.Add(Load("System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblies.Add(Load("System.ServiceModel.Activities, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35"));
            assemblies.Add(Load("System.ServiceModel, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblies.Add(Load("System.Xaml, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblies.Add(Load("System.Xml, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblies.Add(Load("System.Xml.Linq, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            // The executing assembly is added last so that types defined in this project resolve
            // too.
            assemblies.Add(System.Reflection.Assembly.GetExecutingAssembly());
            return assemblies;
        }
        
        private static System.Reflection.Assembly Load(string assemblyNameVal)
        {
            System.Reflection.AssemblyName assemblyName = new System.Reflection.AssemblyName(assemblyNameVal);
            byte[] publicKeyToken = assemblyName.GetPublicKeyToken();
            System.Reflection.Assembly assembly = null;
            try {
                // First tries the exact full name. If that throws, it retries with only the simple
                // name and the same public key token, dropping version and culture. An exception
                // from the retry propagates to the caller.
                assembly = System.Reflection.Assembly.Load(assemblyName.FullName);
            }
            catch (System.Exception ) {
                System.Reflection.AssemblyName newAssemblyName = new System.Reflection.AssemblyName(assemblyName.Name);
                if ((publicKeyToken != null)) {
                    newAssemblyName.SetPublicKeyToken(publicKeyToken);
                }
                assembly = System.Reflection.Assembly.Load(newAssemblyName);
            }
            return assembly;
        }
    }
}
