/*
 * Manager page for approving or rejecting the request selected in GridView1: both buttons call
 * ProcessApproval, which reads the id from the selected row, sends the decision through
 * RequestTravelServiceClient, then swaps the list for a result message. Refresh reloads the page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace TravelManagerWeb
{
    public partial class PendingRequests : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
            
        }

        protected void ButtonApprove_Click(object sender, EventArgs e)
        {
            ProcessApproval(true, "Item approved!");
        }


        protected void ButtonReject_Click(object sender, EventArgs e)
        {
            ProcessApproval(false, "Item rejected!");
        }

        protected void ProcessApproval(bool isApproved,string message)
        {
        // With no row selected, nothing is sent and the list stays shown.
        if (GridView1.SelectedRow == null)
        {
            return;
        }
        // Cells[1] is the second column; the grid's column order must keep the id there.
        string Id = GridView1.SelectedRow.Cells[1].Text;
        TravelManagerWeb.TravelRequestSvc.RequestTravelServiceClient serviceClient =new TravelManagerWeb.TravelRequestSvc.RequestTravelServiceClient();
        serviceClient.ReceiveManagerApproval(Id, isApproved);
        serviceClient.Close();
        ShowResult(message);
        }

        private void ShowResult(string message)
        {
            PanelList.Visible = false;
            LabelResult.Text = message;
            PanelComplete.Visible = true;

        }
        protected void ButtonRefresh_Click(object sender, EventArgs e)
    {
        Response.Redirect("PendingRequests.aspx");
    }
    }


}
