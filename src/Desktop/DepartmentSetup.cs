namespace hospital
{
    public class DepartmentSetup : System.Windows.Forms.Form
    {
    }
}
