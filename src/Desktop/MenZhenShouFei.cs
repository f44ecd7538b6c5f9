/*
 * Outpatient (Kind "0") invoice form built on ShouFei. It supplies 14 fee columns with their
 * captions, the MenZhenContent insert template, a fee grid starting at y=120, a department box in
 * the head and checker boxes in the tail. It also maps the form's values onto the insert's 25
 * parameters.
 */
using System;

namespace hospital
{
    /// <summary>
    /// 开据门诊发票：取下一张未用的门诊发票，保存收费内容，标记为已开据并打印。
    /// </summary>
    public class MenZhenShouFei : ShouFei
    {
        private static readonly string[] FeeNames = { "XiYao", "ZhongChengYao", "ZhongCaoYao", "JianCha", "HuaYan", "ZhiLiao", "HuLi", "ZhenCha", "X", "CT", "ShouShu", "ShuXue", "ShuYang", "Other" };
        private static readonly string[] FeeTexts = { "西药费", "中成药", "中草药", "检查费", "化验费", "治疗费", "护理费", "诊察费", "放射费", "CT费", "手术费", "输血费", "输氧费", "其他" };
        // 在基类构造函数布局之前创建
        private System.Windows.Forms.TextBox HeDuiName = new System.Windows.Forms.TextBox();
        /// <summary>
        /// These boxes are assigned in field initializers because the base constructor already
        /// calls AddTail before this constructor's body runs; assigned any later, AddBox would
        /// receive null.
        /// </summary>
        private System.Windows.Forms.TextBox HeDuiNumber = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox HeDuiContent = new System.Windows.Forms.TextBox();

        public MenZhenShouFei()
            : base("0", FeeNames, FeeTexts, "insert into MenZhenContent(MenZhenID,InvoiceID,HuanZheName,KeShiName,OutDate,{0}"
                + ",HeJi,FuHeRen,UserRealName,HeDuiName,HeDuiNumber,HeDuiContent) values(?,?,?,?,?,{1}?,?,?,?,?,?)", 120, 650)
        {
        }

        protected override void AddHead()
        {
            // The department box sits on the patient-name row, at x=260 beside the name box at
            // x=40.
            AddBox(this.KeShiName, "KeShiName", "科室", 260, 85, 110);
        }

        protected override void AddTail()
        {
            AddBox(this.HeJi, "HeJi", "合计", 40, 250, 70);
            AddBox(this.FuHeRen, "FuHeRen", "复核人", 190, 250, 70);
            AddBox(this.UserRealName, "UserRealName", "收款人", 340, 250, 70);
            AddBox(this.HeDuiName, "HeDuiName", "核对姓名", 40, 280, 70);
            AddBox(this.HeDuiNumber, "HeDuiNumber", "核对号码", 190, 280, 220);
            AddBox(this.HeDuiContent, "HeDuiContent", "核对内容", 40, 310, 520);
        }

        protected override object[] Values(int id, double[] fee, double sum)
        {
            // The order must match the column list: 5 leading values, then the fee array, which
            // ShouFei expands into 14 parameters, then 6 trailing values, giving 5 + 14 + 6 = 25
            // placeholders.
            return new object[] { id, InvoiceID, HuanZheName.Text.Trim(), KeShiName.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd"), fee,
                sum, FuHeRen.Text.Trim(), UserRealName.Text, HeDuiName.Text.Trim(), HeDuiNumber.Text.Trim(), HeDuiContent.Text.Trim() };
        }

        protected override void ClearFields()
        {
            // ShouFei clears the patient name and fees itself; the department, 复核人 and cashier are
            // kept for the next invoice.
            HeDuiName.Text = HeDuiNumber.Text = HeDuiContent.Text = "";
        }
    }
}
