using System;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace hospital
{
    /// <summary>
    /// 开据住院发票：取下一张未用的住院发票，保存收费内容，标记为已开据并打印。
    /// </summary>
    public class ZhuYuanShouFei : System.Windows.Forms.UserControl
    {
        private static readonly string[] FeeNames = { "ChuangWei", "LengNuan", "ZhiLiao", "HuLi", "ZhenCha", "XiYao", "ZhongChengYao", "ZhongCaoYao", "JianCha", "HuaYan", "ShouShu", "ShuXue", "ShuYang", "X", "CT", "JianHu", "JieSheng", "YingEr", "Other" };
        private static readonly string[] FeeTexts = { "床位费", "冷暖费", "治疗费", "护理费", "诊察费", "西药费", "中成药", "中草药", "检查费", "化验费", "手术费", "输血费", "输氧费", "放射费", "CT费", "监护费", "接生费", "婴儿费", "其他" };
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
        private System.Windows.Forms.ComboBox Sex;
        private System.Windows.Forms.TextBox ZhuYuanNumber;
        private System.Windows.Forms.DateTimePicker StartDate;
        private System.Windows.Forms.DateTimePicker EndDate;
        private System.Windows.Forms.TextBox JiTian;
        private System.Windows.Forms.TextBox YuJiao;
        private System.Windows.Forms.Button Save;

        public ZhuYuanShouFei()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        private void ZhuYuanShouFei_Load(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            cu.FillComboBox("select KeShiName from KeShi", KeShiName);
            UserRealName.Text = cu.GetRealName(MainForm.USERNAME);
            NextInvoice();
        }

        private void NextInvoice()
        {
            CUntily cu = new CUntily();
            InvoiceID = cu.GetNoUsedFaPiaoID("1");
            string[] fp = cu.GetFaPiaoDaiMaAndNumber(InvoiceID);
            InvoiceDaiMa.Text = fp[0];
            InvoiceNumber.Text = fp[1];
            if (InvoiceID == "")
                MessageBox.Show("没有可用的住院发票，请先入库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                MessageBox.Show("没有可用的住院发票，请先入库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            double yujiao = 0;
            int jitian = 0;
            if (YuJiao.Text.Trim() != "" && !double.TryParse(YuJiao.Text.Trim(), out yujiao) || JiTian.Text.Trim() != "" && !int.TryParse(JiTian.Text.Trim(), out jitian))
            {
                MessageBox.Show("预交金必须是数字，住院天数必须是整数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            CUntily cu = new CUntily();
            int id = Convert.ToInt32(cu.GetInvoiceContentMaxID("1")) + 1;
            cu.DBOpen();
            OleDbCommand DBCommand = new OleDbCommand("insert into ZhuYuanContent(ZhuYuanID,InvoiceID,OutDate,HuanZheName,Sex,KeShiName,ZhuYuanNumber,StartDate,EndDate,JiTian," + string.Join(",", FeeNames)
                + ",HeJi,YuJiao,FuHeRen,UserRealName) values(?,?,?,?,?,?,?,?,?,?," + new string('?', Fees.Length).Replace("?", "?,") + "?,?,?,?)", cu.DBConnection);
            DBCommand.Parameters.AddWithValue("?", id);
            DBCommand.Parameters.AddWithValue("?", InvoiceID);
            DBCommand.Parameters.AddWithValue("?", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            DBCommand.Parameters.AddWithValue("?", HuanZheName.Text.Trim());
            DBCommand.Parameters.AddWithValue("?", Sex.Text);
            DBCommand.Parameters.AddWithValue("?", KeShiName.Text.Trim());
            DBCommand.Parameters.AddWithValue("?", ZhuYuanNumber.Text.Trim());
            DBCommand.Parameters.AddWithValue("?", StartDate.Value.ToString("yyyy-MM-dd"));
            DBCommand.Parameters.AddWithValue("?", EndDate.Value.ToString("yyyy-MM-dd"));
            DBCommand.Parameters.AddWithValue("?", jitian);
            foreach (double v in fee)
                DBCommand.Parameters.AddWithValue("?", v);
            DBCommand.Parameters.AddWithValue("?", sum);
            DBCommand.Parameters.AddWithValue("?", yujiao);
            DBCommand.Parameters.AddWithValue("?", FuHeRen.Text.Trim());
            DBCommand.Parameters.AddWithValue("?", UserRealName.Text);
            DBCommand.ExecuteNonQuery();
            DBCommand = new OleDbCommand("update Invoice set InvoiceState=1 where InvoiceID=?", cu.DBConnection);
            DBCommand.Parameters.AddWithValue("?", InvoiceID);
            DBCommand.ExecuteNonQuery();
            cu.DBClose();

            string[] xy = cu.GetPrintXY();
            PrintX = Convert.ToSingle(xy[0]);
            PrintY = Convert.ToSingle(xy[1]);
            PrintDocument pd = new PrintDocument();
            string printer = cu.GetDePrinter()[1];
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
            HuanZheName.Text = ZhuYuanNumber.Text = JiTian.Text = YuJiao.Text = "";
            foreach (TextBox t in Fees)
                t.Text = "";
            NextInvoice();
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.DrawString(DateTime.Now.ToString("yyyy-MM-dd"), Font, Brushes.Black, Title.Left + PrintX, Title.Top + PrintY);
            foreach (Control c in Controls)
                if (c is TextBox || c is ComboBox || c is DateTimePicker)
                    e.Graphics.DrawString(c is DateTimePicker ? ((DateTimePicker)c).Value.ToString("yyyy-MM-dd") : c.Text, Font, Brushes.Black, c.Left + PrintX, c.Top + PrintY);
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
            this.Sex = new System.Windows.Forms.ComboBox();
            this.ZhuYuanNumber = new System.Windows.Forms.TextBox();
            this.StartDate = new System.Windows.Forms.DateTimePicker();
            this.EndDate = new System.Windows.Forms.DateTimePicker();
            this.JiTian = new System.Windows.Forms.TextBox();
            this.YuJiao = new System.Windows.Forms.TextBox();
            this.Save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.Title.AutoSize = true;
            this.Title.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.Title.Location = new System.Drawing.Point(40, 15);
            this.Title.Text = "住院收费发票";
            this.Controls.Add(this.Title);
            AddBox(this.InvoiceDaiMa, "InvoiceDaiMa", "发票代码", 40, 55, 110);
            AddBox(this.InvoiceNumber, "InvoiceNumber", "发票号码", 260, 55, 110);
            AddBox(this.HuanZheName, "HuanZheName", "患者姓名", 40, 85, 110);
            this.Sex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Sex.Items.AddRange(new object[] { "男", "女" });
            AddBox(this.Sex, "Sex", "性别", 240, 85, 50);
            AddBox(this.KeShiName, "KeShiName", "科室", 370, 85, 110);
            AddBox(this.ZhuYuanNumber, "ZhuYuanNumber", "住院号", 40, 115, 110);
            AddBox(this.StartDate, "StartDate", "入院日期", 240, 115, 110);
            AddBox(this.EndDate, "EndDate", "出院日期", 430, 115, 110);
            AddBox(this.JiTian, "JiTian", "住院天数", 620, 115, 50);
            for (int i = 0; i < FeeNames.Length; i++)
            {
                this.Fees[i] = new System.Windows.Forms.TextBox();
                this.Fees[i].TextChanged += new System.EventHandler(this.Fee_TextChanged);
                AddBox(this.Fees[i], FeeNames[i], FeeTexts[i], 40 + i % 4 * 150, 150 + i / 4 * 30, 70);
            }
            this.HeJi.ReadOnly = true;
            AddBox(this.HeJi, "HeJi", "合计", 40, 310, 70);
            AddBox(this.YuJiao, "YuJiao", "预交金", 190, 310, 70);
            AddBox(this.FuHeRen, "FuHeRen", "复核人", 340, 310, 70);
            this.UserRealName.ReadOnly = true;
            AddBox(this.UserRealName, "UserRealName", "收款人", 490, 310, 70);
            this.Save.Location = new System.Drawing.Point(40, 350);
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(100, 23);
            this.Save.Text = "保存并打印";
            this.Save.Click += new System.EventHandler(this.Save_Click);
            this.Controls.Add(this.Save);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ZhuYuanShouFei";
            this.Size = new System.Drawing.Size(750, 400);
            this.Load += new System.EventHandler(this.ZhuYuanShouFei_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
