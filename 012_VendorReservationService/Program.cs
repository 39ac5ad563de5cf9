/*
 * Hosts the TravelBooking service and prints only its first endpoint's address as the first output
 * line, which the tests wait for. It stops when Enter is pressed.
 */
using System;
using System.ServiceModel;

namespace VendorReservationService
{
    class Program
    {
        static void Main(string[] args)
        {
            using (ServiceHost host = new ServiceHost(typeof(TravelBooking)))
            {
                host.Open();
                Console.WriteLine("Vendor reservation service listening at {0}", host.Description.Endpoints[0].Address);
                Console.WriteLine("Press Enter to stop.");
                Console.ReadLine();
            }
        }
    }
}
