<%@ Application Language="C#" %>
<script runat="server">
    void Application_Start(object sender, EventArgs e)
    {
        AppDomain.CurrentDomain.SetData("DataDirectory", Environment.GetEnvironmentVariable("SQLCLIENT_DATA_DIR") ?? ".");
    }
</script>
