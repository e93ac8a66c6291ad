/*
 * Holds an item and its unit as picked in a lookup, each by ID, number and name; the employee
 * model declares no fields of its own.
 */
namespace Model
{
    /// <summary>A base-data record picked in a lookup (DAL.Cls…_View).</summary>
    public partial class ClsView_Model
    {
        public long HItemID;
        public string HNumber = "";
        public string HName = "";
        public string HModel = "";
        public long HUnitID;
        public string HUnitNumber = "";
        public string HUnitName = "";
    }

    public partial class ClsK3_Employee_Model : ClsView_Model
    {
    }
}
