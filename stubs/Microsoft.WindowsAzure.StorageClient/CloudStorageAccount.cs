// Stand-in for the 2010 Azure SDK's CloudStorageAccount (Microsoft.WindowsAzure.StorageClient): an account's connection string, read from a configuration setting through the registered publisher.
using System;

namespace Microsoft.WindowsAzure
{
    public sealed class CloudStorageAccount
    {
        private static Action<string, Func<string, bool>> publisher;

        private CloudStorageAccount(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; }

        public static void SetConfigurationSettingPublisher(Action<string, Func<string, bool>> configurationSettingPublisher)
        {
            publisher = configurationSettingPublisher;
        }

        public static CloudStorageAccount FromConfigurationSetting(string settingName)
        {
            if (publisher == null)
            {
                throw new InvalidOperationException("SetConfigurationSettingPublisher must be called before FromConfigurationSetting.");
            }
            string value = null;
            publisher(settingName, setting =>
            {
                value = setting;
                return true;
            });
            // The value is kept unparsed, whereas the SDK parses it and throws on a malformed
            // connection string.
            return new CloudStorageAccount(value);
        }
    }
}
