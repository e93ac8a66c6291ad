using DBUtility;

namespace Model
{
    /// <summary>生产领料单 header: the lists only read its state (HBillStatus, HChecker).</summary>
    public partial class ClsKf_MateOutBillMain : ClsXt_BaseBillMain
    {
    }
}
