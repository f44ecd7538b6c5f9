using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace hospital
{
    /// <summary>
    /// 发票入库：FAPIAOKIND 为 "0" 时门诊发票，"1" 时住院发票，由 MainForm 在创建之前设置。
    /// </summary>
    public class FaPiaoIn : System.Windows.Forms.UserControl
    {
        public static string FAPIAOKIND;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.TextBox DaiMa;
        private System.Windows.Forms.TextBox StartNumber;
        private System.Windows.Forms.TextBox Count;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.DataGridView dataGridView1;

        public FaPiaoIn()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        private void FaPiaoIn_Load(object sender, EventArgs e)
        {
            Title.Text = (FAPIAOKIND == "0" ? "门诊" : "住院") + "发票入库";
            ShowStock();
        }

        private void ShowStock()
        {
            CUntily cu = new CUntily();
            cu.FillDataGrid("select InvoiceDaiMa,InvoiceNumber,iif(InvoiceState=0,'未用',iif(InvoiceState=3,'作废','已用')),InDate from Invoice where InvoiceKind=" + FAPIAOKIND + " order by InvoiceID", dataGridView1);
        }

        private void OK_Click(object sender, EventArgs e)
        {
            string daima = DaiMa.Text.Trim();
            long first;
            int count;
            if (daima == "" || !long.TryParse(StartNumber.Text.Trim(), out first) || first < 0 || !int.TryParse(Count.Text.Trim(), out count) || count < 1)
            {
                MessageBox.Show("请输入发票代码、数字的起始号码和数量！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            CUntily cu = new CUntily();
            for (int k = 0; k < count; k++)
            {
                string number = cu.MakeFaPiaoNumber(first + k);
                if (cu.IsExistFaPiaoNumber(daima, number))
                {
                    MessageBox.Show("发票号码 " + number + " 已经存在，未入库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            string now = DateTime.Now.ToString("yyyy-MM-dd");
            cu.DBOpen();
            for (int k = 0; k < count; k++)
            {
                OleDbCommand DBCommand = new OleDbCommand("insert into Invoice(InvoiceKind,InvoiceDaiMa,InvoiceNumber,InvoiceState,InDate) values(?,?,?,0,?)", cu.DBConnection);
                DBCommand.Parameters.AddWithValue("?", FAPIAOKIND);
                DBCommand.Parameters.AddWithValue("?", daima);
                DBCommand.Parameters.AddWithValue("?", cu.MakeFaPiaoNumber(first + k));
                DBCommand.Parameters.AddWithValue("?", now);
                DBCommand.ExecuteNonQuery();
            }
            cu.DBClose();
            ShowStock();
            MessageBox.Show("已入库 " + count + " 张发票！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void InitializeComponent()
        {
            this.Title = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.DaiMa = new System.Windows.Forms.TextBox();
            this.StartNumber = new System.Windows.Forms.TextBox();
            this.Count = new System.Windows.Forms.TextBox();
            this.OK = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.Title.AutoSize = true;
            this.Title.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.Title.Location = new System.Drawing.Point(40, 15);
            this.Title.Name = "Title";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 60);
            this.label1.Text = "发票代码：";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(230, 60);
            this.label2.Text = "起始号码：";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(420, 60);
            this.label3.Text = "数量：";
            this.DaiMa.Location = new System.Drawing.Point(105, 56);
            this.DaiMa.Name = "DaiMa";
            this.DaiMa.Size = new System.Drawing.Size(110, 21);
            this.StartNumber.Location = new System.Drawing.Point(295, 56);
            this.StartNumber.Name = "StartNumber";
            this.StartNumber.Size = new System.Drawing.Size(110, 21);
            this.Count.Location = new System.Drawing.Point(460, 56);
            this.Count.Name = "Count";
            this.Count.Size = new System.Drawing.Size(60, 21);
            this.OK.Location = new System.Drawing.Point(535, 55);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.Text = "入库";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Columns.Add("InvoiceDaiMa", "发票代码");
            this.dataGridView1.Columns.Add("InvoiceNumber", "发票号码");
            this.dataGridView1.Columns.Add("InvoiceState", "状态");
            this.dataGridView1.Columns.Add("InDate", "入库时间");
            this.dataGridView1.Location = new System.Drawing.Point(40, 95);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(570, 300);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Title);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.DaiMa);
            this.Controls.Add(this.StartNumber);
            this.Controls.Add(this.Count);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.dataGridView1);
            this.Name = "FaPiaoIn";
            this.Size = new System.Drawing.Size(650, 420);
            this.Load += new System.EventHandler(this.FaPiaoIn_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
