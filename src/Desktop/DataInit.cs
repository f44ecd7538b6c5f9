namespace hospital
{
    public class DataInit : System.Windows.Forms.Form
    {
    }
}
