/*
 * Builds a three-sheet Excel workbook of invoice use between the two picked dates, driving Excel
 * through COM interop from the report button's handler. The handler fills two detail sheets, one
 * per InvoiceKind value (0, then 1), from rows of InvoiceUseQingKuang, and ends each with a
 * summary line of counts and an amount. It then fills a fixed six-row statistics sheet that
 * compares both kinds. Counts, amounts and the unit name come from a CUntily helper, while detail
 * rows are read directly through its connection between DBOpen and DBClose. Every value is written
 * through xlsApp.Cells, which addresses the active sheet, so each sheet is activated before it is
 * filled and the blocks must run in this order.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;

namespace hospital
{
    public partial class ReportData : Form
    {
        public ReportData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes the form; no Excel or database work has started on this path.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs the whole report synchronously on the UI thread. The workbook is left open in a
        /// visible Excel window and is neither saved nor closed here.
        /// </summary>
        private void MakeReport_Click(object sender, EventArgs e)
        {
            CUntily U = new CUntily();
            //启动Excel程序.
            Excel.Application xlsApp;
            Excel.Workbook objBook;
            Excel._Worksheet xlsSheet;
            Excel._Worksheet ZhuYuanSheet;
            Excel._Worksheet Total;
            Excel.Range Rang;
            int liCount;
            OleDbDataReader r;
            // Detail query for InvoiceKind 0. The seven selected columns map in order to sheet
            // columns A–G, and mid(OutDate,1,10) keeps only the first ten characters of OutDate.
            // Dates are formatted yyyy-MM-dd inside # delimiters, the Access-style SQL date
            // literal, and both bounds are inclusive.
            string Liu= @"select InvoiceName,InvoiceDaiMa,InvoiceNumber,HeJi,mid(OutDate,1,10),UserRealName,beizhu from InvoiceUseQingKuang where InvoiceKind=0 and OutDate>=#" + StartDate.Value.ToString("yyyy-MM-dd") + "# and OutDate<=#" + EndDate.Value.ToString("yyyy-MM-dd") + "#";
            int i;
            OleDbDataReader rs;
            int li1, li2;
            string str1, str2, str3, str4, str5, str6,str7,str8,str9,str10,str11,str12,str13,str14,str15,str16,str17,str18,str19,str20,str21,str22;

            // Nothing is created unless the user answers Yes; on No the handler returns without
            // touching Excel or the database.
            if (MessageBox.Show("确实要生成报表吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                xlsApp = new Excel.Application();
                if (xlsApp == null)
                {
                    MessageBox.Show("无法启动Excel！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Creates a workbook in the new Excel instance. The indexes 2 and 3 below assume
                // it starts with at least three worksheets, and its active sheet is the first one.
                objBook = xlsApp.Workbooks.Add(Missing.Value);
                xlsSheet = (Excel._Worksheet)xlsApp.ActiveSheet;
                // All three sheets are named before filling: the first (active) sheet holds the
                // kind 0 details, the second the kind 1 details and the third the statistics.
                ZhuYuanSheet = (Excel._Worksheet)objBook.Worksheets[2];
                ZhuYuanSheet.Name = "住院发票使用情况明细表";
                Total = (Excel._Worksheet)objBook.Worksheets[3];
                Total.Name = "发票使用情况统计表";
                xlsSheet.Name = "门诊发票使用情况明细表";
                // Excel is made visible before any data is written, so the user watches the sheets
                // fill. From here on, each xlsApp.Cells write targets whichever sheet is active at
                // that moment.
                xlsApp.Visible = true;
                // Row 1 of each sheet is a title merged across A–G in bold 15-point type, 40
                // points tall. Merge(0) passes false for Across, so the whole range becomes one
                // merged cell.
                Rang = xlsSheet.get_Range(xlsApp.Cells[1, 1], xlsApp.Cells[1, 7]);
                Rang.Merge(0);
                Rang.HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                Rang.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                Rang.Font.Bold = true;
                Rang.Font.ColorIndex = 3;
                Rang.Font.Size = 15;
                Rang.RowHeight = 40;
                Rang.Font.Name = "黑体";
                xlsApp.Cells[1, 1] = "门诊发票使用情况明细表";
                Rang = xlsSheet.get_Range(xlsApp.Cells[2, 1], xlsApp.Cells[2, 7]);
                Rang.Merge(0);
                Rang.HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                Rang.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                Rang.Font.Size = 10;
                Rang.RowHeight = 20;
                // Row 2 is one merged line holding the unit name from GetHospitalName, the chosen
                // date span and today's date as the report date.
                xlsApp.Cells[2, 1] = "单位名称："+U.GetHospitalName() + "    使用时间："+StartDate.Value.ToString("yyyy-MM-dd") +"至"+ EndDate.Value.ToString("yyyy-MM-dd") +"       报表日期："+System.DateTime.Now.ToString("yyyy-MM-dd");
                // liCount uses the same kind and OutDate filter as the detail query, so the reader
                // below yields the rows that fill rows 4 to liCount+3. The borders and the summary
                // position are derived from this count, not from the reader.
                liCount = U.GetRecordCount("InvoiceKind=0 and OutDate>=#" + StartDate.Value.ToString("yyyy-MM-dd") + "# and OutDate<=#" + EndDate.Value.ToString("yyyy-MM-dd") + "#","InvoiceUseQingKuang");
                // The bordered table covers header row 3 plus liCount data rows. With liCount = 5
                // it spans rows 3–8 and the summary goes in row 9; with liCount = 0 only the
                // header is boxed and the summary sits in row 4.
                Rang = xlsSheet.get_Range(xlsApp.Cells[3, 1], xlsApp.Cells[liCount + 3, 7]);
                Rang.Font.Size = 10;
                Rang.RowHeight = 17;
                Rang.HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                Rang.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                Rang.Borders.Weight = Excel.XlBorderWeight.xlThin;
                Rang.Borders[Excel.XlBordersIndex.xlEdgeTop].Weight = Excel.XlBorderWeight.xlMedium;
                Rang.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;
                Rang.Borders[Excel.XlBordersIndex.xlEdgeLeft].Weight = Excel.XlBorderWeight.xlMedium;
                Rang.Borders[Excel.XlBordersIndex.xlEdgeRight].Weight = Excel.XlBorderWeight.xlMedium;
                // Text format "@" keeps the strings written below as text, so Excel does not
                // convert values such as invoice codes into numbers.
                Rang.NumberFormat = "@";
                // Setting ColumnWidth on the range widens all of columns A–G to 10. The next line
                // then widens column B of the active sheet to 12.
                Rang.ColumnWidth = 10;
                ((Excel.Range)xlsApp.Columns["B", Type.Missing]).ColumnWidth = 12;
                xlsApp.Cells[3, 1] = "发票名称";
                xlsApp.Cells[3, 2] = "发票代码";
                xlsApp.Cells[3, 3] = "发票号码";
                xlsApp.Cells[3, 4] = "票面金额";
                xlsApp.Cells[3, 5] = "开票日期";
                xlsApp.Cells[3, 6] = "开票人";
                xlsApp.Cells[3, 7] = "备注";
                // Each detail query opens the connection and closes it after its reader.
                U.DBOpen();
                OleDbCommand com = new OleDbCommand(Liu, U.DBConnection);
                r = com.ExecuteReader();
                // Data starts at row 4, just below the header row.
                i = 4;
                while (r.Read())
                {
                    xlsApp.Cells[i, 1] = r.GetValue(0).ToString();
                    xlsApp.Cells[i, 2] = r.GetValue(1).ToString();
                    xlsApp.Cells[i, 3] = r.GetValue(2).ToString();
                    // HeJi is read with GetFloat, so that column must hold single-precision values
                    // or the read throws. The "f2" format writes two decimals, e.g. 12.5 becomes
                    // "12.50".
                    xlsApp.Cells[i, 4] = r.GetFloat(3).ToString("f2");
                    xlsApp.Cells[i, 5] = r.GetValue(4).ToString();
                    xlsApp.Cells[i, 6] = r.GetValue(5).ToString();
                    xlsApp.Cells[i, 7] = r.GetValue(6).ToString();
                    i++;
                }
                // The reader is closed before DBClose ends the connection opened for this query.
                r.Close();
                U.DBClose();
                // The summary row sits directly under the last data row at liCount+4, merged
                // across A–G and right-aligned.
                Rang = xlsSheet.get_Range(xlsApp.Cells[liCount + 4, 1], xlsApp.Cells[liCount + 4, 7]);
                Rang.Merge(0);
                Rang.Font.Size = 10;
                Rang.RowHeight = 20;
                Rang.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;                
                Rang.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                // li1 counts records whose InvoiceState is neither 0 nor 3, and li2 counts those
                // in state 3. The summary labels these as issued and voided. The amount comes from
                // GetLiuShuiJinE with the same kind and date filter.
                li1 = U.GetRecordCount("InvoiceKind=0 and OutDate>=#" + StartDate.Value.ToString("yyyy-MM-dd") + "# and OutDate<=#" + EndDate.Value.ToString("yyyy-MM-dd") + "# and InvoiceState<>0 and InvoiceState<>3", "InvoiceUseQingKuang");
                li2 = U.GetRecordCount("InvoiceKind=0 and OutDate>=#" + StartDate.Value.ToString("yyyy-MM-dd") + "# and OutDate<=#" + EndDate.Value.ToString("yyyy-MM-dd") + "# and InvoiceState=3", "InvoiceUseQingKuang");
                xlsApp.Cells[liCount + 4, 1] = "合计： 共有 " + liCount + " 张发票  开据张数：" + li1 + "   作废张数：" + li2.ToString() + "        开据金额： " + U.GetLiuShuiJinE("InvoiceKind=0 and OutDate>=#" + StartDate.Value.ToString("yyyy-MM-dd") + "# and OutDate<=#" + EndDate.Value.ToString("yyyy-MM-dd") + "#")  + " 元";
                // Must run before any write to the second sheet. Otherwise every xlsApp.Cells
                // assignment below would land on the first sheet, and the corner cells passed to
                // get_Range would come from the wrong sheet.
                ZhuYuanSheet.Activate();

                // Repeats the first sheet's layout for InvoiceKind 1. Only the kind in each filter
                // and the title differ, so any layout change has to be made in both blocks.
                Liu = "select InvoiceName,InvoiceDaiMa,InvoiceNumber,HeJi,mid(OutDate,1,10),UserRealName,beizhu from InvoiceUseQingKuang where InvoiceKind=1 and OutDate>=#" +StartDate.Value.ToString("yyyy-MM-dd") + "# and OutDate<=#" + EndDate.Value.ToString("yyyy-MM-dd") + "#";
                Rang = ZhuYuanSheet.get_Range(xlsApp.Cells[1, 1], xlsApp.Cells[1, 7]);
                Rang.Merge(0);
                Rang.HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                Rang.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                Rang.Font.Bold = true;
                Rang.Font.ColorIndex = 3;
                Rang.Font.Size = 15;
                Rang.RowHeight = 40;
                Rang.Font.Name = "黑体";
                xlsApp.Cells[1, 1] = "住院发票使用情况明细表";
                Rang = ZhuYuanSheet.get_Range(xlsApp.Cells[2, 1], xlsApp.Cells[2, 7]);
                Rang.Merge(0);
                Rang.HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                Rang.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                Rang.Font.Size = 10;
                Rang.RowHeight = 20;
                xlsApp.Cells[2, 1] = "单位名称："+U.GetHospitalName() + "    使用时间："+StartDate.Value.ToString("yyyy-MM-dd") +"至"+ EndDate.Value.ToString("yyyy-MM-dd") +"       报表日期："+System.DateTime.Now.ToString("yyyy-MM-dd");
                // liCount is recomputed for kind 1, and the rows and summary position follow the
                // same liCount+3 and liCount+4 rule as on the first sheet.
                liCount = U.GetRecordCount("InvoiceKind=1 and OutDate>=#" + StartDate.Value.ToString("yyyy-MM-dd") + "# and OutDate<=#" + EndDate.Value.ToString("yyyy-MM-dd") + "#","InvoiceUseQingKuang");
                Rang = ZhuYuanSheet.get_Range(xlsApp.Cells[3, 1], xlsApp.Cells[liCount + 3, 7]);
                Rang.Font.Size = 10;
                Rang.RowHeight = 17;
                Rang.HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                Rang.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                Rang.Borders.Weight = Excel.XlBorderWeight.xlThin;
                Rang.Borders[Excel.XlBordersIndex.xlEdgeTop].Weight = Excel.XlBorderWeight.xlMedium;
                Rang.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;
                Rang.Borders[Excel.XlBordersIndex.xlEdgeLeft].Weight = Excel.XlBorderWeight.xlMedium;
                Rang.Borders[Excel.XlBordersIndex.xlEdgeRight].Weight = Excel.XlBorderWeight.xlMedium;
                Rang.NumberFormat = "@";
                Rang.ColumnWidth = 10;
                ((Excel.Range)xlsApp.Columns["B", Type.Missing]).ColumnWidth = 12;
                xlsApp.Cells[3, 1] = "发票名称";
                xlsApp.Cells[3, 2] = "发票代码";
                xlsApp.Cells[3, 3] = "发票号码";

                xlsApp.Cells[3, 4] = "票面金额";
                xlsApp.Cells[3, 5] = "开票日期";
                xlsApp.Cells[3, 6] = "开票人";
                xlsApp.Cells[3, 7] = "备注";
                // The connection is opened again, since it was closed after the first sheet's
                // reader.
                U.DBOpen();
                OleDbCommand cmd1 = new OleDbCommand(Liu, U.DBConnection);
                rs = cmd1.ExecuteReader();
                i = 4;
                while (rs.Read())
                {
                    xlsApp.Cells[i, 1] = rs.GetValue(0).ToString();
                    xlsApp.Cells[i, 2] = rs.GetValue(1).ToString();
                    xlsApp.Cells[i, 3] = rs.GetValue(2).ToString();
                    xlsApp.Cells[i, 4] = rs.GetFloat(3).ToString("f2");
                    xlsApp.Cells[i, 5] = rs.GetValue(4).ToString();
                    xlsApp.Cells[i, 6] = rs.GetValue(5).ToString();
                    xlsApp.Cells[i, 7] = rs.GetValue(6).ToString();
                    i++;
                }
                rs.Close();
                U.DBClose();
                Rang = ZhuYuanSheet.get_Range(xlsApp.Cells[liCount + 4, 1], xlsApp.Cells[liCount + 4, 7]);
                Rang.Merge(0);
                Rang.Font.Size = 10;
                Rang.RowHeight = 20;
                Rang.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                Rang.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                li1 = U.GetRecordCount("InvoiceKind=1 and OutDate>=#" + StartDate.Value.ToString("yyyy-MM-dd") + "# and OutDate<=#" + EndDate.Value.ToString("yyyy-MM-dd") + "# and InvoiceState<>0 and InvoiceState<>3", "InvoiceUseQingKuang");
                li2 = U.GetRecordCount("InvoiceKind=1 and OutDate>=#" + StartDate.Value.ToString("yyyy-MM-dd") + "# and OutDate<=#" + EndDate.Value.ToString("yyyy-MM-dd") + "# and InvoiceState=3", "InvoiceUseQingKuang");
                xlsApp.Cells[liCount + 4, 1] = "合计： 共有 " + liCount + " 张发票  开据张数：" + li1 + "   作废张数：" + li2.ToString() +"        开据金额： " + U.GetLiuShuiJinE("InvoiceKind=1 and OutDate>=#" + StartDate.Value.ToString("yyyy-MM-dd") + "# and OutDate<=#" + EndDate.Value.ToString("yyyy-MM-dd") + "#")  + " 元";
                // Activating the third sheet is what sends the statistics block below into it.
                Total.Activate();

                {
                    //建立汇总报表
                    Rang = Total.get_Range(xlsApp.Cells[1, 1], xlsApp.Cells[1, 5]);
                    Rang.Merge(0);
                    Rang.HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    Rang.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    Rang.Font.Bold = true;
                    Rang.Font.ColorIndex = 3;
                    Rang.Font.Size = 15;
                    Rang.RowHeight = 40;
                    Rang.Font.Name = "黑体";
                    xlsApp.Cells[1, 1] = "发票使用统计表";
                    Rang = Total.get_Range(xlsApp.Cells[2, 1], xlsApp.Cells[2, 5]);
                    Rang.Merge(0);
                    Rang.HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    Rang.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    Rang.Font.Size = 10;
                    Rang.RowHeight = 20;
                    xlsApp.Cells[2, 1] = "单位名称："+U.GetHospitalName() +"    使用时间："+StartDate.Value.ToString("yyyy-MM-dd") +"至"+ EndDate.Value.ToString("yyyy-MM-dd") +"       报表日期："+System.DateTime.Now.ToString("yyyy-MM-dd");

                    // The statistics table has a fixed shape: header row 3 and six labelled rows
                    // 4–9 across columns A–E. Column B holds kind 0, C kind 1, D their sum, and E
                    // is left for remarks.
                    Rang = Total.get_Range(xlsApp.Cells[3, 1], xlsApp.Cells[9, 5]);
                    Rang.Font.Size = 10;
                    Rang.RowHeight = 17;
                    Rang.HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    Rang.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    Rang.Borders.Weight = Excel.XlBorderWeight.xlThin;
                    Rang.Borders[Excel.XlBordersIndex.xlEdgeTop].Weight = Excel.XlBorderWeight.xlMedium;
                    Rang.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;
                    Rang.Borders[Excel.XlBordersIndex.xlEdgeLeft].Weight = Excel.XlBorderWeight.xlMedium;
                    Rang.Borders[Excel.XlBordersIndex.xlEdgeRight].Weight = Excel.XlBorderWeight.xlMedium;
                    Rang.NumberFormat = "@";
                    Rang.ColumnWidth = 14;
                    ((Excel.Range)xlsApp.Columns["E", Type.Missing]).ColumnWidth = 19;
                    xlsApp.Cells[3, 1] = "";
                    xlsApp.Cells[3, 2] = "门诊发票";
                    xlsApp.Cells[3, 3] = "住院发票";
                    xlsApp.Cells[3, 4] = "合计";
                    xlsApp.Cells[3, 5] = "备注";
                    xlsApp.Cells[4, 1] = "上期结余数量";
                    xlsApp.Cells[5, 1] = "购进发票数量";
                    xlsApp.Cells[6, 1] = "使用发票数量";
                    xlsApp.Cells[7, 1] = "使用发票金额";
                    xlsApp.Cells[8, 1] = "作废发票数量";
                    xlsApp.Cells[9, 1] = "剩余发票数量";

                    // Opening balance: Invoice rows with InDate before the start date that still
                    // have InvoiceState 0 when the report runs. These are counted per kind in str2
                    // and str3 and summed in str4.
                    str1 = "InDate<#" + StartDate.Value.ToString("yyyy-MM-dd") + "#";
                    str2 = U.GetRecordCount(str1 + "and InvoiceKind=0 and InvoiceState=0", "Invoice").ToString();
                    str3 = U.GetRecordCount(str1 + "and InvoiceKind=1 and InvoiceState=0", "Invoice").ToString();
                    // Each sum parses the count strings with Convert.ToInt32, e.g. "40" and "25"
                    // give "65".
                    str4 = (Convert.ToInt32(str2) + Convert.ToInt32(str3)).ToString();
                    // Purchased row: Invoice rows whose InDate falls within the chosen span,
                    // counted per kind with no state filter.
                    str5 = "InDate>=#" + StartDate.Value.ToString("yyyy-MM-dd") + "# and InDate<=#" + EndDate.Value.ToString("yyyy-MM-dd") + "# ";
                    str6 = U.GetRecordCount(str5 + "and InvoiceKind=0", "Invoice").ToString();
                    str7 = U.GetRecordCount(str5 + "and InvoiceKind=1", "Invoice").ToString();
                    str8 = (Convert.ToInt32(str6) + Convert.ToInt32(str7)).ToString();
                    // Used row: LiuShui rows whose OutDate lies within the span, counted per kind.
                    // This row and the amount row read LiuShui, while the detail sheets read
                    // InvoiceUseQingKuang.
                    str9 = "OutDate>=#" + StartDate.Value.ToString("yyyy-MM-dd") + "# and OutDate<=#" + EndDate.Value.ToString("yyyy-MM-dd") + "# ";
                    str10 = U.GetRecordCount(str9 + "and InvoiceKind=0", "LiuShui").ToString();
                    str11 = U.GetRecordCount(str9 + "and InvoiceKind=1", "LiuShui").ToString();
                    str12 = (Convert.ToInt32(str10) + Convert.ToInt32(str11)).ToString();
                    // Amounts come back from GetLiuShuiJinE as strings and are written as
                    // returned. Only the total is reformatted, e.g. "120.5" and "30" give 150.5,
                    // written as "150.50".
                    str13 = U.GetLiuShuiJinE(str9 + "and InvoiceKind=0");
                    str14 = U.GetLiuShuiJinE(str9 + "and InvoiceKind=1");
                    str15 = (Convert.ToDouble(str13) + Convert.ToDouble(str14)).ToString("f2");
                    // str16 is built the same way as str9 and applies the date span to ZuoFeiList
                    // for the voided row.
                    str16 = "OutDate>=#" + StartDate.Value.ToString("yyyy-MM-dd") + "# and OutDate<=#" + EndDate.Value.ToString("yyyy-MM-dd") + "# ";
                    str17 = U.GetRecordCount(str16 + "and InvoiceKind=0", "ZuoFeiList").ToString();
                    str18 = U.GetRecordCount(str16 + "and InvoiceKind=1", "ZuoFeiList").ToString();
                    str19 = (Convert.ToInt32(str17) + Convert.ToInt32(str18)).ToString();
                    // The remaining row has no date filter. It counts Invoice rows in state 0 at
                    // the moment the report runs, not as of the end date.
                    str20 = U.GetRecordCount("InvoiceState=0 and InvoiceKind=0", "Invoice").ToString();
                    str21 = U.GetRecordCount("InvoiceState=0 and InvoiceKind=1", "Invoice").ToString();
                    str22 = (Convert.ToInt32(str20) + Convert.ToInt32(str21)).ToString();

                    // Values are placed by row: 4 opening, 5 purchased, 6 used, 7 amount, 8
                    // voided, 9 remaining. Each row has kind 0 in column B, kind 1 in C and the
                    // sum in D.
                    xlsApp.Cells[4, 2] = str2;
                    xlsApp.Cells[4, 3] = str3;
                    xlsApp.Cells[4, 4] = str4;
                    xlsApp.Cells[5, 2] = str6;
                    xlsApp.Cells[5, 3] = str7;
                    xlsApp.Cells[5, 4] = str8;
                    xlsApp.Cells[6, 2] = str10;
                    xlsApp.Cells[6, 3] = str11;
                    xlsApp.Cells[6, 4] = str12;
                    xlsApp.Cells[7, 2] = str13;
                    xlsApp.Cells[7, 3] = str14;
                    xlsApp.Cells[7, 4] = str15;
                    xlsApp.Cells[8, 2] = str17;
                    xlsApp.Cells[8, 3] = str18;
                    xlsApp.Cells[8, 4] = str19;
                    xlsApp.Cells[9, 2] = str20;
                    xlsApp.Cells[9, 3] = str21;
                    xlsApp.Cells[9, 4] = str22;
                }
                // Drops only this method's reference. Excel is never told to quit, so the window
                // and workbook stay open for the user to save or close.
                xlsApp = null;
            }        
        }
    }
}
