/*
 * Binds bill type 4021 to header Crm_CustomerFileMain and line table Crm_CustomerFileSub. The base
 * bill class reads and replaces DetailColl through the getter and setter passed to Detail.
 */
using System.Collections.Generic;
using Model;

namespace DAL
{
    /// <summary>客户档案单 (bill type 4021): header Crm_CustomerFileMain, lines Crm_CustomerFileSub.</summary>
    public partial class ClsCrm_CustomerFile : DBUtility.ClsXt_BaseBill<ClsCrm_CustomerFileMain>
    {
        public List<ClsCrm_CustomerFileSub> DetailColl = new List<ClsCrm_CustomerFileSub>();

        public ClsCrm_CustomerFile()
        {
            BillType = "4021";
            MainTable = "Crm_CustomerFileMain";
            Detail("Crm_CustomerFileSub", () => DetailColl, l => DetailColl = l);
        }
    }
}
