/*
 * Stores travel request messages in a SQL Server table: Save inserts a full row when a request is
 * created, and Complete later updates that row's approval fields by Id and marks it complete. Both
 * methods build a SqlCommand carrying only named parameters and pass it with its statement text to
 * Execute, which attaches a new connection from the fixed connection string, runs the statement
 * and closes the connection. No state is kept between calls, and neither method reports how many
 * rows it changed.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace TravelDataLib
{
    /// <summary>
    /// Reads and writes rows of the TravelRequests table, opening a new connection for each call.
    /// </summary>
    public static class TravelRequestDataAccess
    {
        public static void Save(TravelRequestMsg request)
        {
            // The column list and the VALUES list must stay in the same order; each @name
            // placeholder is then filled from the parameter of that name added below.
            StringBuilder sb = new StringBuilder("INSERT INTO TravelRequests (Id, Name, Justification, ");
            sb.Append("RequesterId, TravelEstimate, VendorReservationId, WorkflowInstanceId, ");
            sb.Append("CreationDate, ApprovalManagerId, IsApproved) ");
            sb.Append("VALUES(@id, @name, @justification, @requesterId, @travelEstimate, ");
            sb.Append("@vendorReservationId, @workflowInstanceId, @creationDate, @approvalManagerId, @isApproved)");

            SqlCommand cmd = new SqlCommand();
            // Values travel as parameters, not as text inside the statement, so quotes in Name or
            // Justification cannot alter the SQL; a string property left null gives a parameter
            // with a null Value, which SQL Server reports as not supplied, so the insert fails.
            cmd.Parameters.Add(new SqlParameter("@id", request.Id));
            cmd.Parameters.Add(new SqlParameter("@name", request.Name));
            cmd.Parameters.Add(new SqlParameter("@justification", request.Justification));
            cmd.Parameters.Add(new SqlParameter("@requesterId", request.RequesterId));
            cmd.Parameters.Add(new SqlParameter("@travelEstimate", request.TravelEstimate));
            cmd.Parameters.Add(new SqlParameter("@vendorReservationId", request.VendorReservationId));
            cmd.Parameters.Add(new SqlParameter("@workflowInstanceId", request.WorkflowInstanceId));
            // The parameter type is inferred from DateTime as SQL datetime, which starts at 1753,
            // so a request whose CreationDate was never set (DateTime.MinValue, year 1) fails with
            // an overflow.
            cmd.Parameters.Add(new SqlParameter("@creationDate", request.CreationDate));
            cmd.Parameters.Add(new SqlParameter("@approvalManagerId", request.ApprovalManagerId));
            cmd.Parameters.Add(new SqlParameter("@isApproved", request.IsApproved));
            Execute(cmd, sb.ToString());
        }

        /// <summary>
        /// Stores the decision and ends the request's pending state; an Id that was never saved changes nothing.
        /// </summary>
        public static void Complete(TravelRequestMsg request)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Parameters.Add(new SqlParameter("@id", request.Id));
            cmd.Parameters.Add(new SqlParameter("@approvalManagerId", request.ApprovalManagerId));
            cmd.Parameters.Add(new SqlParameter("@isApproved", request.IsApproved));
            // IsComplete is set to 1 only here; Save does not list that column, so a new row gets
            // whatever the table gives it by default.
            Execute(cmd, "UPDATE TravelRequests SET IsApproved=@isApproved, ApprovalManagerId=@approvalManagerId, IsComplete=1 WHERE Id=@id");
        }

        /// <summary>
        /// Sets the text and connection on a command whose parameters are already filled, then
        /// opens the connection and runs the statement; the using block closes the connection even
        /// when ExecuteNonQuery throws.
        /// </summary>
        private static void Execute(SqlCommand cmd, string sql)
        {
            using (SqlConnection cn = new SqlConnection(_dbConnect))
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = cn;
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
            }
        }

        /// <summary>
        /// Targets the SQLEXPRESS instance on the local machine with Windows authentication, so the
        /// account the process runs under needs rights on the TravelRequests database.
        /// </summary>
        private static string _dbConnect = "Data Source=.\\SQLEXPRESS;Initial Catalog=TravelRequests;Integrated Security=True";
    }
}
