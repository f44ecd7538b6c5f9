namespace hospital
{
    public class UserManage : System.Windows.Forms.UserControl
    {
    }
}
