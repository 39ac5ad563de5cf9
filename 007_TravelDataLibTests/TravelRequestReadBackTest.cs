using System;
using System.IO;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Mono.Data.Sqlite;
using TravelDataLib;

namespace TravelDataLibTests
{
	[TestClass()]
	public class TravelRequestReadBackTest
	{
		[TestMethod()]
		public void CompletedRequestKeepsItsDecisionAndIsNoLongerPending()
		{
			string id = Guid.NewGuid().ToString();
			TravelRequestDataAccess.Save(new TravelRequestMsg { Id = id, Name = "Trip", Justification = "Fair", RequesterId = "jdoe",
				TravelEstimate = 99.5, VendorReservationId = "res-1", WorkflowInstanceId = "wf-1", CreationDate = DateTime.Now, ApprovalManagerId = "jdoemgr" });
			Assert.AreEqual("jdoe 99.5 wf-1 0 1", ReadBack(id, "RequesterId || ' ' || TravelEstimate || ' ' || WorkflowInstanceId || ' ' || IsApproved || ' ' || (IsComplete = 0)"));

			TravelRequestDataAccess.Complete(new TravelRequestMsg { Id = id, IsApproved = true, ApprovalManagerId = "boss" });
			Assert.AreEqual("1 boss 0", ReadBack(id, "IsApproved || ' ' || ApprovalManagerId || ' ' || (IsComplete = 0)"));
		}

		private static string ReadBack(string id, string columns)
		{
			string file = Path.Combine(Environment.GetEnvironmentVariable("SQLCLIENT_DATA_DIR") ?? ".", "TravelRequests.db");
			using (var cn = new SqliteConnection("Data Source=" + file))
			{
				cn.Open();
				var cmd = new SqliteCommand("SELECT " + columns + " FROM TravelRequests WHERE Id = @id", cn);
				cmd.Parameters.AddWithValue("@id", id);
				return (string)cmd.ExecuteScalar();
			}
		}
	}
}
