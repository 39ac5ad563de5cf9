/*
 * Checks the customer profile web service end to end through the SOAP client at a fixed local
 * address. It covers listing, reading with empty text for missing values, and a create, update and
 * delete round trip. It also covers an unknown id and a duplicate create. Each call builds a new
 * client proxy.
 */
using System.Data;
using System.Linq;
using System.ServiceModel;
using CustomerManager.CustomerProfileService;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Tests
{
    [TestClass]
    public class CustomerServiceTests
    {
        private static CustomerProfileSoapClient Client()
        {
            return new CustomerProfileSoapClient(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:8011/CustomerProfile.asmx"));
        }

        private static string[] ActiveIds(CustomerProfileSoapClient client)
        {
            // Reads the CustomerID column from the first table of the active-customer DataSet.
            return client.GetActiveCustomers().Tables[0].Rows.Cast<DataRow>().Select(row => (string)row["CustomerID"]).ToArray();
        }

        [TestMethod]
        public void ListsTheActiveCustomers()
        {
            // A subset check, so other active customers may exist alongside the three seeded ids.
            CollectionAssert.IsSubsetOf(new[] { "BLUEH", "NORTF", "SUNVA" }, ActiveIds(Client()));
        }

        [TestMethod]
        public void GetsOneCustomerWithMissingValuesAsEmptyText()
        {
            Customer customer = Client().GetCustomer("NORTF");
            Assert.AreEqual("North Field Foods", customer.CompanyName);
            Assert.AreEqual("Tom Berg", customer.Name);
            Assert.AreEqual("Sales Manager", customer.Title);
            Assert.AreEqual("", customer.Fax);
        }

        [TestMethod]
        public void CreatedCustomerIsUpdatedThenDeleted()
        {
            var client = Client();
            client.CreateCustomer(new Customer
            {
                Id = "TSTCU", CompanyName = "Test Co", Name = "Ann Test", Title = "Owner", Address = "1 Test Rd",
                City = "Testville", Region = "", PostalCode = "00001", Country = "USA", Phone = "555-0199", Fax = ""
            });
            Customer customer = client.GetCustomer("TSTCU");
            Assert.AreEqual("Ann Test", customer.Name);

            customer.Title = "President";
            client.UpdateCustomer(customer);
            Assert.AreEqual("President", client.GetCustomer("TSTCU").Title);

            client.DeleteCustomer("TSTCU");
            // Deletion is checked through the active list, not through GetCustomer.
            CollectionAssert.DoesNotContain(ActiveIds(client), "TSTCU");
        }

        [TestMethod]
        public void MissingIdGivesNoCustomerAndADuplicateIdFailsWithTheServiceFault()
        {
            // An unknown id comes back as null rather than a fault. Creating a customer whose id
            // already exists raises a SOAP fault and leaves the stored record's name unchanged.
            Assert.IsNull(Client().GetCustomer("NONE0"));
            var existing = Client().GetCustomer("BLUEH");
            Assert.ThrowsExactly<FaultException>(() => Client().CreateCustomer(existing));
            Assert.AreEqual("Ana Ruiz", Client().GetCustomer("BLUEH").Name);
        }
    }
}
