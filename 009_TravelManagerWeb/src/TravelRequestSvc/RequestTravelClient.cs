namespace TravelManagerWeb.TravelRequestSvc {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RequestTravelClient : System.ServiceModel.ClientBase<TravelManagerWeb.TravelRequestSvc.RequestTravel>, TravelManagerWeb.TravelRequestSvc.RequestTravel {
        
        public RequestTravelClient() {
        }
        
        public RequestTravelClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RequestTravelClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RequestTravelClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RequestTravelClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void TravelManagerWeb.TravelRequestSvc.RequestTravel.ProcessTravelRequest(TravelManagerWeb.TravelRequestSvc.ProcessTravelRequest request) {
            base.Channel.ProcessTravelRequest(request);
        }
        
        public void ProcessTravelRequest(TravelDataLib.TravelRequestMsg TravelRequestMsg) {
            TravelManagerWeb.TravelRequestSvc.ProcessTravelRequest inValue = new TravelManagerWeb.TravelRequestSvc.ProcessTravelRequest();
            inValue.TravelRequestMsg = TravelRequestMsg;
            ((TravelManagerWeb.TravelRequestSvc.RequestTravel)(this)).ProcessTravelRequest(inValue);
        }
    }
}
