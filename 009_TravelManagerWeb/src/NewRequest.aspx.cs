/*
 * Form for submitting a travel request: the first load fills the reservation id with a fresh GUID,
 * and a valid submit builds a TravelRequestMsg from the text boxes, sends it through the
 * RequestTravelClient proxy, then hides the form and shows a confirmation panel.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TravelManagerWeb.TravelRequestSvc;
using TravelDataLib;

namespace TravelManagerWeb
{
    public partial class NewRequest : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only on the first load, so a postback keeps the shown id instead of generating a new
            // one.
            if (!IsPostBack)
            {
                TextBoxResId.Text = Guid.NewGuid().ToString();
            }
        }

        protected void ButtonRequest_Click(object sender, EventArgs e)
        {
            // Page validators must all pass before anything is built or sent.
            if (!IsValid)
            {
                return;
            }
            // The message id is a new GUID, separate from the reservation id. The cost is parsed
            // with the current culture; the validators refuse empty or non-numeric text.
            TravelRequestMsg msg = new TravelRequestMsg()
            {
                CreationDate = DateTime.Now,
                Id = Guid.NewGuid().ToString(),
                Justification = TextBoxJust.Text,
                Name = TextBoxName.Text,
                RequesterId = TextBoxrequester.Text,
                TravelEstimate = double.Parse(TextBoxCost.Text),
                VendorReservationId = TextBoxResId.Text,
                ApprovalManagerId = "Unknown",
                IsApproved = false,
                WorkflowInstanceId = "TBD"
            };
            // A new proxy is made for each submit and closed right after the call; if the call
            // throws, Close and the panel changes below are not reached.
            RequestTravelClient rtc = new RequestTravelClient();
            rtc.ProcessTravelRequest(msg);
            rtc.Close();
            // The form is hidden only after the send returns, so the confirmation never appears
            // for a failed call.
            PanelRequest.Visible = false;
            LabelResult.Text = "Travel request sent!";
            PanelResult.Visible = true;
        }
    }
}
