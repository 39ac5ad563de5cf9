<%@ Page Title="Pending Requests" Language="C#" MasterPageFile="~/Site.Master" Inherits="TravelManagerWeb.PendingRequests" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="PanelList" runat="server">
        <asp:GridView ID="GridView1" runat="server" DataSourceID="TravelRequestDs" AutoGenerateSelectButton="true" />
        <asp:SqlDataSource ID="TravelRequestDs" runat="server"
            ConnectionString="<%$ ConnectionStrings:TravelRequests %>"
            ProviderName="<%$ ConnectionStrings:TravelRequests.ProviderName %>"
            SelectCommand="SELECT Id, RequesterId, Name, Justification, TravelEstimate, ApprovalManagerId FROM TravelRequests WHERE IsComplete = 0" />
        <asp:Button ID="ButtonApprove" runat="server" Text="Approve" OnClick="ButtonApprove_Click" />
        <asp:Button ID="ButtonReject" runat="server" Text="Reject" OnClick="ButtonReject_Click" />
        <asp:Button ID="ButtonRefresh" runat="server" Text="Refresh" OnClick="ButtonRefresh_Click" />
    </asp:Panel>
    <asp:Panel ID="PanelComplete" runat="server" Visible="false">
        <asp:Label ID="LabelResult" runat="server" />
    </asp:Panel>
</asp:Content>
