<%@ Page Title="Change Password" Language="C#" MasterPageFile="~/Site.Master" Inherits="TravelManagerWeb.Account.ChangePasswordSuccess" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <p>Your password has been changed successfully.</p>
</asp:Content>
