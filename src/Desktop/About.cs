namespace hospital
{
    public class About : System.Windows.Forms.Form
    {
    }
}
