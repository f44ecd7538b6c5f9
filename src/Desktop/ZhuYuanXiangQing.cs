/*
 * Opens a titled detail view of one inpatient invoice by passing InvoiceXiangQing 31 captions and
 * a delegate that looks the invoice up by code and number. The fee captions repeat
 * ZhuYuanShouFei's FeeTexts in the same order.
 */
namespace hospital
{
    /// <summary>
    /// 查看住院发票详情：按发票代码和号码显示 GetZhuYuanInvoiceXiangQing 的 31 项。
    /// </summary>
    public class ZhuYuanXiangQing : InvoiceXiangQing
    {
        public ZhuYuanXiangQing()
            : base("住院发票详情", new string[] { "开票日期", "患者姓名", "性别", "科室", "住院号", "入院日期", "出院日期", "住院天数", "床位费", "冷暖费", "治疗费", "护理费", "诊察费", "西药费", "中成药", "中草药", "检查费", "化验费", "手术费", "输血费", "输氧费", "放射费", "CT费", "监护费", "接生费", "婴儿费", "其他", "合计", "预交金", "复核人", "收款人" },
                (cu, daiMa, number) => cu.GetZhuYuanInvoiceXiangQing(daiMa, number))
        {
        }
    }
}
