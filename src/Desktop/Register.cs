/*
 * Registration dialog. The constructor shows the machine code from cu.GetShiBieMa and the status
 * from cu.IsCorrentZhuCeMa. OK accepts only a code equal to cu.MakeZhuCeMa of that machine code
 * and stores it in the current user's registry.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace hospital
{
    /// <summary>
    /// 注册产品：显示机器码和注册状态，保存正确的注册码。
    /// </summary>
    public class Register : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label State;
        private System.Windows.Forms.TextBox ShiBieMa;
        private System.Windows.Forms.TextBox ZhuCeMa;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;

        public Register()
        {
            InitializeComponent();
            CUntily cu = new CUntily();
            ShiBieMa.Text = cu.GetShiBieMa();
            State.Text = cu.IsCorrentZhuCeMa() ? "已注册" : "未注册";
        }

        private void OK_Click(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            string code = ZhuCeMa.Text.Trim();
            // This is an exact, case-sensitive comparison against the trimmed input, and the
            // expected code is recomputed on every click.
            if (code != cu.MakeZhuCeMa(cu.GetShiBieMa()))
            {
                MessageBox.Show("注册码错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // CreateSubKey opens the key if it already exists, so a new code overwrites the value
            // "mark" under Software\hospital.
            Registry.CurrentUser.CreateSubKey(@"Software\hospital").SetValue("mark", code);
            State.Text = "已注册";
            MessageBox.Show("注册成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.State = new System.Windows.Forms.Label();
            this.ShiBieMa = new System.Windows.Forms.TextBox();
            this.ZhuCeMa = new System.Windows.Forms.TextBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 30);
            this.label1.Text = "机器码：";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 65);
            this.label2.Text = "注册码：";
            this.State.AutoSize = true;
            this.State.Location = new System.Drawing.Point(30, 100);
            this.State.Name = "State";
            this.ShiBieMa.Location = new System.Drawing.Point(95, 26);
            this.ShiBieMa.Name = "ShiBieMa";
            this.ShiBieMa.ReadOnly = true;
            this.ShiBieMa.Size = new System.Drawing.Size(200, 21);
            this.ZhuCeMa.Location = new System.Drawing.Point(95, 61);
            this.ZhuCeMa.Name = "ZhuCeMa";
            this.ZhuCeMa.Size = new System.Drawing.Size(200, 21);
            this.OK.Location = new System.Drawing.Point(130, 130);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.Text = "注册";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.Cancel.Location = new System.Drawing.Point(220, 130);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.Text = "关闭";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 175);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.State);
            this.Controls.Add(this.ShiBieMa);
            this.Controls.Add(this.ZhuCeMa);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Register";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "注册产品";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
