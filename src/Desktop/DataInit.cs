using System;
using System.Windows.Forms;

namespace hospital
{
    /// <summary>
    /// 数据初始化：删除所有发票及其内容，用户和设置保留。
    /// </summary>
    public class DataInit : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;

        public DataInit()
        {
            InitializeComponent();
        }

        private void OK_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要删除所有发票及其内容吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            CUntily cu = new CUntily();
            if (cu.ExecSql("DELETE FROM MenZhenContent") && cu.ExecSql("DELETE FROM ZhuYuanContent") && cu.ExecSql("DELETE FROM Invoice"))
                MessageBox.Show("数据初始化成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(30, 25);
            this.label1.Size = new System.Drawing.Size(250, 50);
            this.label1.Text = "数据初始化将删除所有发票及其开据内容，用户和系统设置保留。";
            this.OK.Location = new System.Drawing.Point(80, 90);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.Text = "初始化";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.Cancel.Location = new System.Drawing.Point(170, 90);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.Text = "关闭";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 135);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DataInit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据初始化";
            this.ResumeLayout(false);
        }
    }
}
