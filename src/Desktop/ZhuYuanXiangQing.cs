namespace hospital
{
    public class ZhuYuanXiangQing : System.Windows.Forms.UserControl
    {
    }
}
