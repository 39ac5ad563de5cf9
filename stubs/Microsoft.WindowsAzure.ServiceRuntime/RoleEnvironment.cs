// Stand-in for the 2010 Azure SDK's Microsoft.WindowsAzure.ServiceRuntime (role entry point and environment), which no registry serves.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Microsoft.WindowsAzure.ServiceRuntime
{
    /// <summary>
    /// Only OnStart is imitated; the SDK's RoleEntryPoint also has Run and OnStop.
    /// </summary>
    public abstract class RoleEntryPoint
    {
        public virtual bool OnStart()
        {
            return true;
        }
    }

    public static class RoleEnvironment
    {
        internal static IDictionary<string, string> Settings = new Dictionary<string, string>();

        public static event EventHandler<RoleEnvironmentChangingEventArgs> Changing;

        public static string GetConfigurationSettingValue(string configurationSettingName)
        {
            // A missing name throws KeyNotFoundException here, whereas the Azure SDK throws
            // RoleEnvironmentException.
            return Settings[configurationSettingName];
        }

        internal static bool RaiseChanging(IList<RoleEnvironmentChange> changes)
        {
            var args = new RoleEnvironmentChangingEventArgs(new ReadOnlyCollection<RoleEnvironmentChange>(changes));
            Changing?.Invoke(null, args);
            return args.Cancel;
        }
    }

    public class RoleEnvironmentChangingEventArgs : CancelEventArgs
    {
        internal RoleEnvironmentChangingEventArgs(ReadOnlyCollection<RoleEnvironmentChange> changes)
        {
            Changes = changes;
        }

        public ReadOnlyCollection<RoleEnvironmentChange> Changes { get; }
    }

    public abstract class RoleEnvironmentChange
    {
    }

    public class RoleEnvironmentConfigurationSettingChange : RoleEnvironmentChange
    {
        internal RoleEnvironmentConfigurationSettingChange(string configurationSettingName)
        {
            ConfigurationSettingName = configurationSettingName;
        }

        public string ConfigurationSettingName { get; }

        public override string ToString()
        {
            return "setting " + ConfigurationSettingName;
        }
    }

    public class RoleEnvironmentTopologyChange : RoleEnvironmentChange
    {
        internal RoleEnvironmentTopologyChange(string roleName)
        {
            RoleName = roleName;
        }

        public string RoleName { get; }

        public override string ToString()
        {
            return "topology of " + RoleName;
        }
    }
}
