using FeedbackData;
using System;

namespace UnleashedFeedbackWeb.admin
{
    /// <summary>
    /// Staff page that lists one month's feedback, keyed by an MMyyyy partition such as "032011",
    /// and marks a selected entry as replied.
    /// </summary>
    public class ViewFeedback : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Panel PanelMain;
        protected System.Web.UI.WebControls.TextBox TextBoxPartition;
        protected System.Web.UI.WebControls.Button ButtonSubmit;
        protected System.Web.UI.WebControls.Label LabelDataPartition;
        protected System.Web.UI.WebControls.Button ButtonMarkReplied;
        protected System.Web.UI.WebControls.GridView GridView1;
        protected System.Web.UI.WebControls.ObjectDataSource ObjectDataSource1;
        protected System.Web.UI.WebControls.Panel PanelFinished;
        protected System.Web.UI.WebControls.HyperLink HyperLink1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only on the first request, so a postback keeps the partition typed into the text
            // box.
            if (!IsPostBack)
            {
                // Get the MMyyyy representation of the current month as default date.
                string currentMonth = DateTime.UtcNow.ToString("MMyyyy");
                this.SetPartition(currentMonth);
            }
        }

        protected void SetPartition(string partition)
        {
            // Shows the feeback entries for selected month.
            TextBoxPartition.Text = partition;
            LabelDataPartition.Text = "Data shown for partition: " + partition;
            // Set the Table Storage partition name we want to look up, 
            // and tell the GridView1 to bind to it.
            ObjectDataSource1.SelectParameters["partitionMmYyyy"].DefaultValue = partition;
            ObjectDataSource1.DataBind();
        }

        protected void ButtonSubmit_Click(object sender, EventArgs e)
        {
            this.SetPartition(TextBoxPartition.Text);
        }

        protected void ButtonMarkReplied_Click(object sender, EventArgs e)
        {
            if (GridView1.SelectedRow == null)
            {
                return;
            }
            // Mark the selected row as "Reply Sent".
            var dataSource = new FeedbackDataSource();

            // Get the key to look this entity up in Table Storage.
            var partition = TextBoxPartition.Text;
            // Column 7 of the grid holds the row key; reordering the grid columns changes which
            // value is sent.
            var rowKey = GridView1.SelectedRow.Cells[7].Text;

            // Mark it as replied.
            dataSource.SetReplySent(partition, rowKey);

            // Finished.
            PanelMain.Visible = false;
            PanelFinished.Visible = true;
        }
    }
}
