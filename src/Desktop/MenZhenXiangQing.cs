/*
 * Outpatient invoice detail view: it hands InvoiceXiangQing a title, 23 field captions and a
 * lambda that loads those fields by invoice code and number through CUntily.
 */
namespace hospital
{
    /// <summary>
    /// 查看门诊发票详情：按发票代码和号码显示 GetMenZhenInvoiceXiangQing 的 23 项。
    /// </summary>
    public class MenZhenXiangQing : InvoiceXiangQing
    {
        public MenZhenXiangQing()
            : base("门诊发票详情", new string[] { "患者姓名", "科室", "开票日期", "西药费", "中成药", "中草药", "检查费", "化验费", "治疗费", "护理费", "诊察费", "放射费", "CT费", "手术费", "输血费", "输氧费", "其他", "合计", "复核人", "收款人", "核对姓名", "核对号码", "核对内容" },
                (cu, daiMa, number) => cu.GetMenZhenInvoiceXiangQing(daiMa, number))
        {
        }
    }
}
