namespace TravelManagerWeb.TravelRequestSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="TravelRequestSvc.RequestTravel")]
    public interface RequestTravel {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RequestTravel/ProcessTravelRequest", ReplyAction="http://tempuri.org/RequestTravel/ProcessTravelRequestResponse")]
        void ProcessTravelRequest(TravelManagerWeb.TravelRequestSvc.ProcessTravelRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ProcessTravelRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public TravelDataLib.TravelRequestMsg TravelRequestMsg;
        
        public ProcessTravelRequest() {
        }
        
        public ProcessTravelRequest(TravelDataLib.TravelRequestMsg TravelRequestMsg) {
            this.TravelRequestMsg = TravelRequestMsg;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="TravelRequestSvc.IRequestTravelService")]
    public interface IRequestTravelService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRequestTravelService/ReceiveManagerApproval", ReplyAction="http://tempuri.org/IRequestTravelService/ReceiveManagerApprovalResponse")]
        void ReceiveManagerApproval(string travelRequestId, bool isApproved);
    }
}
