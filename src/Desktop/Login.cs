/*
 * Login dialog. The OK handler trims the user name and stops at the first failed check: empty
 * name, unknown user or wrong password. On success it stores the name and the kind from
 * cu.GetUserKind in MainForm's static fields, then sets DialogResult.OK, which closes the modal
 * dialog for Program.Main.
 */
using System;
using System.Windows.Forms;

namespace hospital
{
    /// <summary>
    /// 登录窗体：检查用户名和密码，设置 MainForm.USERNAME 和 MainForm.USERKIND。
    /// </summary>
    public class Login : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox UserName;
        private System.Windows.Forms.TextBox PassWord;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;

        public Login()
        {
            InitializeComponent();
        }

        private void OK_Click(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            string name = UserName.Text.Trim();
            // Only the name is trimmed; the password text goes to IsCorrectPWD exactly as typed.
            if (name == "")
            {
                MessageBox.Show("请输入用户名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!cu.IsExistUser(name))
            {
                MessageBox.Show("该用户不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!cu.IsCorrectPWD(name, PassWord.Text))
            {
                MessageBox.Show("密码错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The static fields are filled before DialogResult is set, so they hold values by the
            // time Program.Main constructs MainForm.
            MainForm.USERNAME = name;
            MainForm.USERKIND = cu.GetUserKind(name);
            DialogResult = DialogResult.OK;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            // Closing leaves DialogResult other than OK, so Program.Main never starts MainForm.
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.UserName = new System.Windows.Forms.TextBox();
            this.PassWord = new System.Windows.Forms.TextBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 30);
            this.label1.Text = "用户名：";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 65);
            this.label2.Text = "密  码：";
            this.UserName.Location = new System.Drawing.Point(95, 26);
            this.UserName.Name = "UserName";
            this.UserName.Size = new System.Drawing.Size(150, 21);
            this.PassWord.Location = new System.Drawing.Point(95, 61);
            this.PassWord.Name = "PassWord";
            this.PassWord.PasswordChar = '*';
            this.PassWord.Size = new System.Drawing.Size(150, 21);
            this.OK.Location = new System.Drawing.Point(80, 105);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.Text = "登录";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.Cancel.Location = new System.Drawing.Point(170, 105);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.Text = "退出";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 150);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.UserName);
            this.Controls.Add(this.PassWord);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
