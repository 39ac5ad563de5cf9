/*
 * Exposes customer profile operations as SOAP web methods, each forwarding to an
 * EntityServices.CustomerProfile object. Create and update both call SaveCustomer and differ only
 * in its flag: true for a new customer, false for an existing one.
 */
using System.Data;
using System.Web.Services;
using BusinessEntities;

namespace CustomerProfileService
{
    [WebService(Namespace = "http://contoso.com/")]
    public class CustomerProfile : WebService
    {
        /// <summary>
        /// A new profile object is made with each service object, and ASP.NET creates a service
        /// object per request.
        /// </summary>
        private readonly EntityServices.CustomerProfile profile = new EntityServices.CustomerProfile();

        [WebMethod]
        public Customer GetCustomer(string customerId)
        {
            return profile.GetCustomer(customerId);
        }

        [WebMethod]
        public DataSet GetActiveCustomers()
        {
            return profile.GetActiveCustomers();
        }

        [WebMethod]
        public void CreateCustomer(Customer customer)
        {
            profile.SaveCustomer(customer, true);
        }

        [WebMethod]
        public void UpdateCustomer(Customer customer)
        {
            profile.SaveCustomer(customer, false);
        }

        [WebMethod]
        public void DeleteCustomer(string customerId)
        {
            profile.DeleteCustomer(customerId);
        }
    }
}
