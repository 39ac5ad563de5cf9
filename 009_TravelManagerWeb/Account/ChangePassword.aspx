<%@ Page Title="Change Password" Language="C#" MasterPageFile="~/Site.Master" Inherits="TravelManagerWeb.Account.ChangePassword" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ChangePassword ID="ChangeUserPassword" runat="server" SuccessPageUrl="~/Account/ChangePasswordSuccess.aspx"
        ContinueDestinationPageUrl="~/Account/ChangePasswordSuccess.aspx" />
</asp:Content>
