/*
 * Binds bill type 4023 to header Crm_CusCareForBillMain and line table Crm_CusCareForBillSub. The
 * base bill class reaches DetailColl through the getter and setter given to Detail.
 */
using System.Collections.Generic;
using Model;

namespace DAL
{
    /// <summary>客户关怀 (bill type 4023): header Crm_CusCareForBillMain, lines Crm_CusCareForBillSub.</summary>
    public partial class ClsCrm_CusCareForBill : DBUtility.ClsXt_BaseBill<ClsCrm_CusCareForBillMain>
    {
        public List<ClsCrm_CusCareForBillSub> DetailColl = new List<ClsCrm_CusCareForBillSub>();

        public ClsCrm_CusCareForBill()
        {
            BillType = "4023";
            MainTable = "Crm_CusCareForBillMain";
            Detail("Crm_CusCareForBillSub", () => DetailColl, l => DetailColl = l);
        }
    }
}
