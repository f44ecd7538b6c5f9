namespace hospital
{
    public class FaPiaoIn : System.Windows.Forms.UserControl
    {
        public static string FAPIAOKIND;
    }
}
