/*
 * Abstract invoice-issuing panel shared by the outpatient and inpatient forms. Layout calls the
 * subclass's AddHead and AddTail to place extra boxes. Load fills the department list and cashier
 * name and takes the next unused invoice. Saving validates the fees and inserts one row built from
 * Values. It then marks the invoice used, prints the input boxes at their screen positions plus
 * the stored offset, clears the inputs and takes the next invoice.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace hospital
{
    /// <summary>
    /// 开据发票（门诊 Kind "0"、住院 Kind "1"）：取下一张未用的发票，保存收费内容，标记为已开据并打印。
    /// 各类发票的附加字段、校验、insert 语句的参数和布局由子类给出。
    /// </summary>
    public abstract class ShouFei : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Kind is passed to the CUntily lookups and indexes the printer pair; any value other than
        /// "0" is named 住院.
        /// </summary>
        private readonly string Kind, KindName, InsertSql;
        /// <summary>
        /// These are parallel arrays: FeeTexts[i] captions the column FeeNames[i], and Fees holds
        /// one box per name.
        /// </summary>
        private readonly string[] FeeNames, FeeTexts;
        private readonly int FeeTop;
        private System.Windows.Forms.TextBox[] Fees;
        protected string InvoiceID = "";
        private float PrintX, PrintY;
        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.Label InvoiceDaiMa;
        private System.Windows.Forms.Label InvoiceNumber;
        protected System.Windows.Forms.TextBox HuanZheName;
        protected System.Windows.Forms.ComboBox KeShiName;
        protected System.Windows.Forms.TextBox HeJi;
        protected System.Windows.Forms.TextBox FuHeRen;
        protected System.Windows.Forms.TextBox UserRealName;
        private System.Windows.Forms.Button Save;

        /// <param name="insertSql">收费内容的 insert 语句，{0} 处填费用字段，{1} 处填费用的参数占位符</param>
        /// <param name="feeTop">费用框第一行的纵坐标</param>
        protected ShouFei(string kind, string[] feeNames, string[] feeTexts, string insertSql, int feeTop, int width)
        {
            Kind = kind;
            KindName = kind == "0" ? "门诊" : "住院";
            FeeNames = feeNames;
            FeeTexts = feeTexts;
            InsertSql = insertSql;
            FeeTop = feeTop;
            Fees = new System.Windows.Forms.TextBox[feeNames.Length];
            // The fields are set first because the layout reads KindName, FeeNames, FeeTexts,
            // FeeTop and Fees, and it calls the AddHead and AddTail overrides before the subclass
            // constructor body runs.
            InitializeComponent();
            this.Size = new System.Drawing.Size(width, 400);
            this.Dock = DockStyle.Fill;
        }

        /// <summary>患者姓名、科室等费用前的输入框。</summary>
        protected abstract void AddHead();

        /// <summary>合计、复核人、收款人等费用后的输入框。</summary>
        protected abstract void AddTail();

        /// <summary>费用之外的校验，不通过时提示并返回 false。</summary>
        protected virtual bool CheckInput()
        {
            return true;
        }

        /// <summary>insert 语句的参数值，按字段次序；费用处放 fee 数组。</summary>
        protected abstract object[] Values(int id, double[] fee, double sum);

        /// <summary>保存后清空附加的输入框。</summary>
        protected abstract void ClearFields();

        private void ShouFei_Load(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            cu.FillComboBox("select KeShiName from KeShi", KeShiName);
            UserRealName.Text = cu.GetRealName(MainForm.USERNAME);
            NextInvoice();
        }

        private void NextInvoice()
        {
            CUntily cu = new CUntily();
            InvoiceID = cu.GetNoUsedFaPiaoID(Kind);
            string[] fp = cu.GetFaPiaoDaiMaAndNumber(InvoiceID);
            InvoiceDaiMa.Text = fp[0];
            InvoiceNumber.Text = fp[1];
            if (InvoiceID == "")
                MessageBox.Show("没有可用的" + KindName + "发票，请先入库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Fee_TextChanged(object sender, EventArgs e)
        {
            // The total is recomputed from scratch on each change and skips text that does not
            // parse; for 12.5, abc and 3 it shows 15.50.
            double sum = 0, v;
            foreach (TextBox fee in Fees)
                if (double.TryParse(fee.Text.Trim(), out v))
                    sum += v;
            HeJi.Text = sum.ToString("f2");
        }

        private void Save_Click(object sender, EventArgs e)
        {
            if (InvoiceID == "")
            {
                MessageBox.Show("没有可用的" + KindName + "发票，请先入库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (HuanZheName.Text.Trim() == "")
            {
                MessageBox.Show("请输入患者姓名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            double[] fee = new double[Fees.Length];
            double sum = 0;
            for (int i = 0; i < Fees.Length; i++)
            {
                // An empty box counts as 0; any other text must parse, or saving stops with that
                // fee's caption.
                if (Fees[i].Text.Trim() != "" && !double.TryParse(Fees[i].Text.Trim(), out fee[i]))
                {
                    MessageBox.Show(FeeTexts[i] + "必须是数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                sum += fee[i];
            }
            if (!CheckInput())
                return;
            CUntily cu = new CUntily();
            // The new content ID is this kind's current maximum plus 1; Convert.ToInt32 turns null
            // into 0, which gives 1.
            int id = Convert.ToInt32(cu.GetInvoiceContentMaxID(Kind)) + 1;
            cu.DBOpen();
            // For n fees the second argument is n copies of "?,", so n=3 gives "?,?,?,"; that is
            // why the template's {1} has no comma after it.
            OleDbCommand DBCommand = new OleDbCommand(string.Format(InsertSql, string.Join(",", FeeNames), new string('?', Fees.Length).Replace("?", "?,")), cu.DBConnection);
            // A double[] in Values is expanded in place into one positional parameter per fee, so
            // its position in that array decides where the fees bind.
            foreach (object v in Values(id, fee, sum))
                if (v is double[])
                    foreach (double f in (double[])v)
                        DBCommand.Parameters.AddWithValue("?", f);
                else
                    DBCommand.Parameters.AddWithValue("?", v);
            DBCommand.ExecuteNonQuery();
            DBCommand = new OleDbCommand("update Invoice set InvoiceState=1 where InvoiceID=?", cu.DBConnection);
            DBCommand.Parameters.AddWithValue("?", InvoiceID);
            DBCommand.ExecuteNonQuery();
            cu.DBClose();

            string[] xy = cu.GetPrintXY();
            PrintX = Convert.ToSingle(xy[0]);
            PrintY = Convert.ToSingle(xy[1]);
            PrintDocument pd = new PrintDocument();
            string printer = cu.GetDePrinter()[Convert.ToInt32(Kind)];
            if (printer != "")
                pd.PrinterSettings.PrinterName = printer;
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            try
            {
                pd.Print();
            }
            catch (Exception es)
            {
                // A print failure does not undo the save; the form still clears and moves on to
                // the next invoice.
                MessageBox.Show("发票已保存，但打印失败！\n" + es.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            HuanZheName.Text = "";
            ClearFields();
            foreach (TextBox t in Fees)
                t.Text = "";
            NextInvoice();
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The date is drawn at the title's position; after that only input controls are
            // printed, each at its on-screen spot shifted by PrintX and PrintY. Labels, including
            // the invoice code and number, are not printed.
            e.Graphics.DrawString(DateTime.Now.ToString("yyyy-MM-dd"), Font, Brushes.Black, Title.Left + PrintX, Title.Top + PrintY);
            foreach (Control c in Controls)
                if (c is TextBox || c is ComboBox || c is DateTimePicker)
                    e.Graphics.DrawString(c is DateTimePicker ? ((DateTimePicker)c).Value.ToString("yyyy-MM-dd") : c.Text, Font, Brushes.Black, c.Left + PrintX, c.Top + PrintY);
        }

        protected void AddBox(Control box, string name, string text, int x, int y, int width)
        {
            // The caption goes at x, 4 pixels lower, and the box goes 70 pixels to its right;
            // x=40, y=250 puts the label at (40,254) and the box at (110,250).
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y + 4);
            label.Text = text + "：";
            box.Location = new Point(x + 70, y);
            box.Name = name;
            box.Size = new Size(width, 21);
            this.Controls.Add(label);
            this.Controls.Add(box);
        }

        /// <summary>
        /// Fees are laid out four per row at x = 40 + (i % 4) * 150 and y = FeeTop + (i / 4) * 30,
        /// so i=5 lands at 190, FeeTop+30.
        /// </summary>
        private void InitializeComponent()
        {
            this.Title = new System.Windows.Forms.Label();
            this.InvoiceDaiMa = new System.Windows.Forms.Label();
            this.InvoiceNumber = new System.Windows.Forms.Label();
            this.HuanZheName = new System.Windows.Forms.TextBox();
            this.KeShiName = new System.Windows.Forms.ComboBox();
            this.HeJi = new System.Windows.Forms.TextBox();
            this.FuHeRen = new System.Windows.Forms.TextBox();
            this.UserRealName = new System.Windows.Forms.TextBox();
            this.Save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.Title.AutoSize = true;
            this.Title.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.Title.Location = new System.Drawing.Point(40, 15);
            this.Title.Text = KindName + "收费发票";
            this.Controls.Add(this.Title);
            AddBox(this.InvoiceDaiMa, "InvoiceDaiMa", "发票代码", 40, 55, 110);
            AddBox(this.InvoiceNumber, "InvoiceNumber", "发票号码", 260, 55, 110);
            AddBox(this.HuanZheName, "HuanZheName", "患者姓名", 40, 85, 110);
            AddHead();
            for (int i = 0; i < FeeNames.Length; i++)
            {
                this.Fees[i] = new System.Windows.Forms.TextBox();
                this.Fees[i].TextChanged += new System.EventHandler(this.Fee_TextChanged);
                AddBox(this.Fees[i], FeeNames[i], FeeTexts[i], 40 + i % 4 * 150, FeeTop + i / 4 * 30, 70);
            }
            this.HeJi.ReadOnly = true;
            this.UserRealName.ReadOnly = true;
            AddTail();
            this.Save.Location = new System.Drawing.Point(40, 350);
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(100, 23);
            this.Save.Text = "保存并打印";
            this.Save.Click += new System.EventHandler(this.Save_Click);
            this.Controls.Add(this.Save);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = GetType().Name;
            this.Load += new System.EventHandler(this.ShouFei_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
