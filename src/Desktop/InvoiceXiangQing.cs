using System;
using System.Windows.Forms;

namespace hospital
{
    /// <summary>
    /// 查看发票详情：按发票代码和号码显示 fetch 取得的各项，门诊、住院发票详情共用。
    /// </summary>
    public class InvoiceXiangQing : System.Windows.Forms.UserControl
    {
        private readonly string[] Labels;
        private readonly Func<CUntily, string, string, string[]> Fetch;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox DaiMa;
        private System.Windows.Forms.TextBox Number;
        private System.Windows.Forms.Button Find;
        private System.Windows.Forms.TextBox[] Values;

        internal InvoiceXiangQing(string title, string[] labels, Func<CUntily, string, string, string[]> fetch)
        {
            Labels = labels;
            Fetch = fetch;
            Values = new System.Windows.Forms.TextBox[labels.Length];
            InitializeComponent();
            this.label6.Text = title;
            this.Dock = DockStyle.Fill;
        }

        private void Find_Click(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            string[] str = Fetch(cu, DaiMa.Text.Trim(), Number.Text.Trim());
            for (int i = 0; i < Values.Length; i++)
                Values[i].Text = str[i];
            if (str[0] == null)
                MessageBox.Show("该发票不存在或尚未开据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void InitializeComponent()
        {
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.DaiMa = new System.Windows.Forms.TextBox();
            this.Number = new System.Windows.Forms.TextBox();
            this.Find = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label6.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Size = new System.Drawing.Size(736, 23);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 45);
            this.label1.Text = "发票代码：";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(240, 45);
            this.label2.Text = "发票号码：";
            this.DaiMa.Location = new System.Drawing.Point(90, 41);
            this.DaiMa.Name = "DaiMa";
            this.DaiMa.Size = new System.Drawing.Size(130, 21);
            this.Number.Location = new System.Drawing.Point(310, 41);
            this.Number.Name = "Number";
            this.Number.Size = new System.Drawing.Size(130, 21);
            this.Find.Location = new System.Drawing.Point(460, 40);
            this.Find.Name = "Find";
            this.Find.Size = new System.Drawing.Size(75, 23);
            this.Find.Text = "查询";
            this.Find.Click += new System.EventHandler(this.Find_Click);
            for (int i = 0; i < Labels.Length; i++)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new System.Drawing.Point(20 + i % 3 * 220, 94 + i / 3 * 30);
                label.Text = Labels[i] + "：";
                this.Values[i] = new TextBox();
                this.Values[i].Location = new System.Drawing.Point(90 + i % 3 * 220, 90 + i / 3 * 30);
                this.Values[i].Name = Labels[i];
                this.Values[i].ReadOnly = true;
                this.Values[i].Size = new System.Drawing.Size(130, 21);
                this.Controls.Add(label);
                this.Controls.Add(this.Values[i]);
            }
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DaiMa);
            this.Controls.Add(this.Number);
            this.Controls.Add(this.Find);
            this.Name = GetType().Name;
            this.Size = new System.Drawing.Size(736, 580);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
