/*
 * Tests the travel request service and its data layer. It sends requests and decisions to the
 * service's two endpoints on a fixed local port, starting the vendor service as a separate mono
 * process when booking is needed. It checks the stored rows by reading the SQLite database
 * directly. Each request gets a new GUID id, so checks read only its own row.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.ServiceModel;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Mono.Data.Sqlite;
using TravelDataLib;
using TravelManagerWeb.TravelRequestSvc;

namespace Tests
{
    [TestClass]
    public class TravelTests
    {
        /// <summary>
        /// Runs one SQL expression over the row with the given id in TravelRequests.db, under the
        /// SQLCLIENT_DATA_DIR folder. It returns the scalar result as invariant-culture text. Tests
        /// join columns with spaces, and booleans come out as 0 or 1.
        /// </summary>
        internal static string Read(string id, string column)
        {
            string file = Path.Combine(Environment.GetEnvironmentVariable("SQLCLIENT_DATA_DIR"), "TravelRequests.db");
            using (var connection = new SqliteConnection("Data Source=" + file))
            {
                connection.Open();
                var command = new SqliteCommand("SELECT " + column + " FROM TravelRequests WHERE Id = @id", connection);
                command.Parameters.AddWithValue("@id", id);
                return Convert.ToString(command.ExecuteScalar(), CultureInfo.InvariantCulture);
            }
        }

        private static string SendRequest()
        {
            var msg = new TravelRequestMsg
            {
                Id = Guid.NewGuid().ToString(), Name = "Trip", Justification = "Customer visit", RequesterId = "jdoe",
                TravelEstimate = 450, VendorReservationId = Guid.NewGuid().ToString(), CreationDate = DateTime.Now,
                ApprovalManagerId = "Unknown", IsApproved = false, WorkflowInstanceId = "TBD"
            };
            var client = new RequestTravelClient(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:8010/RequestTravel"));
            client.ProcessTravelRequest(msg);
            client.Close();
            return msg.Id;
        }

        internal static Process StartVendor()
        {
            string vendor = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../012_VendorReservationService/bin/Debug/VendorReservationService.exe");
            var start = new ProcessStartInfo("mono", vendor) { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
            var process = Process.Start(start);
            // Reading the first output line waits until the vendor host has opened and printed its
            // address.
            StringAssert.StartsWith(process.StandardOutput.ReadLine(), "Vendor reservation service listening");
            return process;
        }

        private static void Decide(string id, bool isApproved)
        {
            var client = new RequestTravelServiceClient(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:8010/ManagerApproval"));
            client.ReceiveManagerApproval(id, isApproved);
            client.Close();
        }

        [TestMethod]
        public void SaveAndCompleteStoreTheRequestAndItsDecision()
        {
            string id = Guid.NewGuid().ToString();
            TravelRequestDataAccess.Save(new TravelRequestMsg { Id = id, RequesterId = "jdoe", TravelEstimate = 99.5, ApprovalManagerId = "jdoemgr" });
            // Save stores the estimate and manager with both flags at 0. Complete then sets
            // approval, manager and completion, so estimate 99.5 with flags 0 0 becomes approved
            // 1, the new manager, and complete 1.
            Assert.AreEqual("99.5 jdoemgr 0 0", Read(id, "TravelEstimate || ' ' || ApprovalManagerId || ' ' || IsApproved || ' ' || IsComplete"));
            TravelRequestDataAccess.Complete(new TravelRequestMsg { Id = id, IsApproved = true, ApprovalManagerId = "boss" });
            Assert.AreEqual("1 boss 1", Read(id, "IsApproved || ' ' || ApprovalManagerId || ' ' || IsComplete"));
        }

        [TestMethod]
        public void RequestIsQueuedWithTheRequestersManagerAndAWorkflowInstance()
        {
            string id = SendRequest();
            Assert.AreEqual("jdoemgr 0", Read(id, "ApprovalManagerId || ' ' || IsComplete"));
            // Guid.Parse throws unless the stored workflow instance id is a GUID, so the value
            // sent with the message must have been replaced.
            Guid.Parse(Read(id, "WorkflowInstanceId"));
        }

        [TestMethod]
        public void ApprovalBooksAtTheVendorAndFailsWithoutIt()
        {
            using (Process vendor = StartVendor())
            {
                string approved = SendRequest();
                Decide(approved, true);
                Assert.AreEqual("1 1", Read(approved, "IsApproved || ' ' || IsComplete"));
                // A line on standard input lets the vendor's ReadLine return, so it closes its
                // host and exits before the next request is sent.
                vendor.StandardInput.WriteLine();
                vendor.WaitForExit();
            }
            string failing = SendRequest();
            // With no vendor running, approval fails with a SOAP fault.
            Assert.ThrowsExactly<FaultException>(() => Decide(failing, true));
        }

        [TestMethod]
        public void RejectionIsStoredAndCallsNoVendor()
        {
            string id = SendRequest();
            Decide(id, false);
            // A rejection is stored as not approved but complete, with no vendor running.
            Assert.AreEqual("0 1", Read(id, "IsApproved || ' ' || IsComplete"));
        }
    }
}
