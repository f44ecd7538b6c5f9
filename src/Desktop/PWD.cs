/*
 * Password-change panel that fills its container. The OK handler checks the old password for
 * MainForm.USERNAME and requires the two new entries to match exactly. It then writes cu.GetMd5 of
 * the new password to that user's row in Users and clears all three boxes.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace hospital
{
    /// <summary>
    /// 密码修改：检查原密码，新密码输入两次。
    /// </summary>
    public class PWD : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox OldPWD;
        private System.Windows.Forms.TextBox NewPWD;
        private System.Windows.Forms.TextBox NewPWD2;
        private System.Windows.Forms.Button OK;

        public PWD()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            if (!cu.IsCorrectPWD(MainForm.USERNAME, OldPWD.Text))
            {
                MessageBox.Show("原密码错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The entries are compared untrimmed and with no length check, so two empty boxes
            // match and are accepted.
            if (NewPWD.Text != NewPWD2.Text)
            {
                MessageBox.Show("两次输入的新密码不一致！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The connection is opened only after both checks pass.
            cu.DBOpen();
            OleDbCommand DBCommand = new OleDbCommand("UPDATE Users SET PWD=? where UserName=?", cu.DBConnection);
            // OleDb binds parameters by position, so the PWD value must be added before the
            // UserName value.
            DBCommand.Parameters.AddWithValue("?", cu.GetMd5(NewPWD.Text));
            DBCommand.Parameters.AddWithValue("?", MainForm.USERNAME);
            DBCommand.ExecuteNonQuery();
            cu.DBClose();
            OldPWD.Text = NewPWD.Text = NewPWD2.Text = "";
            MessageBox.Show("密码修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.OldPWD = new System.Windows.Forms.TextBox();
            this.NewPWD = new System.Windows.Forms.TextBox();
            this.NewPWD2 = new System.Windows.Forms.TextBox();
            this.OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 44);
            this.label1.Text = "原 密 码：";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 79);
            this.label2.Text = "新 密 码：";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(40, 114);
            this.label3.Text = "确认密码：";
            this.OldPWD.Location = new System.Drawing.Point(115, 40);
            this.OldPWD.Name = "OldPWD";
            this.OldPWD.PasswordChar = '*';
            this.OldPWD.Size = new System.Drawing.Size(150, 21);
            this.NewPWD.Location = new System.Drawing.Point(115, 75);
            this.NewPWD.Name = "NewPWD";
            this.NewPWD.PasswordChar = '*';
            this.NewPWD.Size = new System.Drawing.Size(150, 21);
            this.NewPWD2.Location = new System.Drawing.Point(115, 110);
            this.NewPWD2.Name = "NewPWD2";
            this.NewPWD2.PasswordChar = '*';
            this.NewPWD2.Size = new System.Drawing.Size(150, 21);
            this.OK.Location = new System.Drawing.Point(115, 150);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.Text = "修改";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.OldPWD);
            this.Controls.Add(this.NewPWD);
            this.Controls.Add(this.NewPWD2);
            this.Controls.Add(this.OK);
            this.Name = "PWD";
            this.Size = new System.Drawing.Size(400, 220);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
