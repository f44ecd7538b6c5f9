namespace hospital
{
    public class PrintSetup : System.Windows.Forms.Form
    {
    }
}
