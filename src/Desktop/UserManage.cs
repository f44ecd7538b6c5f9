/*
 * A WinForms panel that shows the Users table in a read-only grid and lets the operator add or
 * delete users. Every change goes through Exec, which runs one parameterized OleDb statement and
 * then refills the grid, so the grid always shows the table as it is after the change. Add stops
 * when the name is empty or already exists, and it stores only the GetMd5 result of the password.
 * Delete works on the grid's current row and takes its first cell as the user name.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace hospital
{
    /// <summary>
    /// 用户管理：列出、添加和删除用户。
    /// </summary>
    public class UserManage : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox UserName;
        private System.Windows.Forms.TextBox RealName;
        private System.Windows.Forms.TextBox PassWord;
        private System.Windows.Forms.ComboBox UserKind;
        private System.Windows.Forms.Button Add;
        private System.Windows.Forms.Button Delete;

        public UserManage()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        private void UserManage_Load(object sender, EventArgs e)
        {
            // Uses the same query as the end of Exec, so the first load and every reload show the
            // same three columns.
            new CUntily().FillDataGrid("select UserName,RealName,UserKind from Users", dataGridView1);
        }

        /// <summary>
        /// Values are bound in the order given because OleDb matches ? placeholders by position,
        /// not by name, so the callers must pass them in the statement's column order.
        /// </summary>
        private void Exec(string strsql, params string[] values)
        {
            CUntily cu = new CUntily();
            cu.DBOpen();
            OleDbCommand DBCommand = new OleDbCommand(strsql, cu.DBConnection);
            foreach (string value in values)
                DBCommand.Parameters.AddWithValue("?", value);
            DBCommand.ExecuteNonQuery();
            cu.DBClose();
            cu.FillDataGrid("select UserName,RealName,UserKind from Users", dataGridView1);
        }

        private void Add_Click(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            string name = UserName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("请输入用户名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A repeated name gets a message and never reaches the insert.
            if (cu.IsExistUser(name))
            {
                MessageBox.Show("该用户已经存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The arguments follow the insert's columns: the trimmed name, the trimmed real name,
            // the hash of the untrimmed password (so spaces count), and the kind, which the
            // drop-down list limits to its three items and which starts at index 2.
            Exec("insert into Users (UserName,RealName,PWD,UserKind) values (?,?,?,?)",
                name, RealName.Text.Trim(), cu.GetMd5(PassWord.Text), UserKind.Text);
            // This runs only after Exec returns, and it leaves the kind selection as it is for the
            // next entry.
            UserName.Text = RealName.Text = PassWord.Text = "";
        }

        private void Delete_Click(object sender, EventArgs e)
        {
            // With no row selected there is nothing to delete, so the method returns without a
            // message.
            if (dataGridView1.CurrentRow == null)
                return;
            string name = dataGridView1.CurrentRow.Cells[0].Value.ToString();
            if (MessageBox.Show("确定删除用户“" + name + "”吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                Exec("delete from Users where UserName=?", name);
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.UserName = new System.Windows.Forms.TextBox();
            this.RealName = new System.Windows.Forms.TextBox();
            this.PassWord = new System.Windows.Forms.TextBox();
            this.UserKind = new System.Windows.Forms.ComboBox();
            this.Add = new System.Windows.Forms.Button();
            this.Delete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.dataGridView1.Location = new System.Drawing.Point(20, 20);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(330, 300);
            this.Column1.HeaderText = "用户名";
            this.Column1.Name = "Column1";
            this.Column2.HeaderText = "真实姓名";
            this.Column2.Name = "Column2";
            this.Column3.HeaderText = "用户类型";
            this.Column3.Name = "Column3";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(370, 24);
            this.label1.Text = "用户名：";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(370, 59);
            this.label2.Text = "真实姓名：";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(370, 94);
            this.label3.Text = "密码：";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(370, 129);
            this.label4.Text = "用户类型：";
            this.UserName.Location = new System.Drawing.Point(445, 20);
            this.UserName.Name = "UserName";
            this.UserName.Size = new System.Drawing.Size(130, 21);
            this.RealName.Location = new System.Drawing.Point(445, 55);
            this.RealName.Name = "RealName";
            this.RealName.Size = new System.Drawing.Size(130, 21);
            this.PassWord.Location = new System.Drawing.Point(445, 90);
            this.PassWord.Name = "PassWord";
            this.PassWord.PasswordChar = '*';
            this.PassWord.Size = new System.Drawing.Size(130, 21);
            this.UserKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserKind.Items.AddRange(new object[] { "超级管理员", "管理员", "普通用户" });
            this.UserKind.Location = new System.Drawing.Point(445, 125);
            this.UserKind.Name = "UserKind";
            this.UserKind.SelectedIndex = 2;
            this.UserKind.Size = new System.Drawing.Size(130, 20);
            this.Add.Location = new System.Drawing.Point(445, 165);
            this.Add.Name = "Add";
            this.Add.Size = new System.Drawing.Size(75, 23);
            this.Add.Text = "添加";
            this.Add.Click += new System.EventHandler(this.Add_Click);
            this.Delete.Location = new System.Drawing.Point(445, 200);
            this.Delete.Name = "Delete";
            this.Delete.Size = new System.Drawing.Size(75, 23);
            this.Delete.Text = "删除";
            this.Delete.Click += new System.EventHandler(this.Delete_Click);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.UserName);
            this.Controls.Add(this.RealName);
            this.Controls.Add(this.PassWord);
            this.Controls.Add(this.UserKind);
            this.Controls.Add(this.Add);
            this.Controls.Add(this.Delete);
            this.Name = "UserManage";
            this.Size = new System.Drawing.Size(600, 340);
            this.Load += new System.EventHandler(this.UserManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
