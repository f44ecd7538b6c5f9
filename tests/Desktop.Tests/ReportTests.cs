using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace hospital.Tests
{
    /// <summary>发票使用情况统计表 and the Excel reports, over issued, voided and unused invoices of both kinds.</summary>
    public class ReportTests : IDisposable
    {
        readonly string home = Environment.CurrentDirectory;
        readonly string work = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public ReportTests()
        {
            // The invoices go in, out and void through the program's own screens, so that they carry the dates those screens store.
            Ui.FreshDb();
            MainForm.USERNAME = "admin";
            Ui.StockIn("0", "113010", "1", "3", "已入库 3 张发票！");
            Ui.StockIn("1", "113020", "1", "1", "已入库 1 张发票！");
            Ui.Scalar("INSERT INTO Invoice (InvoiceKind, InvoiceDaiMa, InvoiceNumber, InvoiceState, InDate) VALUES (1,'113020','00000002',0,'2000-01-01')");
            Issue(new MenZhenShouFei(), "12.5");
            Issue(new ZhuYuanShouFei(), "100");
            ZuoFei zuoFei = Ui.Open(new ZuoFei());
            Ui.Get<TextBox>(zuoFei, "DaiMa").Text = "113010";
            Ui.Get<TextBox>(zuoFei, "Number").Text = "00000002";
            Ui.Answer(DialogResult.Yes, () => Ui.Call(zuoFei, "OK_Click"));
            Directory.CreateDirectory(work);
            Environment.CurrentDirectory = work;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = home;
            Directory.Delete(work, true);
        }

        static void Issue(UserControl panel, string xiYao)
        {
            Ui.Open(panel);
            Ui.Get<TextBox>(panel, "HuanZheName").Text = "张三";
            Ui.Get<TextBox>(panel, "XiYao").Text = xiYao;
            Ui.Answer(DialogResult.OK, () => Ui.Call(panel, "Save_Click"));
        }

        /// <summary>From yesterday to today: the end day's own invoices count.</summary>
        static void Range(Control screen)
        {
            Ui.Get<DateTimePicker>(screen, "StartDate").Value = DateTime.Today.AddDays(-1);
            Ui.Get<DateTimePicker>(screen, "EndDate").Value = DateTime.Today;
        }

        static string[] Sheet(string name)
        {
            return File.ReadAllLines(Path.Combine("excel", name + ".txt"));
        }

        [Fact]
        public void StatisticsFillTheSixRowsAndTheirReport()
        {
            InvoiceMingXi screen = Ui.Open(new InvoiceMingXi());
            Range(screen);
            int handles = Directory.GetFileSystemEntries("/proc/self/fd").Length;
            Ui.Call(screen, "Find_Click");
            // The record counts and sums close their connections: no file handle stays open.
            Assert.Equal(handles, Directory.GetFileSystemEntries("/proc/self/fd").Length);
            var grid = Ui.Get<DataGridView>(screen, "dataGridView1");
            Assert.Equal(new[] { "上期结余 0 1 1", "购进数量 3 1 4", "使用数量 1 1 2", "开据金额 12.50 100.00 112.50", "作废数量 1 0 1", "结余数量 1 1 2" },
                grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));

            Ui.Answer(DialogResult.Yes, () => Ui.Call(screen, "MakeReport_Click"));
            Assert.Equal("使用发票金额\t12.50\t100.00\t112.50\t", Sheet("Sheet1")[6]);
        }

        [Fact]
        public void ComprehensiveReportFillsThreeSheets()
        {
            ReportData form = Ui.Open(new ReportData());
            Range(form);
            int handles = Directory.GetFileSystemEntries("/proc/self/fd").Length;
            Ui.Answer(DialogResult.Yes, () => Ui.Call(form, "MakeReport_Click"));
            Assert.Equal(handles, Directory.GetFileSystemEntries("/proc/self/fd").Length);
            string[] menZhen = Sheet("门诊发票使用情况明细表");
            Assert.Equal("门诊发票\t113010\t00000001\t12.50\t" + DateTime.Today.ToString("yyyy-MM-dd") + "\t管理员\t", menZhen[3]);
            Assert.Equal("门诊发票\t113010\t00000002\t0.00\t" + DateTime.Today.ToString("yyyy-MM-dd") + "\t\t作废", menZhen[4]);
            Assert.StartsWith("合计： 共有 2 张发票  开据张数：1   作废张数：1", menZhen[5]);
            Assert.Equal(5, Sheet("住院发票使用情况明细表").Length);
            Assert.Equal("剩余发票数量\t1\t1\t2\t", Sheet("发票使用情况统计表")[8]);
        }

        [Fact]
        public void NoAnswerMakesNoReport()
        {
            ReportData form = Ui.Open(new ReportData());
            Ui.Answer(DialogResult.No, () => Ui.Call(form, "MakeReport_Click"));
            Assert.False(Directory.Exists("excel"));
        }
    }
}
