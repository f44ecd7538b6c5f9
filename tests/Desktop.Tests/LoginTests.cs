using System.Windows.Forms;
using Xunit;

namespace hospital.Tests
{
    public class LoginTests
    {
        public LoginTests()
        {
            Ui.FreshDb();
        }

        [Fact]
        public void AdministratorLogsInAndSeesAdminNodes()
        {
            Login login = Ui.Open(new Login());
            Ui.Get<TextBox>(login, "UserName").Text = "admin";
            Ui.Get<TextBox>(login, "PassWord").Text = "admin";
            Ui.Call(login, "OK_Click");
            Assert.Equal(DialogResult.OK, login.DialogResult);
            Assert.Equal("超级管理员", MainForm.USERKIND);
            MainForm main = Ui.Open(new MainForm());
            Assert.Equal(new[] { "单位名称", "科室名称", "用户管理", "密码修改", "打印设置" },
                System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<TreeNode>(Ui.Get<TreeView>(main, "treeView1").Nodes[0].Nodes), n => n.Text));
            main.Close();
        }

        [Fact]
        public void EmptyNameUnknownUserAndWrongPasswordAreRefused()
        {
            Login login = Ui.Open(new Login());
            var texts = Ui.Answer(DialogResult.OK, () =>
            {
                Ui.Call(login, "OK_Click");
                Ui.Get<TextBox>(login, "UserName").Text = "nobody";
                Ui.Call(login, "OK_Click");
                Ui.Get<TextBox>(login, "UserName").Text = "admin";
                Ui.Get<TextBox>(login, "PassWord").Text = "wrong";
                Ui.Call(login, "OK_Click");
            });
            Assert.Equal(new[] { "请输入用户名！", "该用户不存在！", "密码错误！" }, texts);
            Assert.NotEqual(DialogResult.OK, login.DialogResult);
        }
    }
}
