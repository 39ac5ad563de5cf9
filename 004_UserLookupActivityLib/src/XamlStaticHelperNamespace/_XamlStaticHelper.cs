/*
 * Builds and caches a XamlSchemaContext over a fixed list of framework assemblies plus the
 * executing assembly. The assembly list is loaded once, on first access, and then reused. The
 * context is held only through a weak reference, so SchemaContext rebuilds it from the cached list
 * once the collector reclaims it. Each assembly load tries the full name first, then falls back to
 * the simple name with its public key token.
 */
namespace XamlStaticHelperNamespace
{
    using System;
    using System.Reflection;
    using System.Xaml;
    using System.Collections.Generic;
    internal class _XamlStaticHelper
    {
        /// <summary>
        /// A weak reference lets the context be collected when no caller holds it, at the cost of
        /// rebuilding it later.
        /// </summary>
        private static WeakReference schemaContextField;
        private static IList<Assembly> assemblyListField;
        internal static XamlSchemaContext SchemaContext
        {
            get
            {
                 XamlSchemaContext schemaContextLocal = null;
                 if ((schemaContextField != null))
                 {
                     // Target becomes null once the context has been collected, so control falls
                     // through to build a fresh one.
                     schemaContextLocal = ((XamlSchemaContext)(schemaContextField.Target));
                     if ((schemaContextLocal != null))
                     {
                        return schemaContextLocal;
                     }
                 }
                 // LoadAssemblies adds twelve entries, so the parameterless constructor is reached
                 // only if that list ends up empty.
                 if ((AssemblyList.Count > 0))
                 {
                    schemaContextLocal = new XamlSchemaContext(AssemblyList);
                 }
                 else
                 {
                    schemaContextLocal = new XamlSchemaContext();
                 }
                 // A new weak reference is stored on each rebuild, and the strong local that is
                 // returned keeps the new context alive for this caller.
                 schemaContextField = new WeakReference(schemaContextLocal);
                 return schemaContextLocal;
            }
        }

        internal static IList<Assembly> AssemblyList
        {
            get
            {
                if ((assemblyListField == null))
                {
                    assemblyListField = LoadAssemblies();
                }
                return assemblyListField;
            }
        }
        private static IList<Assembly> LoadAssemblies()
        {
            IList<Assembly> assemblyListLocal = new List<Assembly>();
            assemblyListLocal.Add(Load("Microsoft.CSharp, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"));
            assemblyListLocal.Add(Load("mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblyListLocal.Add(Load("System.Activities, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35"));
            assemblyListLocal.Add(Load("System.Core, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblyListLocal.Add(Load("System.Data, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblyListLocal.Add(Load("System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblyListLocal.Add(Load("System.ServiceModel.Activities, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35"));
            assemblyListLocal.Add(Load("System.ServiceModel, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblyListLocal.Add(Load("System.Xaml, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblyListLocal.Add(Load("System.Xml, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblyListLocal.Add(Load("System.Xml.Linq, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            // The executing assembly goes last so that the context can also resolve this library's
            // own types.
            assemblyListLocal.Add(Assembly.GetExecutingAssembly());
            return assemblyListLocal;
        }
        private static Assembly Load(string assemblyNameVal)
        {
            AssemblyName assemblyNameLocal = new AssemblyName(assemblyNameVal);
            // The token is read before the first attempt so that the fallback can keep the
            // strong-name identity while dropping version and culture.
            byte[] publicKeyToken = assemblyNameLocal.GetPublicKeyToken();
            Assembly assemblyLocal = null;
            try
            {
                assemblyLocal = Assembly.Load(assemblyNameLocal.FullName);
            }
            catch (System.Exception )
            {
                // The fallback keeps only the simple name and the token, for example "System.Xml"
                // plus its token, so the loader may bind to whatever version is available; if this
                // load also fails, its exception propagates.
                AssemblyName partialAssemblyName = new AssemblyName(assemblyNameLocal.Name);
                if ((publicKeyToken != null))
                {
                    partialAssemblyName.SetPublicKeyToken(publicKeyToken);
                }
                assemblyLocal = Assembly.Load(partialAssemblyName);
            }
            return assemblyLocal;
        }
    }
}
