using System.Windows.Forms;
using Xunit;

namespace hospital.Tests
{
    public class InvoiceTests
    {
        public InvoiceTests()
        {
            Ui.FreshDb();
            MainForm.USERNAME = "admin";
        }

        [Fact]
        public void StockInMakesEightDigitNumbers()
        {
            FaPiaoIn panel = Ui.StockIn("0", "113010", "1", "5", "已入库 5 张发票！");
            Assert.Equal("00000001,00000002,00000003,00000004,00000005",
                Ui.Scalar("select group_concat(InvoiceNumber) from Invoice where InvoiceKind=0 and InvoiceState=0 and InvoiceDaiMa='113010'"));
            Assert.Equal(5, Ui.Get<DataGridView>(panel, "dataGridView1").RowCount);
        }

        [Fact]
        public void ExistingNumberOrBadInputIsRefused()
        {
            Ui.StockIn("0", "113010", "1", "5", "已入库 5 张发票！");
            Ui.StockIn("0", "113010", "2", "3", "发票号码 00000002 已经存在，未入库！");
            Ui.StockIn("0", "113010", "x", "3", "请输入发票代码、数字的起始号码和数量！");
            Assert.Equal(5L, Ui.Scalar("select count(*) from Invoice"));
        }

        [Theory]
        [InlineData(0, "MenZhenContent")]
        [InlineData(1, "ZhuYuanContent")]
        public void IssuingSavesTheNextUnusedInvoice(int kind, string table)
        {
            Ui.Scalar("insert into Invoice(InvoiceKind,InvoiceDaiMa,InvoiceNumber,InvoiceState) values(" + kind + ",'1','00000007',0),(" + kind + ",'1','00000008',0)");
            UserControl panel = Ui.Open(kind == 0 ? (UserControl)new MenZhenShouFei() : new ZhuYuanShouFei());
            Assert.Equal("00000007", Ui.Get<Label>(panel, "InvoiceNumber").Text);
            Ui.Get<TextBox>(panel, "HuanZheName").Text = "张三";
            Ui.Get<TextBox>(panel, "XiYao").Text = "12.5";
            Ui.Get<TextBox>(panel, "CT").Text = "7.5";
            Assert.Equal("20.00", Ui.Get<TextBox>(panel, "HeJi").Text);
            Ui.Answer(DialogResult.OK, () => Ui.Call(panel, "Save_Click"));
            Assert.Equal("张三 20.0 管理员", Ui.Scalar("select HuanZheName||' '||HeJi||' '||UserRealName from " + table + " where InvoiceID=1"));
            Assert.Equal("1,0", Ui.Scalar("select group_concat(InvoiceState) from Invoice"));
            Assert.Equal("00000008", Ui.Get<Label>(panel, "InvoiceNumber").Text);
        }

        [Fact]
        public void MissingNameBadFeeAndNoInvoiceLeftAreRefused()
        {
            Ui.Scalar("insert into Invoice(InvoiceKind,InvoiceDaiMa,InvoiceNumber,InvoiceState) values(0,'1','00000001',0)");
            MenZhenShouFei panel = Ui.Open(new MenZhenShouFei());
            var texts = Ui.Answer(DialogResult.OK, () =>
            {
                Ui.Call(panel, "Save_Click");
                Ui.Get<TextBox>(panel, "HuanZheName").Text = "张三";
                Ui.Get<TextBox>(panel, "XiYao").Text = "abc";
                Ui.Call(panel, "Save_Click");
                Ui.Get<TextBox>(panel, "XiYao").Text = "1";
                Ui.Call(panel, "Save_Click");
                Ui.Call(panel, "Save_Click");
            });
            Assert.Equal(new[] { "请输入患者姓名！", "西药费必须是数字！" }, texts.GetRange(0, 2));
            Assert.Equal(new[] { "没有可用的门诊发票，请先入库！", "没有可用的门诊发票，请先入库！" }, texts.GetRange(texts.Count - 2, 2));
            Assert.Equal(1L, Ui.Scalar("select count(*) from MenZhenContent"));
        }
    }
}
