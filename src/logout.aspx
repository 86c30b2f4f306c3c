<%@ Page Language="C#" %>
<%-- Stand-in for the larger program's sign-out and sign-in page: it signs the user out, asks a user name,
     and on submit signs that name in with Forms authentication and returns to ReturnUrl when there is one. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            FormsAuthentication.SignOut();
        }
        else if (UserName.Text.Trim() != "")
        {
            FormsAuthentication.SetAuthCookie(UserName.Text.Trim(), false);
            if (!String.IsNullOrEmpty(Request.QueryString["ReturnUrl"]))
            {
                Response.Redirect(Request.QueryString["ReturnUrl"]);
            }
            Message.Text = "Signed in as " + Server.HtmlEncode(UserName.Text.Trim());
        }
    }
</script>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Sign in</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Message" runat="server" />
        <p>User name: <asp:TextBox ID="UserName" runat="server" /> <asp:Button ID="SignIn" runat="server" Text="Sign in" /></p>
    </form>
</body>
</html>
