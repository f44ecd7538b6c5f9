namespace hospital
{
    public class MenZhenXiangQing : System.Windows.Forms.UserControl
    {
    }
}
