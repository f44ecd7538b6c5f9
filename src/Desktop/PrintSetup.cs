/*
 * Dialog that edits the print offsets and the outpatient and inpatient printer names. Load fills
 * the fields from cu.GetPrintXY and cu.GetDePrinter and lists the installed printers in both
 * boxes. OK writes the values back to the PrintSetup and DefaultPrinter tables, which ShouFei
 * reads when it prints.
 */
using System;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace hospital
{
    /// <summary>
    /// 打印设置：打印偏移 X/Y，门诊和住院发票的打印机。
    /// </summary>
    public class PrintSetup : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown X;
        private System.Windows.Forms.NumericUpDown Y;
        private System.Windows.Forms.ComboBox MenZhenPrinter;
        private System.Windows.Forms.ComboBox ZhuYuanPrinter;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;

        public PrintSetup()
        {
            InitializeComponent();
        }

        private void PrintSetup_Load(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            string[] xy = cu.GetPrintXY();
            // The stored strings must convert to decimals within the control's range of -1000 to
            // 1000; setting Value outside that range throws.
            X.Value = Convert.ToDecimal(xy[0]);
            Y.Value = Convert.ToDecimal(xy[1]);
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                MenZhenPrinter.Items.Add(printer);
                ZhuYuanPrinter.Items.Add(printer);
            }
            string[] printers = cu.GetDePrinter();
            // Setting Text rather than selecting an item lets a stored name show even when that
            // printer is not in the installed list.
            MenZhenPrinter.Text = printers[0];
            ZhuYuanPrinter.Text = printers[1];
        }

        private void OK_Click(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            cu.DBOpen();
            // There is no WHERE clause, so every row of PrintSetup receives the values; the (int)
            // cast truncates toward zero.
            OleDbCommand DBCommand = new OleDbCommand("UPDATE PrintSetup SET X=?,Y=?", cu.DBConnection);
            DBCommand.Parameters.AddWithValue("?", (int)X.Value);
            DBCommand.Parameters.AddWithValue("?", (int)Y.Value);
            DBCommand.ExecuteNonQuery();
            DBCommand = new OleDbCommand("UPDATE DefaultPrinter SET MenZhenPrinter=?,ZhuYuanPrinter=?", cu.DBConnection);
            // The outpatient-then-inpatient order matches ShouFei, which indexes GetDePrinter()
            // with Kind 0 or 1; an empty name there keeps the system default printer.
            DBCommand.Parameters.AddWithValue("?", MenZhenPrinter.Text);
            DBCommand.Parameters.AddWithValue("?", ZhuYuanPrinter.Text);
            DBCommand.ExecuteNonQuery();
            cu.DBClose();
            MessageBox.Show("打印设置保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.X = new System.Windows.Forms.NumericUpDown();
            this.Y = new System.Windows.Forms.NumericUpDown();
            this.MenZhenPrinter = new System.Windows.Forms.ComboBox();
            this.ZhuYuanPrinter = new System.Windows.Forms.ComboBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Y)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Text = "横向偏移 X：";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 59);
            this.label2.Text = "纵向偏移 Y：";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 94);
            this.label3.Text = "门诊打印机：";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 129);
            this.label4.Text = "住院打印机：";
            this.X.Location = new System.Drawing.Point(110, 20);
            this.X.Maximum = new decimal(1000);
            this.X.Minimum = new decimal(-1000);
            this.X.Name = "X";
            this.X.Size = new System.Drawing.Size(80, 21);
            this.Y.Location = new System.Drawing.Point(110, 55);
            this.Y.Maximum = new decimal(1000);
            this.Y.Minimum = new decimal(-1000);
            this.Y.Name = "Y";
            this.Y.Size = new System.Drawing.Size(80, 21);
            this.MenZhenPrinter.Location = new System.Drawing.Point(110, 90);
            this.MenZhenPrinter.Name = "MenZhenPrinter";
            this.MenZhenPrinter.Size = new System.Drawing.Size(200, 20);
            this.ZhuYuanPrinter.Location = new System.Drawing.Point(110, 125);
            this.ZhuYuanPrinter.Name = "ZhuYuanPrinter";
            this.ZhuYuanPrinter.Size = new System.Drawing.Size(200, 20);
            this.OK.Location = new System.Drawing.Point(130, 170);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.Text = "保存";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.Cancel.Location = new System.Drawing.Point(220, 170);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.Text = "关闭";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(335, 215);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.X);
            this.Controls.Add(this.Y);
            this.Controls.Add(this.MenZhenPrinter);
            this.Controls.Add(this.ZhuYuanPrinter);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印设置";
            this.Load += new System.EventHandler(this.PrintSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Y)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
