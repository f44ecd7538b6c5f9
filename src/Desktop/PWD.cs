namespace hospital
{
    public class PWD : System.Windows.Forms.UserControl
    {
    }
}
