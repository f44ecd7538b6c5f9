namespace hospital
{
    public class ZuoFei : System.Windows.Forms.Form
    {
    }
}
