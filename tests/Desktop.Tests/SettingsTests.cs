using System.Windows.Forms;
using Xunit;

namespace hospital.Tests
{
    public class SettingsTests
    {
        public SettingsTests()
        {
            Ui.FreshDb();
            MainForm.USERNAME = "admin";
        }

        [Fact]
        public void HospitalNameIsSavedAndShownAgain()
        {
            DepartmentSetup form = Ui.Open(new DepartmentSetup());
            Assert.Equal("人民医院", Ui.Get<TextBox>(form, "HospitalName").Text);
            Ui.Get<TextBox>(form, "HospitalName").Text = "第二医院";
            Assert.Equal(new[] { "单位名称保存成功！" }, Ui.Answer(DialogResult.OK, () => Ui.Call(form, "OK_Click")));
            Assert.Equal("第二医院", Ui.Get<TextBox>(Ui.Open(new DepartmentSetup()), "HospitalName").Text);
        }

        [Fact]
        public void KeShiIsAddedDuplicateAndEmptyRefusedAndDeleted()
        {
            KeShi form = Ui.Open(new KeShi());
            DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView1");
            var texts = Ui.Answer(DialogResult.Yes, () =>
            {
                Ui.Call(form, "Add_Click");
                Ui.Get<TextBox>(form, "KeShiName").Text = "内科";
                Ui.Call(form, "Add_Click");
                Assert.Equal("内科", grid.Rows[0].Cells[0].Value);
                Ui.Get<TextBox>(form, "KeShiName").Text = "内科";
                Ui.Call(form, "Add_Click");
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Ui.Call(form, "Delete_Click");
            });
            Assert.Equal(new[] { "请输入科室名称！", "该科室已经存在！", "确定删除科室“内科”吗？" }, texts);
            Assert.Equal(0, grid.Rows.Count);
            Assert.Equal(0L, Ui.Scalar("select count(*) from KeShi"));
        }

        [Fact]
        public void UserIsAddedCanLogInAndIsDeleted()
        {
            UserManage panel = Ui.Open(new UserManage());
            DataGridView grid = Ui.Get<DataGridView>(panel, "dataGridView1");
            Ui.Get<TextBox>(panel, "UserName").Text = "li";
            Ui.Get<TextBox>(panel, "RealName").Text = "李四";
            Ui.Get<TextBox>(panel, "PassWord").Text = "pw";
            Ui.Get<ComboBox>(panel, "UserKind").SelectedIndex = 1;
            Ui.Call(panel, "Add_Click");
            Assert.Equal(new object[] { "li", "李四", "管理员" }, new[] { grid.Rows[1].Cells[0].Value, grid.Rows[1].Cells[1].Value, grid.Rows[1].Cells[2].Value });
            Assert.True(new CUntily().IsCorrectPWD("li", "pw"));
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Ui.Answer(DialogResult.Yes, () => Ui.Call(panel, "Delete_Click"));
            Assert.False(new CUntily().IsExistUser("li"));
            Assert.Equal(1, grid.Rows.Count);
        }

        [Fact]
        public void EmptyAndExistingUserNamesAreRefused()
        {
            UserManage panel = Ui.Open(new UserManage());
            var texts = Ui.Answer(DialogResult.OK, () =>
            {
                Ui.Call(panel, "Add_Click");
                Ui.Get<TextBox>(panel, "UserName").Text = "admin";
                Ui.Call(panel, "Add_Click");
            });
            Assert.Equal(new[] { "请输入用户名！", "该用户已经存在！" }, texts);
            Assert.Equal(1L, Ui.Scalar("select count(*) from Users"));
        }

        [Fact]
        public void PasswordIsChangedOnlyWithRightOldOneAndMatchingNewOnes()
        {
            PWD panel = Ui.Open(new PWD());
            var texts = Ui.Answer(DialogResult.OK, () =>
            {
                Ui.Get<TextBox>(panel, "OldPWD").Text = "wrong";
                Ui.Call(panel, "OK_Click");
                Ui.Get<TextBox>(panel, "OldPWD").Text = "admin";
                Ui.Get<TextBox>(panel, "NewPWD").Text = "new";
                Ui.Get<TextBox>(panel, "NewPWD2").Text = "other";
                Ui.Call(panel, "OK_Click");
                Ui.Get<TextBox>(panel, "NewPWD2").Text = "new";
                Ui.Call(panel, "OK_Click");
            });
            Assert.Equal(new[] { "原密码错误！", "两次输入的新密码不一致！", "密码修改成功！" }, texts);
            Assert.True(new CUntily().IsCorrectPWD("admin", "new"));
        }

        [Fact]
        public void PrintOffsetsAndPrintersAreSavedAndShownAgain()
        {
            PrintSetup form = Ui.Open(new PrintSetup());
            Ui.Get<NumericUpDown>(form, "X").Value = 5;
            Ui.Get<NumericUpDown>(form, "Y").Value = -3;
            Ui.Get<ComboBox>(form, "MenZhenPrinter").Text = "门诊PDF";
            Ui.Get<ComboBox>(form, "ZhuYuanPrinter").Text = "住院PDF";
            Ui.Answer(DialogResult.OK, () => Ui.Call(form, "OK_Click"));
            form = Ui.Open(new PrintSetup());
            Assert.Equal(new object[] { 5m, -3m, "门诊PDF", "住院PDF" }, new object[] { Ui.Get<NumericUpDown>(form, "X").Value,
                Ui.Get<NumericUpDown>(form, "Y").Value, Ui.Get<ComboBox>(form, "MenZhenPrinter").Text, Ui.Get<ComboBox>(form, "ZhuYuanPrinter").Text });
        }
    }
}
