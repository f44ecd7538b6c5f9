using System.Windows.Forms;
using Xunit;

namespace hospital.Tests
{
    public class MaintenanceTests
    {
        public MaintenanceTests()
        {
            Ui.FreshDb();
            Ui.Scalar("INSERT INTO Invoice (InvoiceKind, InvoiceDaiMa, InvoiceNumber, InvoiceState) VALUES (0, '1', '1', 1);" +
                "INSERT INTO MenZhenContent (MenZhenID, InvoiceID) VALUES (1, 1); INSERT INTO ZhuYuanContent (ZhuYuanID, InvoiceID) VALUES (1, 1)");
        }

        static long Rows()
        {
            return (long)Ui.Scalar("SELECT (SELECT count(*) FROM Invoice) + (SELECT count(*) FROM MenZhenContent) + (SELECT count(*) FROM ZhuYuanContent)");
        }

        [Fact]
        public void DataInitEmptiesInvoicesAndKeepsUsersAndSettings()
        {
            DataInit form = Ui.Open(new DataInit());
            var texts = Ui.Answer(DialogResult.Yes, () => Ui.Call(form, "OK_Click"));
            Assert.Equal(new[] { "确定要删除所有发票及其内容吗？", "数据初始化成功！" }, texts);
            Assert.Equal(0L, Rows());
            Assert.Equal(1L, Ui.Scalar("SELECT count(*) FROM Users"));
            Assert.Equal("人民医院", Ui.Scalar("SELECT hospitalname FROM hospitalname"));
        }

        [Fact]
        public void DataInitChangesNothingAfterNo()
        {
            DataInit form = Ui.Open(new DataInit());
            Assert.Single(Ui.Answer(DialogResult.No, () => Ui.Call(form, "OK_Click")));
            Assert.Equal(3L, Rows());
        }

        [Fact]
        public void RegisterShowsMachineCodeAndRefusesWrongCode()
        {
            CUntily cu = new CUntily();
            Register form = Ui.Open(new Register());
            Assert.Equal(cu.GetShiBieMa(), Ui.Get<TextBox>(form, "ShiBieMa").Text);
            Ui.Get<TextBox>(form, "ZhuCeMa").Text = "12345-67890-ABCDE-FGHIJ-KLMNO";
            Assert.Equal(new[] { "注册码错误！" }, Ui.Answer(DialogResult.OK, () => Ui.Call(form, "OK_Click")));
            Assert.False(cu.IsCorrentZhuCeMa());
        }
    }
}
