namespace hospital
{
    public class KeShi : System.Windows.Forms.Form
    {
    }
}
