namespace hospital
{
    public class ZhuYuanShouFei : System.Windows.Forms.UserControl
    {
    }
}
