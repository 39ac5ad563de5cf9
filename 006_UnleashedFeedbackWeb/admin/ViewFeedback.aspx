<%@ Page Title="View Feedback" Language="C#" MasterPageFile="~/Site.Master" Inherits="UnleashedFeedbackWeb.admin.ViewFeedback" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderMain" runat="server">
    <asp:Panel ID="PanelMain" runat="server">
        Partition (MMyyyy): <asp:TextBox ID="TextBoxPartition" runat="server" />
        <asp:Button ID="ButtonSubmit" runat="server" Text="Show" OnClick="ButtonSubmit_Click" /><br />
        <asp:Label ID="LabelDataPartition" runat="server" />
        <asp:GridView ID="GridView1" runat="server" DataSourceID="ObjectDataSource1" AutoGenerateColumns="false">
            <Columns>
                <asp:CommandField ShowSelectButton="true" />
                <asp:BoundField DataField="Name" HeaderText="Name" />
                <asp:BoundField DataField="Email" HeaderText="E-mail" />
                <asp:BoundField DataField="FeedbackMessage" HeaderText="Message" />
                <asp:BoundField DataField="RequestReply" HeaderText="Reply requested" />
                <asp:BoundField DataField="ReplySent" HeaderText="Reply sent" />
                <asp:BoundField DataField="PartitionKey" HeaderText="Partition" />
                <asp:BoundField DataField="RowKey" HeaderText="Row key" />
            </Columns>
        </asp:GridView>
        <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="FeedbackData.FeedbackDataSource" SelectMethod="GetFeedback">
            <SelectParameters>
                <asp:Parameter Name="partitionMmYyyy" Type="String" />
            </SelectParameters>
        </asp:ObjectDataSource>
        <asp:Button ID="ButtonMarkReplied" runat="server" Text="Mark selected as replied" OnClick="ButtonMarkReplied_Click" />
    </asp:Panel>
    <asp:Panel ID="PanelFinished" runat="server" Visible="false">
        The entry is marked as replied.
        <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/admin/ViewFeedback.aspx">Back to the feedback</asp:HyperLink>
    </asp:Panel>
</asp:Content>
