/*
 * Declares a WCF service contract with one booking operation, whose implementation only copies the
 * given reservation id into a local variable.
 */
using System.ServiceModel;

namespace VendorReservationService
{
    [ServiceContract]
    public interface ITravelBooking
    {
        [OperationContract]
        void BookTravel(string reservationId);
    }

    public class TravelBooking : ITravelBooking
    {
        public void BookTravel(string reservationId)
        {
            string key = reservationId;
        }
    }

}
