/*
 * Hosts TravelRequestWorkflowService with WCF and prints the address of every endpoint once the
 * host is open. It serves until Enter is pressed, and disposing the host then closes it.
 */
using System;
using System.ServiceModel;

namespace TravelRequestService
{
    class Program
    {
        static void Main(string[] args)
        {
            using (ServiceHost host = new ServiceHost(typeof(TravelRequestWorkflowService)))
            {
                host.Open();
                foreach (var endpoint in host.Description.Endpoints)
                {
                    Console.WriteLine("Travel request service listening at {0}", endpoint.Address);
                }
                Console.WriteLine("Press Enter to stop.");
                Console.ReadLine();
            }
        }
    }
}
