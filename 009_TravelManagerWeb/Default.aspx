<%@ Page Title="Home" Language="C#" MasterPageFile="~/Site.Master" Inherits="TravelManagerWeb._Default" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Travel Manager</h2>
    <p>Send a new travel request, or approve and reject the pending ones.</p>
</asp:Content>
