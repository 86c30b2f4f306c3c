// Stand-ins for the larger program's menu and footer user controls: the page only declares fields of them (menu, Footer1).
public class UserControl_Menu : System.Web.UI.UserControl
{
}

public class UserControl_Footer : System.Web.UI.UserControl
{
}
