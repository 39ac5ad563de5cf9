using System.Activities;

namespace TravelRequestService
{
    public sealed class TraveRequestQueueAddActivity : CodeActivity
    {
        private InArgument<TravelDataLib.TravelRequestMsg> _travelRequest;
        private InArgument<string> _managerId;

        /// <summary>
        /// Travel Request Info
        /// </summary>
        public InArgument<TravelDataLib.TravelRequestMsg> TravelRequest
        {
            set { _travelRequest = value; }
            get { return _travelRequest; }
        }

        /// <summary>
        /// Manager ID
        /// </summary>
        public InArgument<string> ManagerId
        {
            set { _managerId = value; }
            get { return _managerId; }
        }
       
        protected override void Execute(CodeActivityContext context)
        {
            TravelDataLib.TravelRequestMsg request = context.GetValue(this.TravelRequest);
            request.WorkflowInstanceId = context.WorkflowInstanceId.ToString();
            request.ApprovalManagerId = context.GetValue(this.ManagerId);
            TravelDataLib.TravelRequestDataAccess.Save(request);
        }
    }
}
