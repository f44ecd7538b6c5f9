namespace hospital
{
    public class Register : System.Windows.Forms.Form
    {
    }
}
