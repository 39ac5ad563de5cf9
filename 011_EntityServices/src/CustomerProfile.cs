/*
 * Reads and writes rows of a SQL Server Customers table through ADO.NET. Each public method builds
 * its own command, opens a new connection from _dbConnect inside a using block, and disposes that
 * connection before returning. GetActiveCustomers hands back raw rows as a DataSet, while
 * GetCustomer maps one row onto a Customer entity by column name. SaveCustomer relies on the
 * caller to say whether the row is new, and DeleteCustomer removes a row by key. The connection
 * string is the only state the methods share, so they can be called in any order.
 */
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using BusinessEntities;

namespace EntityServices
{
    public class CustomerProfile
    {
        /// <summary>
        /// The SELECT has no WHERE clause, so every row in Customers is returned. Fill puts the
        /// rows into one table inside the new DataSet.
        /// </summary>
        public DataSet GetActiveCustomers()
        {
            StringBuilder sb = new StringBuilder("SELECT CustomerID, CompanyName, ");
            sb.Append("ContactName, ContactTitle, Address, City, Region, ");
            sb.Append("PostalCode, Country, Phone, Fax ");
            sb.Append("FROM Customers");

            using (SqlConnection cn = new SqlConnection(_dbConnect))
            {
                SqlCommand cmd = new SqlCommand(sb.ToString(), cn);
                cmd.CommandType = CommandType.Text;
                cn.Open();

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataSet ds = new DataSet();
                da.Fill(ds);
                cn.Close();
                return ds;
            }
        }

        /// <summary>
        /// Returns null when no row has the given id. Otherwise it builds a Customer from the first
        /// row. ContactName goes to Name and ContactTitle goes to Title.
        /// </summary>
        public Customer GetCustomer(string customerId)
        {
            StringBuilder sb = new StringBuilder("SELECT CustomerID, CompanyName, ");
            sb.Append("ContactName, ContactTitle, Address, City, Region, ");
            sb.Append("PostalCode, Country, Phone, Fax ");
            sb.Append("FROM Customers WHERE CustomerID = @id");
            using (SqlConnection cn = new SqlConnection(_dbConnect))
            {
                SqlCommand cmd = new SqlCommand(sb.ToString(), cn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add(new SqlParameter("id", customerId));
                cn.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // Read moves to the first row. When it returns false nothing matched, and the
                // using block still disposes the connection on the early return.
                if (!dr.Read())
                {
                    return null;
                }
                Customer customer = new Customer();
                // Calling ToString on a DBNull column gives an empty string. An empty Region or
                // Fax therefore arrives as "" and not as null.
                customer.Address = dr["Address"].ToString();
                customer.City = dr["City"].ToString();
                customer.CompanyName = dr["CompanyName"].ToString();
                customer.Country = dr["Country"].ToString();
                customer.Fax = dr["Fax"].ToString();
                customer.Id = dr["CustomerID"].ToString();
                customer.Name = dr["ContactName"].ToString();
                customer.Phone = dr["Phone"].ToString();
                customer.PostalCode = dr["PostalCode"].ToString();
                customer.Region = dr["Region"].ToString();
                customer.Title = dr["ContactTitle"].ToString();

                dr.Close();
                return customer;
            }
        }

        /// <summary>
        /// When isNew is true, this inserts a row keyed by customer.Id. When it is false, it
        /// updates the row whose CustomerID equals customer.Id, and the key column itself is never
        /// rewritten. An update for an id that does not exist changes zero rows and raises no
        /// error.
        /// </summary>
        public void SaveCustomer(Customer customer, bool isNew)
        {
            StringBuilder sb = new StringBuilder();
            SqlCommand cmd = new SqlCommand();

            if (isNew)
            {
                sb.Append("INSERT INTO customers (CustomerID, CompanyName, ContactName, ");
                sb.Append("ContactTitle, Address, City, Region, PostalCode, ");
                sb.Append("Country, Phone, Fax) ");
                sb.Append("VALUES(@customerId, @companyName, @contactName, ");
                sb.Append("@contactTitle, @address, @city, @region, @postalCode, ");
                sb.Append("@country, @phone, @fax)");
            }
            else
            {
                sb.Append("UPDATE customers set companyName=@companyName, ");
                sb.Append("contactName=@contactName, contactTitle=@contactTitle, ");
                sb.Append("Address=@address,  city=@city, region=@region, ");
                sb.Append("postalCode=@postalCode, country=@country, ");
                sb.Append("phone=@phone, fax=@fax ");
                sb.Append("WHERE customerID=@customerId ");
            }

            // INSERT and UPDATE share one set of parameters. In the UPDATE, @customerId appears
            // only in the WHERE clause.
            cmd.Parameters.Add(new SqlParameter("@customerId", customer.Id));
            cmd.Parameters.Add(new SqlParameter("@companyName", customer.CompanyName));
            cmd.Parameters.Add(new SqlParameter("@contactName", customer.Name));
            cmd.Parameters.Add(new SqlParameter("@contactTitle", customer.Title));
            cmd.Parameters.Add(new SqlParameter("@address", customer.Address));
            cmd.Parameters.Add(new SqlParameter("@city", customer.City));
            cmd.Parameters.Add(new SqlParameter("@region", customer.Region));
            cmd.Parameters.Add(new SqlParameter("@postalCode", customer.PostalCode));
            cmd.Parameters.Add(new SqlParameter("@country", customer.Country));
            cmd.Parameters.Add(new SqlParameter("@phone", customer.Phone));
            cmd.Parameters.Add(new SqlParameter("@fax", customer.Fax));

            // The command is built before the connection exists. It is attached here, so the
            // connection stays open only for the single ExecuteNonQuery.
            using (SqlConnection cn = new SqlConnection(_dbConnect))
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sb.ToString();
                cmd.Connection = cn;
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
            }
        }

        /// <summary>
        /// The affected-row count is discarded, so deleting an id that does not exist finishes
        /// silently.
        /// </summary>
        public void DeleteCustomer(string customerId)
        {
            string sql = "delete from customers where CustomerID = @id";
            using (SqlConnection cn = new SqlConnection(_dbConnect))
            {
                SqlCommand cmd = new SqlCommand(sql, cn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add(new SqlParameter("@id", customerId));
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
            }
        }

        /// <summary>
        /// Every method reads this connection string to create its own SqlConnection.
        /// </summary>
        private string _dbConnect = "Data Source=.\\SQLEXPRESS;AttachDbFilename=C:\\VS2010 Unleashed Code Samples\\CH22 - ASP.NET Web Service Example\\ASP.NET Web Service Example\\EntityServices\\northwnd.mdf;Integrated Security=True;User Instance=True";
    }
}
