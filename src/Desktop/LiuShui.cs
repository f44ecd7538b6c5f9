namespace hospital
{
    public class LiuShui : System.Windows.Forms.UserControl
    {
    }
}
