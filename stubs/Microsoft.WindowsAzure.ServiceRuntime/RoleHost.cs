// Stand-in for the Azure role host (fabric or compute emulator): runs the site's role in the site's process, from ServiceConfiguration.cscfg.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Compilation;
using System.Xml.Linq;

namespace Microsoft.WindowsAzure.ServiceRuntime
{
    /// <summary>
    /// Registered as an HTTP module: before the site serves its first request it reads the role's settings and runs the
    /// role's OnStart; when the .cscfg file changes it raises RoleEnvironment.Changing, and restarts the role when a
    /// handler cancels.
    /// </summary>
    public sealed class RoleHost : IHttpModule
    {
        private static readonly object gate = new object();
        private static FileSystemWatcher watcher;
        private static XElement role;

        public void Init(HttpApplication context)
        {
            lock (gate)
            {
                if (watcher != null)
                {
                    return;
                }
                string folder = HttpRuntime.AppDomainAppPath;
                Apply(Read(folder));
                // The return value of OnStart is ignored and Run is never called, whereas the
                // Azure host stops the instance when OnStart returns false and calls Run after it
                // returns true.
                Type roleType = BuildManager.GetReferencedAssemblies().Cast<System.Reflection.Assembly>()
                    .SelectMany(a => a.GetTypes()).First(t => t.IsSubclassOf(typeof(RoleEntryPoint)) && !t.IsAbstract);
                ((RoleEntryPoint)Activator.CreateInstance(roleType)).OnStart();
                Console.WriteLine("Role {0} started", roleType);
                watcher = new FileSystemWatcher(folder, "ServiceConfiguration.cscfg");
                watcher.Changed += (sender, e) => ConfigurationChanged(folder);
                watcher.Created += (sender, e) => ConfigurationChanged(folder);
                watcher.Renamed += (sender, e) => ConfigurationChanged(folder);
                watcher.EnableRaisingEvents = true;
            }
        }

        public void Dispose()
        {
        }

        private static XElement Read(string folder)
        {
            XElement configuration = XElement.Load(Path.Combine(folder, "ServiceConfiguration.cscfg"));
            return configuration.Elements().First(e => e.Name.LocalName == "Role");
        }

        private static Dictionary<string, string> Settings(XElement roleElement)
        {
            return roleElement.Descendants().Where(e => e.Name.LocalName == "Setting")
                .ToDictionary(e => (string)e.Attribute("name"), e => (string)e.Attribute("value"));
        }

        private static string Instances(XElement roleElement)
        {
            return (string)roleElement.Elements().First(e => e.Name.LocalName == "Instances").Attribute("count");
        }

        private static void Apply(XElement roleElement)
        {
            role = roleElement;
            RoleEnvironment.Settings = Settings(roleElement);
        }

        private static void ConfigurationChanged(string folder)
        {
            lock (gate)
            {
                XElement next;
                try
                {
                    next = Read(folder);
                }
                catch (Exception)
                {
                    return;
                }
                Dictionary<string, string> settings = Settings(next);
                var changes = settings.Keys.Union(RoleEnvironment.Settings.Keys)
                    .Where(name => !settings.ContainsKey(name) || !RoleEnvironment.Settings.ContainsKey(name) || settings[name] != RoleEnvironment.Settings[name])
                    .Select(name => (RoleEnvironmentChange)new RoleEnvironmentConfigurationSettingChange(name)).ToList();
                if (Instances(next) != Instances(role))
                {
                    changes.Add(new RoleEnvironmentTopologyChange((string)next.Attribute("name")));
                }
                if (changes.Count == 0)
                {
                    return;
                }
                // No RoleEnvironment.Changed event follows once the new settings are applied,
                // unlike the Azure SDK, which raises Changed after a change that was not
                // cancelled.
                bool cancel = RoleEnvironment.RaiseChanging(changes);
                Console.WriteLine("Role environment changing ({0}); cancelled: {1}", string.Join(", ", changes), cancel);
                if (cancel)
                {
                    watcher.EnableRaisingEvents = false;
                    HttpRuntime.UnloadAppDomain();
                }
                else
                {
                    Apply(next);
                }
            }
        }
    }
}
