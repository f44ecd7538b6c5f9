/*
 * A dialog that voids one invoice. It asks GetInvoiceState for the invoice's state and stops when
 * that state is "9" (reported as not found) or "3" (already void). Otherwise it asks for
 * confirmation and then, in one parameterized update, sets InvoiceState to 3 and NoDate to today's
 * yyyy-MM-dd date.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace hospital
{
    /// <summary>
    /// 发票作废：按发票代码和号码把发票置为作废（状态 3），记下作废时间。
    /// </summary>
    public class ZuoFei : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox DaiMa;
        private System.Windows.Forms.TextBox Number;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;

        public ZuoFei()
        {
            InitializeComponent();
        }

        private void OK_Click(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            // Both boxes are trimmed here and again for the update, so the check and the update
            // address the same invoice.
            string state = cu.GetInvoiceState(DaiMa.Text.Trim(), Number.Text.Trim());
            if (state == "9")
            {
                MessageBox.Show("该发票不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (state == "3")
            {
                MessageBox.Show("该发票已经作废！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Any state other than "9" and "3" may be voided, and answering No leaves the invoice
            // unchanged.
            if (MessageBox.Show("确实要作废该发票吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            cu.DBOpen();
            // Parameters are added in the order of the ? marks (date, code, number) because OleDb
            // matches them by position.
            OleDbCommand DBCOmmand = new OleDbCommand("UPDATE Invoice SET InvoiceState=3,NoDate=? where InvoiceDaiMa=? and InvoiceNumber=?", cu.DBConnection);
            DBCOmmand.Parameters.AddWithValue("?", DateTime.Now.ToString("yyyy-MM-dd"));
            DBCOmmand.Parameters.AddWithValue("?", DaiMa.Text.Trim());
            DBCOmmand.Parameters.AddWithValue("?", Number.Text.Trim());
            DBCOmmand.ExecuteNonQuery();
            cu.DBClose();
            MessageBox.Show("发票作废成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.DaiMa = new System.Windows.Forms.TextBox();
            this.Number = new System.Windows.Forms.TextBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 30);
            this.label1.Text = "发票代码：";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 65);
            this.label2.Text = "发票号码：";
            this.DaiMa.Location = new System.Drawing.Point(100, 26);
            this.DaiMa.Name = "DaiMa";
            this.DaiMa.Size = new System.Drawing.Size(150, 21);
            this.Number.Location = new System.Drawing.Point(100, 61);
            this.Number.Name = "Number";
            this.Number.Size = new System.Drawing.Size(150, 21);
            this.OK.Location = new System.Drawing.Point(80, 105);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.Text = "作废";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.Cancel.Location = new System.Drawing.Point(170, 105);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.Text = "关闭";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 150);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DaiMa);
            this.Controls.Add(this.Number);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ZuoFei";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "发票作废";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
