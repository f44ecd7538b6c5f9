namespace hospital
{
    public class MenZhenShouFei : System.Windows.Forms.UserControl
    {
    }
}
