using System;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace hospital
{
    /// <summary>
    /// 开据门诊发票：取下一张未用的门诊发票，保存收费内容，标记为已开据并打印。
    /// </summary>
    public class MenZhenShouFei : System.Windows.Forms.UserControl
    {
        private static readonly string[] FeeNames = { "XiYao", "ZhongChengYao", "ZhongCaoYao", "JianCha", "HuaYan", "ZhiLiao", "HuLi", "ZhenCha", "X", "CT", "ShouShu", "ShuXue", "ShuYang", "Other" };
        private static readonly string[] FeeTexts = { "西药费", "中成药", "中草药", "检查费", "化验费", "治疗费", "护理费", "诊察费", "放射费", "CT费", "手术费", "输血费", "输氧费", "其他" };
        private System.Windows.Forms.TextBox[] Fees = new System.Windows.Forms.TextBox[FeeNames.Length];
        private string InvoiceID = "";
        private float PrintX, PrintY;
        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.Label InvoiceDaiMa;
        private System.Windows.Forms.Label InvoiceNumber;
        private System.Windows.Forms.TextBox HuanZheName;
        private System.Windows.Forms.ComboBox KeShiName;
        private System.Windows.Forms.TextBox HeJi;
        private System.Windows.Forms.TextBox FuHeRen;
        private System.Windows.Forms.TextBox UserRealName;
        private System.Windows.Forms.TextBox HeDuiName;
        private System.Windows.Forms.TextBox HeDuiNumber;
        private System.Windows.Forms.TextBox HeDuiContent;
        private System.Windows.Forms.Button Save;

        public MenZhenShouFei()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        private void MenZhenShouFei_Load(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            cu.FillComboBox("select KeShiName from KeShi", KeShiName);
            UserRealName.Text = cu.GetRealName(MainForm.USERNAME);
            NextInvoice();
        }

        private void NextInvoice()
        {
            CUntily cu = new CUntily();
            InvoiceID = cu.GetNoUsedFaPiaoID("0");
            string[] fp = cu.GetFaPiaoDaiMaAndNumber(InvoiceID);
            InvoiceDaiMa.Text = fp[0];
            InvoiceNumber.Text = fp[1];
            if (InvoiceID == "")
                MessageBox.Show("没有可用的门诊发票，请先入库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Fee_TextChanged(object sender, EventArgs e)
        {
            double sum = 0, v;
            foreach (TextBox fee in Fees)
                if (double.TryParse(fee.Text.Trim(), out v))
                    sum += v;
            HeJi.Text = sum.ToString("f2");
        }

        private void Save_Click(object sender, EventArgs e)
        {
            if (InvoiceID == "")
            {
                MessageBox.Show("没有可用的门诊发票，请先入库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (HuanZheName.Text.Trim() == "")
            {
                MessageBox.Show("请输入患者姓名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            double[] fee = new double[Fees.Length];
            double sum = 0;
            for (int i = 0; i < Fees.Length; i++)
            {
                if (Fees[i].Text.Trim() != "" && !double.TryParse(Fees[i].Text.Trim(), out fee[i]))
                {
                    MessageBox.Show(FeeTexts[i] + "必须是数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                sum += fee[i];
            }
            CUntily cu = new CUntily();
            int id = Convert.ToInt32(cu.GetInvoiceContentMaxID("0")) + 1;
            cu.DBOpen();
            OleDbCommand DBCommand = new OleDbCommand("insert into MenZhenContent(MenZhenID,InvoiceID,HuanZheName,KeShiName,OutDate," + string.Join(",", FeeNames)
                + ",HeJi,FuHeRen,UserRealName,HeDuiName,HeDuiNumber,HeDuiContent) values(?,?,?,?,?," + new string('?', Fees.Length).Replace("?", "?,") + "?,?,?,?,?,?)", cu.DBConnection);
            DBCommand.Parameters.AddWithValue("?", id);
            DBCommand.Parameters.AddWithValue("?", InvoiceID);
            DBCommand.Parameters.AddWithValue("?", HuanZheName.Text.Trim());
            DBCommand.Parameters.AddWithValue("?", KeShiName.Text.Trim());
            DBCommand.Parameters.AddWithValue("?", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            foreach (double v in fee)
                DBCommand.Parameters.AddWithValue("?", v);
            DBCommand.Parameters.AddWithValue("?", sum);
            DBCommand.Parameters.AddWithValue("?", FuHeRen.Text.Trim());
            DBCommand.Parameters.AddWithValue("?", UserRealName.Text);
            DBCommand.Parameters.AddWithValue("?", HeDuiName.Text.Trim());
            DBCommand.Parameters.AddWithValue("?", HeDuiNumber.Text.Trim());
            DBCommand.Parameters.AddWithValue("?", HeDuiContent.Text.Trim());
            DBCommand.ExecuteNonQuery();
            DBCommand = new OleDbCommand("update Invoice set InvoiceState=1 where InvoiceID=?", cu.DBConnection);
            DBCommand.Parameters.AddWithValue("?", InvoiceID);
            DBCommand.ExecuteNonQuery();
            cu.DBClose();

            string[] xy = cu.GetPrintXY();
            PrintX = Convert.ToSingle(xy[0]);
            PrintY = Convert.ToSingle(xy[1]);
            PrintDocument pd = new PrintDocument();
            string printer = cu.GetDePrinter()[0];
            if (printer != "")
                pd.PrinterSettings.PrinterName = printer;
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            try
            {
                pd.Print();
            }
            catch (Exception es)
            {
                MessageBox.Show("发票已保存，但打印失败！\n" + es.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            HuanZheName.Text = HeDuiName.Text = HeDuiNumber.Text = HeDuiContent.Text = "";
            foreach (TextBox t in Fees)
                t.Text = "";
            NextInvoice();
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.DrawString(DateTime.Now.ToString("yyyy-MM-dd"), Font, Brushes.Black, Title.Left + PrintX, Title.Top + PrintY);
            foreach (Control c in Controls)
                if (c is TextBox || c is ComboBox)
                    e.Graphics.DrawString(c.Text, Font, Brushes.Black, c.Left + PrintX, c.Top + PrintY);
        }

        private void AddBox(Control box, string name, string text, int x, int y, int width)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y + 4);
            label.Text = text + "：";
            box.Location = new Point(x + 70, y);
            box.Name = name;
            box.Size = new Size(width, 21);
            this.Controls.Add(label);
            this.Controls.Add(box);
        }

        private void InitializeComponent()
        {
            this.Title = new System.Windows.Forms.Label();
            this.InvoiceDaiMa = new System.Windows.Forms.Label();
            this.InvoiceNumber = new System.Windows.Forms.Label();
            this.HuanZheName = new System.Windows.Forms.TextBox();
            this.KeShiName = new System.Windows.Forms.ComboBox();
            this.HeJi = new System.Windows.Forms.TextBox();
            this.FuHeRen = new System.Windows.Forms.TextBox();
            this.UserRealName = new System.Windows.Forms.TextBox();
            this.HeDuiName = new System.Windows.Forms.TextBox();
            this.HeDuiNumber = new System.Windows.Forms.TextBox();
            this.HeDuiContent = new System.Windows.Forms.TextBox();
            this.Save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.Title.AutoSize = true;
            this.Title.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.Title.Location = new System.Drawing.Point(40, 15);
            this.Title.Text = "门诊收费发票";
            this.Controls.Add(this.Title);
            AddBox(this.InvoiceDaiMa, "InvoiceDaiMa", "发票代码", 40, 55, 110);
            AddBox(this.InvoiceNumber, "InvoiceNumber", "发票号码", 260, 55, 110);
            AddBox(this.HuanZheName, "HuanZheName", "患者姓名", 40, 85, 110);
            AddBox(this.KeShiName, "KeShiName", "科室", 260, 85, 110);
            for (int i = 0; i < FeeNames.Length; i++)
            {
                this.Fees[i] = new System.Windows.Forms.TextBox();
                this.Fees[i].TextChanged += new System.EventHandler(this.Fee_TextChanged);
                AddBox(this.Fees[i], FeeNames[i], FeeTexts[i], 40 + i % 4 * 150, 120 + i / 4 * 30, 70);
            }
            this.HeJi.ReadOnly = true;
            AddBox(this.HeJi, "HeJi", "合计", 40, 250, 70);
            AddBox(this.FuHeRen, "FuHeRen", "复核人", 190, 250, 70);
            this.UserRealName.ReadOnly = true;
            AddBox(this.UserRealName, "UserRealName", "收款人", 340, 250, 70);
            AddBox(this.HeDuiName, "HeDuiName", "核对姓名", 40, 280, 70);
            AddBox(this.HeDuiNumber, "HeDuiNumber", "核对号码", 190, 280, 220);
            AddBox(this.HeDuiContent, "HeDuiContent", "核对内容", 40, 310, 520);
            this.Save.Location = new System.Drawing.Point(40, 350);
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(100, 23);
            this.Save.Text = "保存并打印";
            this.Save.Click += new System.EventHandler(this.Save_Click);
            this.Controls.Add(this.Save);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MenZhenShouFei";
            this.Size = new System.Drawing.Size(650, 400);
            this.Load += new System.EventHandler(this.MenZhenShouFei_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
