/*
 * Implements both travel service contracts in one class. Each travel request has its requester's
 * manager looked up and is queued with that manager. It then waits in a shared in-memory table
 * until a decision for its id arrives. The decision completes the request and, when approved,
 * books the vendor reservation. The contract types carry the same SOAP actions and body namespace
 * as the client proxy's, so the calls match.
 */
using System.Activities;
using System.Collections.Generic;
using System.ServiceModel;
using TravelDataLib;
using TravelRequestService.VendorReservationSrv.Activities;
using UserLookupActivityLib;

namespace TravelRequestService
{
    [ServiceContract(Namespace = "http://tempuri.org/")]
    public interface RequestTravel
    {
        [OperationContract(Action = "http://tempuri.org/RequestTravel/ProcessTravelRequest", ReplyAction = "http://tempuri.org/RequestTravel/ProcessTravelRequestResponse")]
        void ProcessTravelRequest(ProcessTravelRequest request);
    }

    [MessageContract(IsWrapped = false)]
    public class ProcessTravelRequest
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public TravelRequestMsg TravelRequestMsg;
    }

    [ServiceContract(Namespace = "http://tempuri.org/")]
    public interface IRequestTravelService
    {
        [OperationContract(Action = "http://tempuri.org/IRequestTravelService/ReceiveManagerApproval", ReplyAction = "http://tempuri.org/IRequestTravelService/ReceiveManagerApprovalResponse")]
        void ReceiveManagerApproval(string travelRequestId, bool isApproved);
    }

    /// <summary>
    /// The travel request workflow: a request waits, kept in memory, for its manager's decision.
    /// </summary>
    public class TravelRequestWorkflowService : RequestTravel, IRequestTravelService
    {
        /// <summary>
        /// This field is static so that the approval call, which may reach a different service
        /// object than the request call, still finds the entry. It maps a request id to the message
        /// and its manager id, and every access takes the lock.
        /// </summary>
        private static readonly Dictionary<string, KeyValuePair<TravelRequestMsg, string>> waiting =
            new Dictionary<string, KeyValuePair<TravelRequestMsg, string>>();

        public void ProcessTravelRequest(ProcessTravelRequest request)
        {
            TravelRequestMsg msg = request.TravelRequestMsg;
            string managerId = WorkflowInvoker.Invoke(new GetUsersManagerActivity { UserId = msg.RequesterId });
            WorkflowInvoker.Invoke(new TraveRequestQueueAddActivity { TravelRequest = msg, ManagerId = managerId });
            lock (waiting)
            {
                // The entry is added only after both activities succeed, so a failed lookup or
                // queue step leaves nothing waiting. A repeated id replaces the earlier entry.
                waiting[msg.Id] = new KeyValuePair<TravelRequestMsg, string>(msg, managerId);
            }
        }

        public void ReceiveManagerApproval(string travelRequestId, bool isApproved)
        {
            KeyValuePair<TravelRequestMsg, string> request;
            lock (waiting)
            {
                // An unknown or already decided id throws KeyNotFoundException here, before any
                // activity runs.
                request = waiting[travelRequestId];
                waiting.Remove(travelRequestId);
            }
            // Completion runs before booking, so if the booking call fails, completion has already
            // run and the entry is already gone.
            WorkflowInvoker.Invoke(new CompleteTravelRequest { TravelRequest = request.Key, ManagerId = request.Value, IsApproved = isApproved });
            if (isApproved)
            {
                WorkflowInvoker.Invoke(new BookTravel
                {
                    reservationId = request.Key.VendorReservationId,
                    EndpointConfigurationName = "BasicHttpBinding_ITravelBooking"
                });
            }
        }
    }
}
