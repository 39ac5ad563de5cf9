/*
 * Walks a customer profile client through every operation. It lists active customers, reads one,
 * then creates a customer, reads it back, changes its title and updates it, and confirms the
 * change. Finally it deletes the customer and lists again. The client takes its endpoint from
 * configuration.
 */
using System;
using System.Data;
using CustomerManager.CustomerProfileService;

namespace CustomerManagerExample
{
    class Program
    {
        static void Main(string[] args)
        {
            var client = new CustomerProfileSoapClient();
            PrintCustomers(client);

            Customer customer = client.GetCustomer("BLUEH");
            Console.WriteLine("Got {0}: {1}, {2}", customer.Id, customer.CompanyName, customer.City);

            client.CreateCustomer(new Customer
            {
                Id = "NEWCO", CompanyName = "New Company", Name = "Sam Lee", Title = "Owner",
                Address = "1 Main St.", City = "Springfield", Region = "IL", PostalCode = "62701",
                Country = "USA", Phone = "555-0100", Fax = ""
            });
            customer = client.GetCustomer("NEWCO");
            customer.Title = "President";
            // The update sends the whole record read back from the service, with only Title
            // changed.
            client.UpdateCustomer(customer);
            customer = client.GetCustomer("NEWCO");
            Console.WriteLine("Created and updated {0}: {1}, {2}", customer.Id, customer.Name, customer.Title);

            client.DeleteCustomer("NEWCO");
            PrintCustomers(client);
            client.Close();
        }

        static void PrintCustomers(CustomerProfileSoapClient client)
        {
            Console.WriteLine("Active customers:");
            // The active list is a DataSet whose first table uses the columns CustomerID and
            // ContactName, which differ from the Customer property names.
            foreach (DataRow row in client.GetActiveCustomers().Tables[0].Rows)
            {
                Console.WriteLine("  {0} {1} ({2})", row["CustomerID"], row["CompanyName"], row["ContactName"]);
            }
        }
    }
}
