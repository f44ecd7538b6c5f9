using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace hospital
{
    /// <summary>
    /// 单位名称：显示并保存医院名称。
    /// </summary>
    public class DepartmentSetup : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox HospitalName;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;

        public DepartmentSetup()
        {
            InitializeComponent();
        }

        private void DepartmentSetup_Load(object sender, EventArgs e)
        {
            HospitalName.Text = new CUntily().GetHospitalName();
        }

        private void OK_Click(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            cu.DBOpen();
            OleDbCommand DBCommand = new OleDbCommand("UPDATE hospitalname SET hospitalname=?", cu.DBConnection);
            DBCommand.Parameters.AddWithValue("?", HospitalName.Text.Trim());
            DBCommand.ExecuteNonQuery();
            cu.DBClose();
            MessageBox.Show("单位名称保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.HospitalName = new System.Windows.Forms.TextBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 30);
            this.label1.Text = "单位名称：";
            this.HospitalName.Location = new System.Drawing.Point(95, 26);
            this.HospitalName.Name = "HospitalName";
            this.HospitalName.Size = new System.Drawing.Size(200, 21);
            this.OK.Location = new System.Drawing.Point(110, 70);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.Text = "保存";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.Cancel.Location = new System.Drawing.Point(200, 70);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.Text = "关闭";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.HospitalName);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DepartmentSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "单位名称";
            this.Load += new System.EventHandler(this.DepartmentSetup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
