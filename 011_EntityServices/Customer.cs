/*
 * Holds one customer's contact record as plain string properties, in the shape the customer
 * profile web service takes and returns. No member checks or formats its value.
 */
namespace BusinessEntities
{
    public class Customer
    {
        public string Id { get; set; }
        public string CompanyName { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
    }
}
