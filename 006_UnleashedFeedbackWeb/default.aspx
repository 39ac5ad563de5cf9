<%@ Page Title="Feedback" Language="C#" MasterPageFile="~/Site.Master" Inherits="UnleashedFeedbackWeb.Default" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderMain" runat="server">
    <asp:Panel ID="PanelMain" runat="server">
        Name: <asp:TextBox ID="TextBoxName" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxName" ErrorMessage="Please enter your name." /><br />
        E-mail: <asp:TextBox ID="TextBoxEmail" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBoxEmail" ErrorMessage="Please enter your e-mail address." />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="TextBoxEmail"
            ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Please enter a valid e-mail address." /><br />
        Message: <asp:TextBox ID="TextBoxMessage" runat="server" TextMode="MultiLine" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBoxMessage" ErrorMessage="Please enter your feedback." /><br />
        <asp:CheckBox ID="CheckBoxReply" runat="server" Text="Please reply to me" /><br />
        <asp:Button ID="ButtonSubmit" runat="server" Text="Submit" OnClick="ButtonSubmit_Click" />
    </asp:Panel>
    <asp:Panel ID="PanelFinished" runat="server" Visible="false">
        Thank you for your feedback.
        <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/default.aspx">Give more feedback</asp:HyperLink>
    </asp:Panel>
</asp:Content>
