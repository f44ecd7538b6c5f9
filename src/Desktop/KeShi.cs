using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace hospital
{
    /// <summary>
    /// 科室名称：列出、添加和删除科室。
    /// </summary>
    public class KeShi : System.Windows.Forms.Form
    {
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox KeShiName;
        private System.Windows.Forms.Button Add;
        private System.Windows.Forms.Button Delete;

        public KeShi()
        {
            InitializeComponent();
        }

        private void KeShi_Load(object sender, EventArgs e)
        {
            new CUntily().FillDataGrid("select KeShiName from KeShi", dataGridView1);
        }

        private void Exec(string strsql, string value)
        {
            CUntily cu = new CUntily();
            cu.DBOpen();
            OleDbCommand DBCommand = new OleDbCommand(strsql, cu.DBConnection);
            DBCommand.Parameters.AddWithValue("?", value);
            DBCommand.ExecuteNonQuery();
            cu.DBClose();
            cu.FillDataGrid("select KeShiName from KeShi", dataGridView1);
        }

        private void Add_Click(object sender, EventArgs e)
        {
            string name = KeShiName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("请输入科室名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells[0].Value.ToString() == name)
                {
                    MessageBox.Show("该科室已经存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            Exec("insert into KeShi (KeShiName) values (?)", name);
            KeShiName.Text = "";
        }

        private void Delete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
                return;
            string name = dataGridView1.CurrentRow.Cells[0].Value.ToString();
            if (MessageBox.Show("确定删除科室“" + name + "”吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                Exec("delete from KeShi where KeShiName=?", name);
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.KeShiName = new System.Windows.Forms.TextBox();
            this.Add = new System.Windows.Forms.Button();
            this.Delete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.Add(this.Column1);
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(200, 240);
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "科室名称";
            this.Column1.Name = "Column1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(225, 16);
            this.label1.Text = "科室名称：";
            this.KeShiName.Location = new System.Drawing.Point(225, 36);
            this.KeShiName.Name = "KeShiName";
            this.KeShiName.Size = new System.Drawing.Size(120, 21);
            this.Add.Location = new System.Drawing.Point(225, 70);
            this.Add.Name = "Add";
            this.Add.Size = new System.Drawing.Size(75, 23);
            this.Add.Text = "添加";
            this.Add.Click += new System.EventHandler(this.Add_Click);
            this.Delete.Location = new System.Drawing.Point(225, 105);
            this.Delete.Name = "Delete";
            this.Delete.Size = new System.Drawing.Size(75, 23);
            this.Delete.Text = "删除";
            this.Delete.Click += new System.EventHandler(this.Delete_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 265);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.KeShiName);
            this.Controls.Add(this.Add);
            this.Controls.Add(this.Delete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeShi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "科室名称";
            this.Load += new System.EventHandler(this.KeShi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
