/*
 * An inpatient invoice form built on ShouFei. It passes the base constructor "1", the nineteen fee
 * field names and their captions, and an insert template for ZhuYuanContent. The overrides then
 * supply the extra header and footer boxes, the input check, the row values and the clearing.
 * Values reads the yujiao and jitian that CheckInput last stored, so those numbers are only
 * current if CheckInput ran first.
 */
using System;
using System.Windows.Forms;

namespace hospital
{
    /// <summary>
    /// 开据住院发票：取下一张未用的住院发票，保存收费内容，标记为已开据并打印。
    /// </summary>
    public class ZhuYuanShouFei : ShouFei
    {
        /// <summary>
        /// FeeNames and FeeTexts are parallel arrays, where index i holds a column name in one and
        /// its caption in the other, so both must keep the same length (19) and the same order.
        /// </summary>
        private static readonly string[] FeeNames = { "ChuangWei", "LengNuan", "ZhiLiao", "HuLi", "ZhenCha", "XiYao", "ZhongChengYao", "ZhongCaoYao", "JianCha", "HuaYan", "ShouShu", "ShuXue", "ShuYang", "X", "CT", "JianHu", "JieSheng", "YingEr", "Other" };
        private static readonly string[] FeeTexts = { "床位费", "冷暖费", "治疗费", "护理费", "诊察费", "西药费", "中成药", "中草药", "检查费", "化验费", "手术费", "输血费", "输氧费", "放射费", "CT费", "监护费", "接生费", "婴儿费", "其他" };
        private double yujiao;
        private int jitian;
        // 在基类构造函数布局之前创建
        private System.Windows.Forms.ComboBox Sex = new System.Windows.Forms.ComboBox();
        private System.Windows.Forms.TextBox ZhuYuanNumber = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.DateTimePicker StartDate = new System.Windows.Forms.DateTimePicker();
        private System.Windows.Forms.DateTimePicker EndDate = new System.Windows.Forms.DateTimePicker();
        private System.Windows.Forms.TextBox JiTian = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox YuJiao = new System.Windows.Forms.TextBox();

        /// <summary>
        /// The template has 10 leading and 4 trailing ? marks, which match the 10 values before fee
        /// and the 4 after it in Values. {1} sits directly before the next ?, so whatever fills it
        /// must end in a separator.
        /// </summary>
        public ZhuYuanShouFei()
            : base("1", FeeNames, FeeTexts, "insert into ZhuYuanContent(ZhuYuanID,InvoiceID,OutDate,HuanZheName,Sex,KeShiName,ZhuYuanNumber,StartDate,EndDate,JiTian,{0}"
                + ",HeJi,YuJiao,FuHeRen,UserRealName) values(?,?,?,?,?,?,?,?,?,?,{1}?,?,?,?)", 150, 750)
        {
        }

        /// <summary>
        /// Sex becomes a fixed two-item list before AddBox places it. KeShiName is not declared
        /// here and comes from the base class.
        /// </summary>
        protected override void AddHead()
        {
            this.Sex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Sex.Items.AddRange(new object[] { "男", "女" });
            AddBox(this.Sex, "Sex", "性别", 240, 85, 50);
            AddBox(this.KeShiName, "KeShiName", "科室", 370, 85, 110);
            AddBox(this.ZhuYuanNumber, "ZhuYuanNumber", "住院号", 40, 115, 110);
            AddBox(this.StartDate, "StartDate", "入院日期", 240, 115, 110);
            AddBox(this.EndDate, "EndDate", "出院日期", 430, 115, 110);
            AddBox(this.JiTian, "JiTian", "住院天数", 620, 115, 50);
        }

        protected override void AddTail()
        {
            AddBox(this.HeJi, "HeJi", "合计", 40, 310, 70);
            AddBox(this.YuJiao, "YuJiao", "预交金", 190, 310, 70);
            AddBox(this.FuHeRen, "FuHeRen", "复核人", 340, 310, 70);
            AddBox(this.UserRealName, "UserRealName", "收款人", 490, 310, 70);
        }

        /// <summary>
        /// Both numbers start at 0, so an empty box stores 0, and a non-empty box that fails to
        /// parse fails the whole check. Because &amp;&amp; binds tighter than ||, each side means
        /// "non-empty and unparseable". For example, YuJiao "12.5" with JiTian "" gives 12.5, 0 and
        /// true, while JiTian "3.5" fails int parsing and returns false.
        /// </summary>
        protected override bool CheckInput()
        {
            yujiao = 0;
            jitian = 0;
            if (YuJiao.Text.Trim() != "" && !double.TryParse(YuJiao.Text.Trim(), out yujiao) || JiTian.Text.Trim() != "" && !int.TryParse(JiTian.Text.Trim(), out jitian))
            {
                MessageBox.Show("预交金必须是数字，住院天数必须是整数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Dates are stored as yyyy-MM-dd strings, and OutDate is today's date, not EndDate. fee is
        /// a single element of the array, placed where {0} and {1} sit in the template.
        /// </summary>
        protected override object[] Values(int id, double[] fee, double sum)
        {
            return new object[] { id, InvoiceID, DateTime.Now.ToString("yyyy-MM-dd"), HuanZheName.Text.Trim(), Sex.Text, KeShiName.Text.Trim(), ZhuYuanNumber.Text.Trim(),
                StartDate.Value.ToString("yyyy-MM-dd"), EndDate.Value.ToString("yyyy-MM-dd"), jitian, fee, sum, yujiao, FuHeRen.Text.Trim(), UserRealName.Text };
        }

        /// <summary>
        /// Only this class's own text boxes are cleared here; Sex and both dates keep their values.
        /// </summary>
        protected override void ClearFields()
        {
            ZhuYuanNumber.Text = JiTian.Text = YuJiao.Text = "";
        }
    }
}
