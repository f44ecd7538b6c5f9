/*
 * Shows receipt stock figures for a chosen date range, counted from the Invoice, LiuShui and
 * ZuoFeiList tables, split by InvoiceKind 0 and 1 and summed. The load handler labels six grid
 * rows. Find_Click queries the data through CUntily and writes the results into those rows by
 * index. MakeReport_Click runs the same queries again and writes them to fixed cells of a new
 * Excel workbook. Both handlers read the two date pickers when clicked; no results are kept
 * between calls, so the grid and the sheet each reflect the data at the moment of their own click.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.Drawing;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;

namespace hospital
{
    /// <summary>
    /// Summary screen for receipt stock. InvoiceKind=0 fills the 门诊发票 column, InvoiceKind=1 fills
    /// the 住院发票 column, and the third column is their sum.
    /// </summary>
    public class InvoiceMingXi : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Four columns in AddRange order: the row label, kind 0, kind 1 and their sum. Find_Click
        /// addresses them as cell indices 0 to 3.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button MakeReport;
        private System.Windows.Forms.DateTimePicker StartDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.DateTimePicker EndDate;
        private System.Windows.Forms.Button Find;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        /// <summary>
        /// Stays null unless designer components are added; Dispose checks for null before using
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the designer controls first, so every field is set before Load or any click
        /// handler can run.
        /// </summary>
        public InvoiceMingXi()
        {
            InitializeComponent();
            // Fill docking sizes the control to its parent's client area. AutoScroll, set in
            // InitializeComponent, adds scrollbars when the parent is smaller than the laid-out
            // controls.
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Runs when the control is first loaded, before any Find or MakeReport click can happen,
        /// so Find_Click can count on all six rows existing.
        /// </summary>
        private void InvoiceMingXi_Load(object sender, System.EventArgs e)
        {
            // With AllowUserToAddRows off there is no blank new row, so RowCount=6 leaves exactly
            // the six labelled rows. Find_Click writes to rows 0–5 by index, so this order must
            // stay in step with it.
            dataGridView1.Rows.Add();
            // Rows.Add() has already created one row, and setting RowCount adds rows until there
            // are six. The final count is six either way.
            dataGridView1.RowCount = 6;
            dataGridView1.Rows[0].Cells[0].Value = "上期结余";
            dataGridView1.Rows[1].Cells[0].Value = "购进数量";
            dataGridView1.Rows[2].Cells[0].Value = "使用数量";
            dataGridView1.Rows[3].Cells[0].Value = "开据金额";
            dataGridView1.Rows[4].Cells[0].Value = "作废数量";
            dataGridView1.Rows[5].Cells[0].Value = "结余数量";
        }

        /// <summary>
        /// Makes ten GetRecordCount calls and two GetLiuShuiJinE calls, one per cell, and writes
        /// every result as text. If StartDate is later than EndDate, each range filter asks for a
        /// date that is both on or after the later day and on or before the earlier one. Those rows
        /// then match no record, while the opening and remaining rows still return figures.
        /// </summary>
        private void Find_Click(object sender, EventArgs e)
        {

            // A single helper instance serves every query in this click.
            CUntily cu = new CUntily();
            // Filters use Access-style #yyyy-MM-dd# date literals. Only the date part of each
            // picker is used, so its time of day never narrows the range. The fragments appended
            // after this start directly with "and".
            string str = "InDate<#" + StartDate.Value.ToString("yyyy-MM-dd") + "#";
            // Opening stock counts receipts received before the start date that are in state 0
            // now. The state is read as it is today, not as it was on the start date.
            string m_SYMZInvoice = cu.GetRecordCount(str + "and InvoiceKind=0 and InvoiceState=0", "Invoice").ToString();
            // Same filter as the line above, but for InvoiceKind 1, which fills the second figure
            // column.
            string m_SYZYInvoice = cu.GetRecordCount(str + "and InvoiceKind=1 and InvoiceState=0", "Invoice").ToString();
            // The counts go to text and are parsed back to be summed, e.g. "120" + "35" gives
            // "155".
            string m_SYZSInvoice = (Convert.ToInt32(m_SYMZInvoice) + Convert.ToInt32(m_SYZYInvoice)).ToString();

            // Both ends of the range are inclusive whole days.
            string str1 = "InDate>=#" + StartDate.Value.ToString("yyyy-MM-dd") + "# and InDate<=#" + EndDate.Value.ToString("yyyy-MM-dd") + "# ";
            // Purchases count every Invoice row received within the range, whatever its current
            // InvoiceState.
            string m_GJMZInvoice = cu.GetRecordCount(str1 + "and InvoiceKind=0", "Invoice").ToString();
            string m_GJZYInvoice = cu.GetRecordCount(str1 + "and InvoiceKind=1", "Invoice").ToString();
            string m_GJZSInvoice = (Convert.ToInt32(m_GJMZInvoice) + Convert.ToInt32(m_GJZYInvoice)).ToString();


            string str2 = "OutDate>=#" + StartDate.Value.ToString("yyyy-MM-dd") + "# and OutDate<=#" + EndDate.Value.ToString("yyyy-MM-dd") + "# ";
            // Usage is counted from LiuShui by OutDate rather than from Invoice, so each matching
            // row counts once.
            string m_SYMZInvouce = cu.GetRecordCount(str2 + "and InvoiceKind=0", "LiuShui").ToString();
            string m_SYZYInvouce = cu.GetRecordCount(str2 + "and InvoiceKind=1", "LiuShui").ToString();
            string m_SYZSInvouce = (Convert.ToInt32(m_SYMZInvouce) + Convert.ToInt32(m_SYZYInvouce)).ToString();

            // The amount comes back as a string and is shown exactly as returned. Only the sum
            // below is formatted with two decimals. For example, "1200.5" and "44" give "1244.50"
            // in the total column.
            string m_SYMZMoney = cu.GetLiuShuiJinE(str2 + "and InvoiceKind=0");
            string m_SYZYMoney = cu.GetLiuShuiJinE(str2 + "and InvoiceKind=1");
            string m_SYZSMoney = (Convert.ToDouble(m_SYMZMoney) + Convert.ToDouble(m_SYZYMoney)).ToString("f2");
    
            // Voids are counted from ZuoFeiList by NoDate, using the same inclusive whole-day
            // range.
            string str3="NoDate>=#" + StartDate.Value.ToString("yyyy-MM-dd") + "# and NoDate<=#" + EndDate.Value.ToString("yyyy-MM-dd") + "# ";
            // Counts ZuoFeiList rows for InvoiceKind 0; the next line repeats this for kind 1, and
            // the two are added as integers.
            string m_ZFMZInvouce = cu.GetRecordCount(str3+ "and InvoiceKind=0", "ZuoFeiList").ToString();
            string m_ZFZYInvouce = cu.GetRecordCount(str3 + "and InvoiceKind=1", "ZuoFeiList").ToString();
            string m_ZFZSInvouce = (Convert.ToInt32(m_ZFMZInvouce) + Convert.ToInt32(m_ZFZYInvouce)).ToString();
    
            // Remaining stock ignores the date range and always reflects the current count in
            // state 0. It is queried directly rather than derived from the other rows, so it need
            // not equal opening + purchased − used − voided for a past range.
            string m_JYMZInvoice = cu.GetRecordCount("InvoiceState=0 and InvoiceKind=0", "Invoice").ToString();
            // Same current-stock count as the line above, but for InvoiceKind 1.
            string m_JYZYInvoice = cu.GetRecordCount("InvoiceState=0 and InvoiceKind=1", "Invoice").ToString();
            string m_JYZSInvoice = (Convert.ToInt32(m_JYMZInvoice) + Convert.ToInt32(m_JYZYInvoice)).ToString();
    
            // Row r here corresponds to sheet row r+4 in the Excel report.
            dataGridView1.Rows[0].Cells[1].Value = m_SYMZInvoice;
            // Cell 1 is Column1 (kind 0), cell 2 is Column3 (kind 1) and cell 3 is Column6 (the
            // sum), following the column order given to AddRange.
            dataGridView1.Rows[0].Cells[2].Value = m_SYZYInvoice;
            dataGridView1.Rows[0].Cells[3].Value = m_SYZSInvoice;
    
            dataGridView1.Rows[1].Cells[1].Value = m_GJMZInvoice;
            dataGridView1.Rows[1].Cells[2].Value = m_GJZYInvoice;
            dataGridView1.Rows[1].Cells[3].Value = m_GJZSInvoice;
    
            dataGridView1.Rows[2].Cells[1].Value = m_SYMZInvouce;
            dataGridView1.Rows[2].Cells[2].Value = m_SYZYInvouce;
            dataGridView1.Rows[2].Cells[3].Value = m_SYZSInvouce;
    
            // Money values go into the grid as strings, so the grid shows the text exactly as
            // produced above.
            dataGridView1.Rows[3].Cells[1].Value = m_SYMZMoney;
            dataGridView1.Rows[3].Cells[2].Value = m_SYZYMoney;
            dataGridView1.Rows[3].Cells[3].Value = m_SYZSMoney;
    
            dataGridView1.Rows[4].Cells[1].Value = m_ZFMZInvouce;
            dataGridView1.Rows[4].Cells[2].Value = m_ZFZYInvouce;
            dataGridView1.Rows[4].Cells[3].Value = m_ZFZSInvouce;
    
            dataGridView1.Rows[5].Cells[1].Value = m_JYMZInvoice;
            dataGridView1.Rows[5].Cells[2].Value = m_JYZYInvoice;
            dataGridView1.Rows[5].Cells[3].Value = m_JYZSInvoice;
        }

        /// <summary>
        /// Builds the sheet layout and headers first, then runs the queries, then writes the values
        /// into rows 4 to 9 and columns B to D. Column E, labelled 备注, is formatted but never
        /// filled.
        /// </summary>
        private void MakeReport_Click(object sender, EventArgs e)
        {
            // Building the report launches Excel, so the user confirms first.
            if (MessageBox.Show("确实要生成报表吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==DialogResult.Yes)
            {
                // A separate helper instance from the one in Find_Click. Nothing the user sees in
                // the grid is reused here.
                CUntily cu = new CUntily();
                // This starts a separate Excel instance that stays open after this method returns.
                // The workbook is never saved here; the user saves it.
                Excel.Application m_objExcel = new Excel.ApplicationClass();//启动一个excel
                if (m_objExcel == null)
                {
                    MessageBox.Show("无法启动Excel！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Adds a new workbook to the started instance. Every cell written below goes to
                // that workbook's active sheet through m_objExcel.Cells.
                Excel._Workbook workBookX = m_objExcel.Workbooks.Add(true);
                Excel._Worksheet workSheetX = (Excel._Worksheet)workBookX.ActiveSheet;
                // Excel is made visible before the cells are written, so the report fills in on
                // screen.
                m_objExcel.Visible = true;
                // The title spans columns A–E: the label, the three figure columns and the 备注
                // column, which is left blank.
                Excel.Range oRange1 = workSheetX.get_Range(m_objExcel.Cells[1, 1], m_objExcel.Cells[1, 5]);
                // Merging A1:E1 into one cell means the title written to cell 1,1 spans all five
                // table columns.
                oRange1.Merge(0);
                oRange1.HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                oRange1.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                oRange1.Font.Bold = true;
                oRange1.Font.ColorIndex = 3;
                oRange1.Font.Size = 15;
                oRange1.RowHeight = 40;
                oRange1.Font.Name = "黑体";
    
                // The title is written to the top-left cell of the merged range, which is where a
                // merged range keeps its value.
                m_objExcel.Cells[1, 1] = "发票使用明细表";
                // A second merged line, A2:E2, holds the unit name, the date range and the report
                // date in smaller type.
                Excel.Range oRange = workSheetX.get_Range(m_objExcel.Cells[2, 1], m_objExcel.Cells[2, 5]);
                oRange.Merge(0);
                oRange.HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                oRange.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                oRange.Font.Size = 10;
                oRange.RowHeight = 20;
                // The second header line shows the hospital name, the chosen range and today's
                // date.
                m_objExcel.Cells[2, 1] = "单位名称：" + cu.GetHospitalName() + "    使用时间：" + StartDate.Value.ToString("yyyy-MM-dd") + "至" + EndDate.Value.ToString("yyyy-MM-dd") + "       报表日期：" + DateTime.Now.ToString("yyyy-MM-dd");
    
                // Rows 3–9 are the header row plus the six data rows. Text format is applied
                // before values are written, so strings such as "1244.50" keep their trailing
                // zero.
                oRange = workSheetX.get_Range(m_objExcel.Cells[3, 1], m_objExcel.Cells[9, 5]);
                oRange.Font.Size = 10;
                oRange.RowHeight = 17;
                oRange.HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                oRange.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                // The thin weight is applied to every border in A3:E9 first, and the four outer
                // edges are then raised to medium. Reversing this order would set the frame back
                // to thin.
                oRange.Borders.Weight = Excel.XlBorderWeight.xlThin;
                oRange.Borders[Excel.XlBordersIndex.xlEdgeTop].Weight = Excel.XlBorderWeight.xlMedium;
                oRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;
                oRange.Borders[Excel.XlBordersIndex.xlEdgeLeft].Weight = Excel.XlBorderWeight.xlMedium;
                oRange.Borders[Excel.XlBordersIndex.xlEdgeRight].Weight = Excel.XlBorderWeight.xlMedium;
                //设置range区域格式为文本
                oRange.NumberFormat = "@";
                // Every column in the table is set to 14 here. The next line then widens column E
                // to 19.
                oRange.ColumnWidth = 14;
                ((Excel.Range)m_objExcel.Columns["E", System.Reflection.Missing.Value]).ColumnWidth = 19;
    
    
                // Row 3 holds the column headers: A3 is blank above the row labels, B to D match
                // the grid's figure columns, and E is the 备注 column.
                m_objExcel.Cells[3, 1] = "";
                m_objExcel.Cells[3, 2] = "门诊发票";
                m_objExcel.Cells[3, 3] = "住院发票";
                m_objExcel.Cells[3, 4] = "合计";
                m_objExcel.Cells[3, 5] = "备注";
                // Labels for sheet rows 4 to 9 follow the same order as grid rows 0 to 5, though
                // their wording differs from the grid's labels.
                m_objExcel.Cells[4, 1] = "上期结余数量";
                m_objExcel.Cells[5, 1] = "购进发票数量";
                m_objExcel.Cells[6, 1] = "使用发票数量";
                m_objExcel.Cells[7, 1] = "使用发票金额";
                m_objExcel.Cells[8, 1] = "作废发票数量";
                m_objExcel.Cells[9, 1] = "剩余发票数量";
    
                // These queries repeat those in Find_Click rather than reading the grid, so the
                // report works without a prior search. Both sets must change together, or the
                // screen and the report will disagree.
                string str = "InDate<#" + StartDate.Value.ToString("yyyy-MM-dd") + "#";
                // Opening stock again counts only receipts in state 0 now, as seen at the moment
                // of this click.
                string m_SYMZInvoice = cu.GetRecordCount(str + "and InvoiceKind=0 and InvoiceState=0", "Invoice").ToString();
                string m_SYZYInvoice = cu.GetRecordCount(str + "and InvoiceKind=1 and InvoiceState=0", "Invoice").ToString();
                string m_SYZSInvoice = (Convert.ToInt32(m_SYMZInvoice) + Convert.ToInt32(m_SYZYInvoice)).ToString();
         
                string str1 = "InDate>=#" + StartDate.Value.ToString("yyyy-MM-dd") + "# and InDate<=#" + EndDate.Value.ToString("yyyy-MM-dd") + "# ";
                string m_GJMZInvoice = cu.GetRecordCount(str1 + "and InvoiceKind=0", "Invoice").ToString();
                string m_GJZYInvoice = cu.GetRecordCount(str1 + "and InvoiceKind=1", "Invoice").ToString();
                string m_GJZSInvoice = (Convert.ToInt32(m_GJMZInvoice) + Convert.ToInt32(m_GJZYInvoice)).ToString();
         
         
                string str2 = "OutDate>=#" + StartDate.Value.ToString("yyyy-MM-dd") + "# and OutDate<=#" + EndDate.Value.ToString("yyyy-MM-dd") + "# ";
                string m_SYMZInvouce = cu.GetRecordCount(str2 + "and InvoiceKind=0", "LiuShui").ToString();
                string m_SYZYInvouce = cu.GetRecordCount(str2 + "and InvoiceKind=1", "LiuShui").ToString();
                string m_SYZSInvouce = (Convert.ToInt32(m_SYMZInvouce) + Convert.ToInt32(m_SYZYInvouce)).ToString();
         
                string m_SYMZMoney = cu.GetLiuShuiJinE(str2 + "and InvoiceKind=0");
                string m_SYZYMoney = cu.GetLiuShuiJinE(str2 + "and InvoiceKind=1");
                // The same two-decimal formatting as on screen applies only to the summed amount.
                // The per-kind amounts are written as returned.
                string m_SYZSMoney = (Convert.ToDouble(m_SYMZMoney) + Convert.ToDouble(m_SYZYMoney)).ToString("f2");
         
         
                string str3="NoDate>=#" + StartDate.Value.ToString("yyyy-MM-dd") + "# and NoDate<=#" + EndDate.Value.ToString("yyyy-MM-dd") + "# ";
                string m_ZFMZInvouce = cu.GetRecordCount(str3 + "and InvoiceKind=0", "ZuoFeiList").ToString();
                string m_ZFZYInvouce = cu.GetRecordCount(str3 + "and InvoiceKind=1", "ZuoFeiList").ToString();
                string m_ZFZSInvouce = (Convert.ToInt32(m_ZFMZInvouce) + Convert.ToInt32(m_ZFZYInvouce)).ToString();
         
                // Remaining stock here again ignores both date pickers.
                string m_JYMZInvoice = cu.GetRecordCount("InvoiceState=0 and InvoiceKind=0", "Invoice").ToString();
                string m_JYZYInvoice = cu.GetRecordCount("InvoiceState=0 and InvoiceKind=1", "Invoice").ToString();
                string m_JYZSInvoice = (Convert.ToInt32(m_JYMZInvoice) + Convert.ToInt32(m_JYZYInvoice)).ToString();
         
         
         
                // Values are written as strings into cells already formatted as text, so Excel
                // keeps them as text rather than converting them to numbers.
                m_objExcel.Cells[4, 2] = m_SYMZInvoice;
                m_objExcel.Cells[4, 3] = m_SYZYInvoice;
                m_objExcel.Cells[4, 4] = m_SYZSInvoice;
         
         
                m_objExcel.Cells[5, 2] = m_GJMZInvoice;
                m_objExcel.Cells[5, 3] = m_GJZYInvoice;
                m_objExcel.Cells[5, 4] = m_GJZSInvoice;
         
         
                m_objExcel.Cells[6, 2] = m_SYMZInvouce;
                m_objExcel.Cells[6, 3] = m_SYZYInvouce;
                m_objExcel.Cells[6, 4] = m_SYZSInvouce;
         
         
                m_objExcel.Cells[7, 2] = m_SYMZMoney;
                m_objExcel.Cells[7, 3] = m_SYZYMoney;
                m_objExcel.Cells[7, 4] = m_SYZSMoney;
         
         
                m_objExcel.Cells[8, 2] = m_ZFMZInvouce;
                m_objExcel.Cells[8, 3] = m_ZFZYInvouce;
                m_objExcel.Cells[8, 4] = m_ZFZSInvouce;
         
         
                m_objExcel.Cells[9, 2] = m_JYMZInvoice;
                m_objExcel.Cells[9, 3] = m_JYZYInvoice;
                m_objExcel.Cells[9, 4] = m_JYZSInvoice;
         
                // This only drops the managed reference. Excel remains open with the report.
                m_objExcel = null;
            }
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are disposed only on an explicit Dispose call (disposing true), not
            // from a finalizer.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // Always runs. The base Control disposal also disposes the child controls added in
            // InitializeComponent.
            base.Dispose( disposing );
        }


        /// <summary>
        /// 设计器所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MakeReport = new System.Windows.Forms.Button();
            this.StartDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.EndDate = new System.Windows.Forms.DateTimePicker();
            this.Find = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.Column1,
            this.Column3,
            this.Column6});
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(43, 99);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 80;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.Size = new System.Drawing.Size(541, 223);
            this.dataGridView1.TabIndex = 162;
            // 
            // Column2
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column2.HeaderText = "";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.FillWeight = 20F;
            this.Column1.HeaderText = "门诊发票";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.FillWeight = 20F;
            this.Column3.HeaderText = "住院发票";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column6.FillWeight = 20F;
            this.Column6.HeaderText = "合计";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MakeReport
            // 
            this.MakeReport.Location = new System.Drawing.Point(509, 50);
            this.MakeReport.Name = "MakeReport";
            this.MakeReport.Size = new System.Drawing.Size(75, 23);
            this.MakeReport.TabIndex = 161;
            this.MakeReport.Text = "生成报表";
            this.MakeReport.UseVisualStyleBackColor = true;
            this.MakeReport.Click += new System.EventHandler(this.MakeReport_Click);
            // 
            // StartDate
            // 
            this.StartDate.Location = new System.Drawing.Point(104, 51);
            this.StartDate.Name = "StartDate";
            this.StartDate.Size = new System.Drawing.Size(111, 21);
            this.StartDate.TabIndex = 157;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 156;
            this.label1.Text = "起始日期：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label6.Location = new System.Drawing.Point(12, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(113, 12);
            this.label6.TabIndex = 155;
            this.label6.Text = "发票使用情况统计表";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(736, 23);
            this.pictureBox1.TabIndex = 154;
            this.pictureBox1.TabStop = false;
            // 
            // EndDate
            // 
            this.EndDate.Location = new System.Drawing.Point(294, 51);
            this.EndDate.Name = "EndDate";
            this.EndDate.Size = new System.Drawing.Size(109, 21);
            this.EndDate.TabIndex = 158;
            // 
            // Find
            // 
            this.Find.Location = new System.Drawing.Point(428, 50);
            this.Find.Name = "Find";
            this.Find.Size = new System.Drawing.Size(75, 23);
            this.Find.TabIndex = 160;
            this.Find.Text = "查询";
            this.Find.UseVisualStyleBackColor = true;
            this.Find.Click += new System.EventHandler(this.Find_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(229, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 159;
            this.label2.Text = "结束日期：";
            // 
            // InvoiceMingXi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.MakeReport);
            this.Controls.Add(this.StartDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.EndDate);
            this.Controls.Add(this.Find);
            this.Controls.Add(this.label2);
            this.Name = "InvoiceMingXi";
            this.Size = new System.Drawing.Size(736, 580);
            this.Load += new System.EventHandler(this.InvoiceMingXi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
