namespace TravelManagerWeb.TravelRequestSvc {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RequestTravelServiceClient : System.ServiceModel.ClientBase<TravelManagerWeb.TravelRequestSvc.IRequestTravelService>, TravelManagerWeb.TravelRequestSvc.IRequestTravelService {
        
        public RequestTravelServiceClient() {
        }
        
        public RequestTravelServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RequestTravelServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RequestTravelServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RequestTravelServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public void ReceiveManagerApproval(string travelRequestId, bool isApproved) {
            base.Channel.ReceiveManagerApproval(travelRequestId, isApproved);
        }
    }
}
