using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DBUtility;
using ClsPub = Pub_Class.ClsPub;

namespace DAL
{
    /// <summary>
    /// A base-data lookup: Source is a table or view with HItemID, HNumber, HName (materials also
    /// HModel, HUnitID, HUnitNumber, HUnitName). RefreshView shows the pick dialog (rows narrowed
    /// by WherePart and the given condition, both " and …" text); GetInfoBy… loads one record.
    /// oModel and omodel are the same record.
    /// </summary>
    public abstract partial class ClsBaseView
    {
        public string WherePart = "";
        protected string Source = "";
        protected string Caption = "";
        protected virtual SQLHelper.ClsCN Cn() => new SQLHelper.ClsCN();
        public Model.ClsView_Model oModel = new Model.ClsView_Model();
        public Model.ClsView_Model omodel { get => oModel; set => oModel = value; }

        public bool RefreshView() => RefreshView("");

        public virtual bool RefreshView(string sWhere)
        {
            SQLHelper.ClsCN cn = Cn();
            DataSet ds = cn.Query("select * from " + Source + " where 1=1 " + WherePart + " " + sWhere + " order by HNumber");
            if (ds == null)
            {
                MessageBox.Show(cn.LastError, ClsPub.mTiShi);
                return false;
            }
            List<DataRow> rows = FrmSelect.Pick(Caption, ds.Tables[0], false);
            if (rows.Count == 0) return false;
            oModel = Read(rows[0]);
            return true;
        }

        public bool GetInfoByID(long lItemID) => Get("HItemID", lItemID);

        public bool GetInfoByNumber(string sNumber) => Get("HNumber", sNumber);

        protected virtual bool Get(string sField, object oValue)
        {
            DataSet ds = Cn().Query("select * from " + Source + " where " + sField + "=@p0", oValue);
            if (ds == null || ds.Tables[0].Rows.Count == 0) return false;
            oModel = Read(ds.Tables[0].Rows[0]);
            return true;
        }

        protected static Model.ClsView_Model Read(DataRow r)
        {
            var m = new Model.ClsView_Model();
            string S(string c) => r.Table.Columns.Contains(c) ? ClsPub.isStrNull(r[c]) : "";
            m.HItemID = ClsPub.isLong(S("HItemID"));
            m.HNumber = S("HNumber");
            m.HName = S("HName");
            m.HModel = S("HModel");
            m.HUnitID = ClsPub.isLong(S("HUnitID"));
            m.HUnitNumber = S("HUnitNumber");
            m.HUnitName = S("HUnitName");
            return m;
        }
    }

    /// <summary>A lookup over the K3 database.</summary>
    public abstract partial class ClsBaseViewK3 : ClsBaseView
    {
        protected override SQLHelper.ClsCN Cn() => new SQLHelper.ClsCNK3();
    }

    /// <summary>
    /// A source-bill selection list: the lines of View (columns hmainid, hsubid and, where
    /// lines of several bill types mix, HBillType) narrowed by the given " and …" condition;
    /// the chosen lines go to oBillSelectColl.
    /// </summary>
    public abstract partial class Cls_S_Base
    {
        protected string View = "";
        protected string BillType = "";
        protected string Caption = "";
        public List<BillSelect> oBillSelectColl = new List<BillSelect>();
        public List<BillSelect_A3> oBillSelectColl2 = new List<BillSelect_A3>();

        protected List<DataRow> Pick(string sWhere)
        {
            var cn = new SQLHelper.ClsCN();
            DataSet ds = cn.Query("select * from " + View + " where 1=1 " + sWhere);
            if (ds == null)
            {
                MessageBox.Show(cn.LastError, ClsPub.mTiShi);
                return new List<DataRow>();
            }
            return FrmSelect.Pick(Caption, ds.Tables[0], true);
        }

        protected string TypeOf(DataRow r) =>
            r.Table.Columns.Contains("HBillType") && ClsPub.isStr(r["HBillType"]) != "" ? ClsPub.isStr(r["HBillType"]) : BillType;

        public virtual bool Refresh(string sWhere)
        {
            oBillSelectColl = Pick(sWhere).Select(r => new BillSelect { BillMainID = ClsPub.isLong(r["hmainid"]), BillSubID = ClsPub.isLong(r["hsubid"]), BillType = TypeOf(r) }).ToList();
            return oBillSelectColl.Count > 0;
        }

        public bool Refresh2(string sWhere) => Refresh(sWhere);

        public virtual bool Refresh_A3(string sWhere)
        {
            oBillSelectColl2 = Pick(sWhere).Select(r => new BillSelect_A3 { BillMainID = ClsPub.isStrNull(r["hmainid"]), BillSubID = ClsPub.isStrNull(r["hsubid"]), BillType = TypeOf(r) }).ToList();
            return oBillSelectColl2.Count > 0;
        }
    }
}
