namespace TravelRequestService {
    using System.Activities;
    
    
    public sealed class CompleteTravelRequest : CodeActivity {
        
        private InArgument<TravelDataLib.TravelRequestMsg> _travelRequest;
        
        private InArgument<string> _managerId;
        
        private InArgument<bool> _isApproved;
        
        public InArgument<TravelDataLib.TravelRequestMsg> TravelRequest {
            get {
                return this._travelRequest;
            }
            set {
                this._travelRequest = value;
            }
        }
        
        public InArgument<string> ManagerId {
            get {
                return this._managerId;
            }
            set {
                this._managerId = value;
            }
        }
        
        public InArgument<bool> IsApproved {
            get {
                return this._isApproved;
            }
            set {
                this._isApproved = value;
            }
        }
        
        protected override void Execute(CodeActivityContext context) {
            TravelDataLib.TravelRequestMsg request = context.GetValue(this.TravelRequest);
            request.ApprovalManagerId = context.GetValue(this.ManagerId);
            request.IsApproved = context.GetValue(this.IsApproved);
            TravelDataLib.TravelRequestDataAccess.Complete(request);
        }
    }
}
