<%@ Page Title="New Request" Language="C#" MasterPageFile="~/Site.Master" Inherits="TravelManagerWeb.NewRequest" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="PanelRequest" runat="server">
        Requester: <asp:TextBox ID="TextBoxrequester" runat="server" /><br />
        Name: <asp:TextBox ID="TextBoxName" runat="server" /><br />
        Justification: <asp:TextBox ID="TextBoxJust" runat="server" TextMode="MultiLine" /><br />
        Estimated cost: <asp:TextBox ID="TextBoxCost" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidatorCost" runat="server" ControlToValidate="TextBoxCost" ErrorMessage="Please enter the estimated cost." />
        <asp:CompareValidator ID="CompareValidatorCost" runat="server" ControlToValidate="TextBoxCost" Operator="DataTypeCheck" Type="Double" ErrorMessage="Please enter the cost as a number." /><br />
        Reservation id: <asp:TextBox ID="TextBoxResId" runat="server" /><br />
        <asp:Button ID="ButtonRequest" runat="server" Text="Send request" OnClick="ButtonRequest_Click" />
    </asp:Panel>
    <asp:Panel ID="PanelResult" runat="server" Visible="false">
        <asp:Label ID="LabelResult" runat="server" />
    </asp:Panel>
</asp:Content>
