using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using TravelDataLib;

namespace TravelDataLibTests
{
	/// <summary>
	///This is a test class for TravelRequestDataAccessTest and is intended
	///to contain all TravelRequestDataAccessTest Unit Tests
	///</summary>
	[TestClass()]
	public class TravelRequestDataAccessTest
	{
		private TestContext testContextInstance;
		/// <summary>
		///Gets or sets the test context which provides
		///information about and functionality for the current test run.
		///</summary>
		public TestContext TestContext
		{
			get
			{
				return testContextInstance;
			}
			set
			{
				testContextInstance = value;
			}
		}
		/// <summary>
		///A test for Save
		///</summary>
		[TestMethod()]
		public void SaveTest()
		{
			TravelRequestMsg req = new TravelRequestMsg();

			// Fixed Id, so repeated runs save the same key each time, while the two Guid fields
			// get fresh values per run.
			req.Id = "54bdaf1e-1807-4ff9-a67c-cc1fba3a825f";
			req.IsApproved = false;
			req.Justification = "I want travel.";
			req.Name = "My Request";
			req.RequesterId = "jdoe";
			req.TravelEstimate = 1234;
			req.VendorReservationId = Guid.NewGuid().ToString();
			req.WorkflowInstanceId = Guid.NewGuid().ToString();
			req.CreationDate = DateTime.Now;
			req.ApprovalManagerId = "managerId";
			// No assertion follows, so this test passes whenever Save returns without throwing;
			// the stored row is never read back.
			TravelRequestDataAccess.Save(req);
		}

		/// <summary>
		///A test for Complete
		///</summary>
		[TestMethod()]
		public void CompleteTest()
		{
			TravelRequestMsg msg = new TravelRequestMsg();
			msg.Id = "09e43d36-4649-4fc6-b6ae-d718b8b53999";
			msg.IsApproved = true;
			msg.ApprovalManagerId = "managerId";
			// Only Id, IsApproved and ApprovalManagerId are set here; every other field stays at
			// its default when passed to Complete.
			TravelRequestDataAccess.Complete(msg);
		}
	}
}
