namespace TravelRequestService.VendorReservationSrv {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BookTravel", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class BookTravelRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string reservationId;
        
        public BookTravelRequest() {
        }
        
        public BookTravelRequest(string reservationId) {
            this.reservationId = reservationId;
        }
    }
}

namespace TravelRequestService.VendorReservationSrv {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BookTravelResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class BookTravelResponse {
        
        public BookTravelResponse() {
        }
    }
}

namespace TravelRequestService.VendorReservationSrv {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="VendorReservationSrv.ITravelBooking")]
    public interface ITravelBooking {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITravelBooking/BookTravel", ReplyAction="http://tempuri.org/ITravelBooking/BookTravelResponse")]
        TravelRequestService.VendorReservationSrv.BookTravelResponse BookTravel(TravelRequestService.VendorReservationSrv.BookTravelRequest request);
    }    
}
