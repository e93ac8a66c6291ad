/*
 * Sets up the shared bill base for a header and one line table; every read and write goes through
 * the base's field-to-column mapping.
 */
using System.Collections.Generic;
using Model;

namespace DAL
{
    /// <summary>联系记录 (bill type 4004): header Crm_LinkNoteBillMain, lines Crm_LinkNoteBillSub.</summary>
    public partial class ClsCrm_LinkNoteBill : DBUtility.ClsXt_BaseBill<ClsCrm_LinkNoteBillMain>
    {
        public List<ClsCrm_LinkNoteBillSub> DetailColl = new List<ClsCrm_LinkNoteBillSub>();

        public ClsCrm_LinkNoteBill()
        {
            BillType = "4004";
            MainTable = "Crm_LinkNoteBillMain";
            // Only model fields whose names match columns of the line table are saved or loaded;
            // the others stay untouched.
            Detail("Crm_LinkNoteBillSub", () => DetailColl, l => DetailColl = l);
        }
    }
}
