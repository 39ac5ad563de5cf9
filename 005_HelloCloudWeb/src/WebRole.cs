using System.Linq;

namespace HelloCloudWeb
{
    public class WebRole : Microsoft.WindowsAzure.ServiceRuntime.RoleEntryPoint
    {
        public override bool OnStart()
        {
            // Must start before the handler is hooked so diagnostics cover the whole run.
            Microsoft.WindowsAzure.Diagnostics.DiagnosticMonitor.Start("DiagnosticsConnectionString");

            // For information on handling configuration changes
            // see the MSDN topic at http://go.microsoft.com/fwlink/?LinkId=166357.
            Microsoft.WindowsAzure.ServiceRuntime.RoleEnvironment.Changing += RoleEnvironmentChanging;
            // Returning false would keep the instance from starting.
            return base.OnStart();
        }

        /// <summary>
        /// Runs before a change is applied; cancelling for any configuration-setting change
        /// restarts the instance so settings are reread at start, while other change kinds still
        /// apply in place.
        /// </summary>
        private void RoleEnvironmentChanging(object sender, Microsoft.WindowsAzure.ServiceRuntime.RoleEnvironmentChangingEventArgs e)
        {
            // If a configuration setting is changing
            if (e.Changes.Any(change => change is Microsoft.WindowsAzure.ServiceRuntime.RoleEnvironmentConfigurationSettingChange))
            {
                // Set e.Cancel to true to restart this role instance
                e.Cancel = true;
            }
        }
    }
}
