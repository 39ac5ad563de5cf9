/*
 * Stores and reads feedback entries in an Azure table named Feedback. Feedback is the table
 * entity, keyed by the month it was created in and a fresh GUID. FeedbackDataSource opens the
 * table, adds entities and lists one month's partition. It marks an entry as replied by reading it
 * and writing it back under its ETag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Azure;
using Azure.Data.Tables;
using Microsoft.WindowsAzure;

namespace FeedbackData
{
    /// <summary>
    /// One feedback entry, kept in the partition of the month (MMyyyy, UTC) it was given.
    /// </summary>
    public class Feedback : ITableEntity
    {
        /// <summary>
        /// These defaults apply only to new entries: when entities are read back from the table,
        /// the stored keys replace them.
        /// </summary>
        public Feedback()
        {
            PartitionKey = DateTime.UtcNow.ToString("MMyyyy");
            RowKey = Guid.NewGuid().ToString();
        }

        public string Name { get; set; }

        public string Email { get; set; }

        public string FeedbackMessage { get; set; }

        public bool RequestReply { get; set; }

        public bool ReplySent { get; set; }

        public string PartitionKey { get; set; }

        public string RowKey { get; set; }

        public DateTimeOffset? Timestamp { get; set; }

        public ETag ETag { get; set; }
    }

    /// <summary>
    /// The Feedback table of the storage account that the DataConnectionString setting names.
    /// </summary>
    public class FeedbackDataSource
    {
        private readonly TableClient table;

        public FeedbackDataSource()
        {
            var account = CloudStorageAccount.FromConfigurationSetting("DataConnectionString");
            table = new TableClient(account.ConnectionString, "Feedback");
            table.CreateIfNotExists();
        }

        public void AddFeedback(Feedback feedback)
        {
            table.AddEntity(feedback);
        }

        public IEnumerable<Feedback> GetFeedback(string partitionMmYyyy)
        {
            // ToList runs the partition query at once and returns every matching entity, so an
            // unknown partition gives an empty list.
            return table.Query<Feedback>(feedback => feedback.PartitionKey == partitionMmYyyy).ToList();
        }

        public void SetReplySent(string partition, string rowKey)
        {
            Feedback feedback = table.GetEntity<Feedback>(partition, rowKey).Value;
            feedback.ReplySent = true;
            // Passing the ETag just read makes the update fail, rather than overwrite, if the
            // entity changed in the meantime.
            table.UpdateEntity(feedback, feedback.ETag);
        }
    }
}
