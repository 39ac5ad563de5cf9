// Stand-in for the 2010 Azure SDK's Microsoft.WindowsAzure.Diagnostics: starting the monitor reports the storage account it would use; nothing is collected.
using System;
using Microsoft.WindowsAzure.ServiceRuntime;

namespace Microsoft.WindowsAzure.Diagnostics
{
    public class DiagnosticMonitor
    {
        private DiagnosticMonitor()
        {
        }

        public static DiagnosticMonitor Start(string diagnosticsStorageAccountConfigurationSettingName)
        {
            string account = RoleEnvironment.GetConfigurationSettingValue(diagnosticsStorageAccountConfigurationSettingName);
            Console.WriteLine("Diagnostics started with storage account {0}", account);
            return new DiagnosticMonitor();
        }
    }
}
