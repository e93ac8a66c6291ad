/*
 * Declares the base-data lookups and source-bill selection lists as classes that differ only in
 * values set in their constructors. Lookups on ClsBaseView or ClsBaseViewK3 set Source and
 * Caption; lists on Cls_S_Base set View, BillType and Caption. The material lookups name h_v_
 * views, while the other lookups name a table directly. BillType is a plain string and not always
 * numeric: it is A3_Order for the sales order list and 82 for the return notice list. A base
 * constructor runs before the derived constructor body, so these values are not yet set while it
 * runs; they are in place for every call made afterwards. ClsK3_Employee_View is the only class
 * here with more than a constructor.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DAL
{
    // Base-data lookups: each reads its table (materials: the view that adds the unit).
    public partial class ClsGy_AreaSet_View : ClsBaseView { public ClsGy_AreaSet_View() { Source = "Gy_AreaSet"; Caption = "区域"; } }
    public partial class ClsGy_BadReason_View : ClsBaseView { public ClsGy_BadReason_View() { Source = "Gy_BadReason"; Caption = "不良原因"; } }
    public partial class ClsGy_CareFor_View : ClsBaseView { public ClsGy_CareFor_View() { Source = "Gy_CareFor"; Caption = "关怀类型"; } }
    public partial class ClsGy_ComKind_View : ClsBaseView { public ClsGy_ComKind_View() { Source = "Gy_ComKind"; Caption = "企业性质"; } }
    public partial class ClsGy_ComScope_View : ClsBaseView { public ClsGy_ComScope_View() { Source = "Gy_ComScope"; Caption = "企业规模"; } }
    public partial class ClsGy_ComSort_View : ClsBaseView { public ClsGy_ComSort_View() { Source = "Gy_ComSort"; Caption = "企业类别"; } }
    public partial class ClsGy_CusType_View : ClsBaseView { public ClsGy_CusType_View() { Source = "Gy_CusType"; Caption = "客户类型"; } }
    public partial class ClsGy_Customer_View : ClsBaseView { public ClsGy_Customer_View() { Source = "Gy_Customer"; Caption = "客户"; } }
    public partial class ClsGy_Department_View : ClsBaseView { public ClsGy_Department_View() { Source = "Gy_Department"; Caption = "部门"; } }
    public partial class ClsGy_DisposeWay_View : ClsBaseView { public ClsGy_DisposeWay_View() { Source = "Gy_DisposeWay"; Caption = "处理方式"; } }
    public partial class ClsGy_Employee_View : ClsBaseView { public ClsGy_Employee_View() { Source = "Gy_Employee"; Caption = "职员"; } }
    public partial class ClsGy_EvaluateStatus_View : ClsBaseView { public ClsGy_EvaluateStatus_View() { Source = "Gy_EvaluateStatus"; Caption = "评价状况"; } }
    public partial class ClsGy_Material_View : ClsBaseView { public ClsGy_Material_View() { Source = "h_v_Gy_Material"; Caption = "物料"; } }
    public partial class ClsGy_QCResult2_View : ClsBaseView { public ClsGy_QCResult2_View() { Source = "Gy_QCResult2"; Caption = "品质判定2"; } }
    public partial class ClsGy_QCResult_View : ClsBaseView { public ClsGy_QCResult_View() { Source = "Gy_QCResult"; Caption = "品质判定"; } }
    public partial class ClsGy_RepairType_View : ClsBaseView { public ClsGy_RepairType_View() { Source = "Gy_RepairType"; Caption = "维修类型"; } }
    public partial class ClsGy_Repair_View : ClsBaseView { public ClsGy_Repair_View() { Source = "Gy_Repair"; Caption = "维修项目"; } }
    public partial class ClsGy_SecType_View : ClsBaseView { public ClsGy_SecType_View() { Source = "Gy_SecType"; Caption = "服务类型"; } }
    public partial class ClsGy_SellStyle_View : ClsBaseView { public ClsGy_SellStyle_View() { Source = "Gy_SellStyle"; Caption = "销售方式"; } }
    public partial class ClsGy_SellTool_View : ClsBaseView { public ClsGy_SellTool_View() { Source = "Gy_SellTool"; Caption = "营销工具"; } }
    public partial class ClsGy_SellType_View : ClsBaseView { public ClsGy_SellType_View() { Source = "Gy_SellType"; Caption = "营销类型"; } }
    public partial class ClsGy_SettleStyle_View : ClsBaseView { public ClsGy_SettleStyle_View() { Source = "Gy_SettleStyle"; Caption = "结算方式"; } }
    public partial class ClsGy_Trade_View : ClsBaseView { public ClsGy_Trade_View() { Source = "Gy_Trade"; Caption = "行业"; } }
    public partial class ClsGy_Unit_View : ClsBaseView { public ClsGy_Unit_View() { Source = "Gy_Unit"; Caption = "计量单位"; } }
    public partial class ClsGy_Warehouse_View : ClsBaseView { public ClsGy_Warehouse_View() { Source = "Gy_Warehouse"; Caption = "仓库"; } }
    public partial class ClsIF_Customer_View : ClsBaseView { public ClsIF_Customer_View() { Source = "IF_Customer"; Caption = "客户"; } }
    public partial class ClsIF_Department_View : ClsBaseView { public ClsIF_Department_View() { Source = "IF_Department"; Caption = "部门"; } }
    public partial class ClsIF_Employee_View : ClsBaseView { public ClsIF_Employee_View() { Source = "IF_Employee"; Caption = "职员"; } }
    public partial class ClsIF_Group_View : ClsBaseView { public ClsIF_Group_View() { Source = "IF_Group"; Caption = "班组"; } }
    public partial class ClsIF_Material_View : ClsBaseView { public ClsIF_Material_View() { Source = "h_v_IF_Material"; Caption = "物料"; } }
    public partial class ClsIF_Unit_View : ClsBaseView { public ClsIF_Unit_View() { Source = "IF_Unit"; Caption = "计量单位"; } }
    public partial class ClsA3_Currency_View : ClsBaseView { public ClsA3_Currency_View() { Source = "A3_Currency"; Caption = "币别"; } }
    public partial class ClsA3_Customer_View : ClsBaseView { public ClsA3_Customer_View() { Source = "A3_Customer"; Caption = "客户"; } }
    public partial class ClsA3_Department_View : ClsBaseView { public ClsA3_Department_View() { Source = "A3_Department"; Caption = "部门"; } }
    public partial class ClsA3_Employee_View : ClsBaseView { public ClsA3_Employee_View() { Source = "A3_Employee"; Caption = "职员"; } }
    public partial class ClsA3_Material_View : ClsBaseView { public ClsA3_Material_View() { Source = "h_v_A3_Material"; Caption = "物料"; } }
    public partial class ClsA3_Unit_View : ClsBaseView { public ClsA3_Unit_View() { Source = "A3_Unit"; Caption = "计量单位"; } }
    public partial class ClsA3_WareHouse_View : ClsBaseView { public ClsA3_WareHouse_View() { Source = "A3_WareHouse"; Caption = "仓库"; } }
    public partial class ClsK3_Customer_View : ClsBaseViewK3 { public ClsK3_Customer_View() { Source = "K3_Customer"; Caption = "客户"; } }
    public partial class ClsK3_Department_View : ClsBaseViewK3 { public ClsK3_Department_View() { Source = "K3_Department"; Caption = "部门"; } }
    public partial class ClsK3_Material_View : ClsBaseViewK3 { public ClsK3_Material_View() { Source = "h_v_K3_Material"; Caption = "物料"; } }
    public partial class ClsK3_Unit_View : ClsBaseViewK3 { public ClsK3_Unit_View() { Source = "K3_Unit"; Caption = "计量单位"; } }
    public partial class ClsK3_Warehouse_View : ClsBaseViewK3 { public ClsK3_Warehouse_View() { Source = "K3_Warehouse"; Caption = "仓库"; } }
    public partial class ClsCrm_LinkManBill_View : ClsBaseView { public ClsCrm_LinkManBill_View() { Source = "h_v_Crm_LinkManBill_View"; Caption = "联系人"; } }

    /// <summary>K3 employees; GetInfoByID also lists the records found in oEmpList.</summary>
    public partial class ClsK3_Employee_View : ClsBaseViewK3
    {
        /// <summary>
        /// A new list is built on each successful query, and it is empty when nothing matches. When
        /// the query returns null, Get returns false before reaching the assignment, so the list
        /// from the previous lookup stays. Only HItemID, HNumber and HName are filled in each
        /// entry.
        /// </summary>
        public List<Model.ClsK3_Employee_Model> oEmpList = new List<Model.ClsK3_Employee_Model>();
        /// <summary>
        /// Source is also the table that the query in Get below reads.
        /// </summary>
        public ClsK3_Employee_View() { Source = "K3_Employee"; Caption = "职员"; }

        protected override bool Get(string sField, object oValue)
        {
            // select * fetches every column of Source, though only three values are kept per row.
            DataSet ds = Cn().Query("select * from " + Source + " where " + sField + "=@p0", oValue);
            // A null result counts as failure, and the base Get is not called at all.
            if (ds == null) return false;
            // Each row goes through Read, and its HItemID, HNumber and HName are copied into a new
            // ClsK3_Employee_Model in the order the query returned the rows; two employees with
            // the same number both appear.
            oEmpList = ds.Tables[0].Rows.Cast<DataRow>().Select(r => { var v = Read(r); return new Model.ClsK3_Employee_Model { HItemID = v.HItemID, HNumber = v.HNumber, HName = v.HName }; }).ToList();
            // The method returns whatever the base Get returns; by then oEmpList has already been
            // replaced, whatever that result is.
            return base.Get(sField, oValue);
        }
    }

    // Source-bill selection lists: the list view of the source bill and its bill type.
    public partial class Cls_S_Crm_ClueBill : Cls_S_Base { public Cls_S_Crm_ClueBill() { View = "h_v_Crm_ClueBillList"; BillType = "4014"; Caption = "销售线索"; } }
    public partial class Cls_S_Crm_CusAppealBill : Cls_S_Base { public Cls_S_Crm_CusAppealBill() { View = "h_v_Crm_CusAppealBillList"; BillType = "3030"; Caption = "客户投诉记录"; } }
    public partial class Cls_S_Crm_CusAppealDisposeBill : Cls_S_Base { public Cls_S_Crm_CusAppealDisposeBill() { View = "h_v_Crm_CusAppealDisposeBillList"; BillType = "3032"; Caption = "客户投诉处理单"; } }
    public partial class Cls_S_Crm_SellChanceBill : Cls_S_Base { public Cls_S_Crm_SellChanceBill() { View = "h_v_Crm_SellChanceBillList"; BillType = "4001"; Caption = "销售机会"; } }
    public partial class Cls_S_K3_ICMOBill : Cls_S_Base { public Cls_S_K3_ICMOBill() { View = "h_v_K3_ICMOBillList_add"; BillType = "3710"; Caption = "生产任务单"; } }
    public partial class Cls_S_K3_SeOutStockBillList : Cls_S_Base { public Cls_S_K3_SeOutStockBillList() { View = "h_v_Xs_SeOutStockBackBillList_K3"; BillType = "82"; Caption = "退货通知单"; } }
    public partial class Cls_S_Xs_SeOrderBill : Cls_S_Base { public Cls_S_Xs_SeOrderBill() { View = "h_v_Xs_SeOrderBillList_A3"; BillType = "A3_Order"; Caption = "销售订单"; } }
}
