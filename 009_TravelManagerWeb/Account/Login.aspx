<%@ Page Title="Log In" Language="C#" MasterPageFile="~/Site.Master" Inherits="TravelManagerWeb.Account.Login" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:Login ID="LoginUser" runat="server" />
    <asp:HyperLink ID="RegisterHyperLink" runat="server">Register</asp:HyperLink> if you don't have an account.
</asp:Content>
