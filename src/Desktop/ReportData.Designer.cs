namespace hospital
{
    partial class ReportData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MakeReport = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.EndDate = new System.Windows.Forms.DateTimePicker();
            this.StartDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.Cancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // MakeReport
            // 
            this.MakeReport.Location = new System.Drawing.Point(137, 75);
            this.MakeReport.Name = "MakeReport";
            this.MakeReport.Size = new System.Drawing.Size(75, 23);
            this.MakeReport.TabIndex = 155;
            this.MakeReport.Text = "生成报表";
            this.MakeReport.UseVisualStyleBackColor = true;
            this.MakeReport.Click += new System.EventHandler(this.MakeReport_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(205, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 153;
            this.label2.Text = "结束日期：";
            // 
            // EndDate
            // 
            this.EndDate.Location = new System.Drawing.Point(270, 25);
            this.EndDate.Name = "EndDate";
            this.EndDate.Size = new System.Drawing.Size(109, 21);
            this.EndDate.TabIndex = 152;
            // 
            // StartDate
            // 
            this.StartDate.Location = new System.Drawing.Point(80, 25);
            this.StartDate.Name = "StartDate";
            this.StartDate.Size = new System.Drawing.Size(111, 21);
            this.StartDate.TabIndex = 151;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 150;
            this.label1.Text = "起始日期：";
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(218, 75);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 156;
            this.Cancel.Text = "返回";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(317, 12);
            this.label3.TabIndex = 157;
            this.label3.Text = "综合报表包括：发票使用情况明细表、发票使用情况统计表";
            // 
            // ReportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 166);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.MakeReport);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.EndDate);
            this.Controls.Add(this.StartDate);
            this.Controls.Add(this.label1);
            this.Name = "ReportData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "生成综合报表";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button MakeReport;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker EndDate;
        private System.Windows.Forms.DateTimePicker StartDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Label label3;
    }
}
