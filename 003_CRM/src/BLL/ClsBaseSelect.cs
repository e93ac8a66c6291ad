/*
 * Fills a grid row or a lookup text box from the record picked in a base-data view. Grid is the
 * shared core: it asks the view to refresh and, only when that succeeds, copies the model's id,
 * number and name into the given column indexes of the given row. Mater runs Grid first and then
 * adds the model, unit id, unit number and unit name cells. Text puts the name into Text and the
 * id, as a string, into Tag. Each public wrapper differs only in which view class it constructs,
 * and it builds a new view on every call.
 */
using System.Windows.Forms;
using DAL;

namespace BLL
{
    /// <summary>Pickers that put a chosen base-data record into a grid row or a lookup box (Text = name, Tag = id).</summary>
    public static partial class ClsBaseSelect
    {
        /// <summary>
        /// When RefreshView returns false, nothing in the row is touched and false comes back, so a
        /// caller can tell a cancelled pick from a filled row. iRow and every column index must be
        /// valid for oGrd, or the indexer throws.
        /// </summary>
        internal static bool Grid(ClsBaseView oView, DataGridView oGrd, int iRow, int iID, int iNumber, int iName)
        {
            if (!oView.RefreshView()) return false;
            oGrd.Rows[iRow].Cells[iID].Value = oView.oModel.HItemID;
            oGrd.Rows[iRow].Cells[iNumber].Value = oView.oModel.HNumber;
            oGrd.Rows[iRow].Cells[iName].Value = oView.oModel.HName;
            return true;
        }

        /// <summary>
        /// Grid runs first, so a failed pick leaves all seven cells as they were. The four extra
        /// cells are written only after the id, number and name are in place.
        /// </summary>
        internal static bool Mater(ClsBaseView oView, DataGridView oGrd, int iRow, int iID, int iNumber, int iName, int iModel, int iUnitID, int iUnitNumber, int iUnitName)
        {
            if (!Grid(oView, oGrd, iRow, iID, iNumber, iName)) return false;
            oGrd.Rows[iRow].Cells[iModel].Value = oView.oModel.HModel;
            oGrd.Rows[iRow].Cells[iUnitID].Value = oView.oModel.HUnitID;
            oGrd.Rows[iRow].Cells[iUnitNumber].Value = oView.oModel.HUnitNumber;
            oGrd.Rows[iRow].Cells[iUnitName].Value = oView.oModel.HUnitName;
            return true;
        }

        /// <summary>
        /// On a failed pick, bClear decides whether the box loses its old text. Tag is not written
        /// on that path; Sub_ClearText is what resets Tag to "0" once the text is empty.
        /// </summary>
        internal static bool Text(ClsBaseView oView, TextBox oText, bool bClear = true)
        {
            if (!oView.RefreshView())
            {
                if (bClear) oText.Text = "";
                return false;
            }
            oText.Text = oView.oModel.HName;
            // Tag holds the id as text, so id 42 becomes "42". Readers such as OA_EmpMessageBill
            // turn it back into a number with ClsPub.isLong.
            oText.Tag = oView.oModel.HItemID.ToString();
            return true;
        }

        /// <summary>
        /// Each of these wrappers only picks the view; the row or box handling is the same for
        /// every kind of base data.
        /// </summary>
        public static bool SetGridByMater(DataGridView oGrd, int iRow, int iID, int iNumber, int iName, int iModel, int iUnitID, int iUnitNumber, int iUnitName) =>
            Mater(new ClsGy_Material_View(), oGrd, iRow, iID, iNumber, iName, iModel, iUnitID, iUnitNumber, iUnitName);
        public static bool SetGridByUnit(DataGridView oGrd, int iRow, int iID, int iNumber, int iName) => Grid(new ClsGy_Unit_View(), oGrd, iRow, iID, iNumber, iName);
        public static bool SetGridByEmp(DataGridView oGrd, int iRow, int iID, int iNumber, int iName) => Grid(new ClsGy_Employee_View(), oGrd, iRow, iID, iNumber, iName);
        public static bool SetTextByCus(TextBox oText) => Text(new ClsGy_Customer_View(), oText);
    }

    /// <summary>The same pickers over the interface database's base data.</summary>
    public static partial class ClsBaseSelect_InterFace
    {
        public static bool SetGridByMater(DataGridView oGrd, int iRow, int iID, int iNumber, int iName, int iModel, int iUnitID, int iUnitNumber, int iUnitName) =>
            ClsBaseSelect.Mater(new ClsIF_Material_View(), oGrd, iRow, iID, iNumber, iName, iModel, iUnitID, iUnitNumber, iUnitName);
        public static bool SetGridByUnit(DataGridView oGrd, int iRow, int iID, int iNumber, int iName) => ClsBaseSelect.Grid(new ClsIF_Unit_View(), oGrd, iRow, iID, iNumber, iName);
        public static bool SetGridByEmp(DataGridView oGrd, int iRow, int iID, int iNumber, int iName) => ClsBaseSelect.Grid(new ClsIF_Employee_View(), oGrd, iRow, iID, iNumber, iName);
        public static bool SetTextByCus(TextBox oText) => ClsBaseSelect.Text(new ClsIF_Customer_View(), oText);
    }

    /// <summary>The same pickers over the K3 database's base data.</summary>
    public static partial class ClsBaseSelect_K3
    {
        public static bool SetGridByMater_K3(DataGridView oGrd, int iRow, int iID, int iNumber, int iName, int iModel, int iUnitID, int iUnitNumber, int iUnitName) =>
            ClsBaseSelect.Mater(new ClsK3_Material_View(), oGrd, iRow, iID, iNumber, iName, iModel, iUnitID, iUnitNumber, iUnitName);
        public static bool SetGridByUnit_K3(DataGridView oGrd, int iRow, int iID, int iNumber, int iName) => ClsBaseSelect.Grid(new ClsK3_Unit_View(), oGrd, iRow, iID, iNumber, iName);
        public static bool SetGridByEmp_K3(DataGridView oGrd, int iRow, int iID, int iNumber, int iName) => ClsBaseSelect.Grid(new ClsK3_Employee_View(), oGrd, iRow, iID, iNumber, iName);
        public static bool SetGridByWareHouse_K3(DataGridView oGrd, int iRow, int iID, int iNumber, int iName) => ClsBaseSelect.Grid(new ClsK3_Warehouse_View(), oGrd, iRow, iID, iNumber, iName);
        public static bool SetTextByCus_K3(TextBox oText) => ClsBaseSelect.Text(new ClsK3_Customer_View(), oText);
        public static bool SetTextByEmp_K3(TextBox oText) => ClsBaseSelect.Text(new ClsK3_Employee_View(), oText);
        /// <summary>bClear: a cancelled pick empties the box.</summary>
        public static bool SetTextByDept_K3(TextBox oText, bool bClear) => ClsBaseSelect.Text(new ClsK3_Department_View(), oText, bClear);
    }
}
