namespace CRM
{
    /// <summary>
    /// The sales-order review sign-off sheet that A3_SeOrderBill and A3_SeOrderBillList open: the same sheet as the
    /// delivery review (A3_SellOutBill_CheckExtend), which already reviews a sales order by its number (SeBillNo).
    /// Its openers' names eAdd / 审核修改 open it to add, eEdit / 反审 (= billOperating) to show the existing review.
    /// </summary>
    public class Xt_CheckExtend : A3_SellOutBill_CheckExtend
    {
    }
}
