/*
 * Public feedback form: when the posted page passes its validators, the submit handler copies the
 * name, e-mail, message and reply checkbox into a Feedback entity. It hands that entity to
 * FeedbackDataSource to store, then hides the input panel and shows the finished panel.
 */
using FeedbackData;
using System;

namespace UnleashedFeedbackWeb
{
    public class Default : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Panel PanelMain;
        protected System.Web.UI.WebControls.TextBox TextBoxName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.TextBox TextBoxEmail;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected System.Web.UI.WebControls.TextBox TextBoxMessage;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected System.Web.UI.WebControls.CheckBox CheckBoxReply;
        protected System.Web.UI.WebControls.Button ButtonSubmit;
        protected System.Web.UI.WebControls.Panel PanelFinished;
        protected System.Web.UI.WebControls.HyperLink HyperLink1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the entry only when the page validators for name, e-mail and message have passed.
        /// </summary>
        protected void ButtonSubmit_Click(object sender, EventArgs e)
        {
            // Page.IsValid reflects the page validators; returning here stores nothing and keeps
            // PanelMain visible with its entered values.
            if (!Page.IsValid)
            {
                return;
            }

            // Create a new feedback entry
            Feedback newFeedback = new Feedback
            {
                Email = TextBoxEmail.Text,
                FeedbackMessage = TextBoxMessage.Text,
                Name = TextBoxName.Text,
                RequestReply = CheckBoxReply.Checked
            };

            // If AddFeedback throws, the panel swap below never runs, so the finished panel is
            // shown only after the entry was handed off without error.
            var dataSource = new FeedbackDataSource();
            dataSource.AddFeedback(newFeedback);

            // Success.
            PanelMain.Visible = false;
            PanelFinished.Visible = true;
        }
    }
}
