using FeedbackData;
using Microsoft.WindowsAzure;
using Microsoft.WindowsAzure.Diagnostics;
using Microsoft.WindowsAzure.ServiceRuntime;
using System.Linq;

namespace UnleashedFeedbackWeb
{
    public class WebRole : RoleEntryPoint
    {
        /// <summary>
        /// Starts diagnostics and wires storage settings before the role takes requests.
        /// </summary>
        public override bool OnStart()
        {
            DiagnosticMonitor.Start("DiagnosticsConnectionString");

            // For information on handling configuration changes
            // see the MSDN topic at http://go.microsoft.com/fwlink/?LinkId=166357.

            RoleEnvironment.Changing += RoleEnvironmentChanging;

            // Lets CloudStorageAccount read named settings from the role configuration; must run
            // before any storage account is created from configuration.
            CloudStorageAccount.SetConfigurationSettingPublisher((configName, configSetter) =>
            {
                // Provide the configSetter with the initial value
                configSetter(RoleEnvironment.GetConfigurationSettingValue(configName));
            });

            return base.OnStart();
        }

        private void RoleEnvironmentChanging(object sender, RoleEnvironmentChangingEventArgs e)
        {
            // If a configuration setting is changing make sure that
            // BEFORE the setting is changed, the role is recycled.
            if (e.Changes.Any(change => change is RoleEnvironmentConfigurationSettingChange))
            {
                // Cancelling makes the role restart, so it picks up the new settings instead of
                // running with stale ones.
                e.Cancel = true;
            }
        }
    }
}
