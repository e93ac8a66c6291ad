/*
 * ClsXt_BaseBillMain holds the header fields every bill shares, and ClsXt_BaseBill maps a header
 * model and its registered detail lists to tables by reflection. Columns crosses the model's
 * public fields with the table's columns (cached per table name), Fill copies a row into the
 * fields with type conversion, and Value reads fields as query parameters. Load reads the header
 * and then each detail table ordered by HEntryID. Save writes the header and then deletes and
 * reinserts the detail rows in one transaction. Status moves are conditional updates followed by a
 * reload. ClsXt_BaseBill<T> supplies the typed header instance; subclasses set MainTable and
 * register details in their constructors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Pub_Class;

namespace DBUtility
{
    /// <summary>The header fields every bill shares; the audit dates are text, as the forms show them.</summary>
    public partial class ClsXt_BaseBillMain
    {
        /// <summary>
        /// Default key: AddBill fills it from CreateBillID, and Save writes it as an ordinary
        /// column.
        /// </summary>
        public long HInterID;
        public string HBillNo = "";
        /// <summary>
        /// Set to today's date when the model is constructed.
        /// </summary>
        public DateTime HDate = DateTime.Today;
        public int HYear;
        public int HPeriod;
        public string HRemark = "";
        /// <summary>1 saved, 2 checked, 3 closed.</summary>
        public int HBillStatus;
        /// <summary>
        /// Save never writes these from the model: insert sets HMaker and HMakeDate, update sets
        /// HUpDater and HUpDateDate, and the status methods set the rest, so the model's values
        /// only reflect the last load.
        /// </summary>
        public string HMaker = "", HMakeDate = "", HChecker = "", HCheckDate = "", HCloseMan = "", HCloseDate = "";
        public string HDeleteMan = "", HDeleteDate = "", HUpDater = "", HUpDateDate = "";
    }

    /// <summary>
    /// The bill API of every DAL bill class, written once. A DAL class names its bill type, its
    /// header table (MainTable, keyed by KeyField) and its detail lists with their tables; the
    /// header model and the detail models are stored member by member into the columns of the
    /// same name.
    /// </summary>
    public abstract partial class ClsXt_BaseBill
    {
        /// <summary>
        /// Passed to CreateBillID when AddBill draws a new key.
        /// </summary>
        public string BillType = "";
        protected string MainTable = "";
        /// <summary>
        /// AddBill draws a key only when this is exactly HInterID; with any other key field, the
        /// caller must set the key before AddBill.
        /// </summary>
        protected string KeyField = "HInterID";
        protected string NumberField = "HBillNo";
        /// <summary>
        /// Kept in registration order, which is the order of every load, save and delete.
        /// </summary>
        protected readonly List<DetailList> Details = new List<DetailList>();
        /// <summary>
        /// One connection per bill object, and every transaction of that object runs on it.
        /// </summary>
        protected SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();

        /// <summary>
        /// Excluded, ignoring case, from the header columns that Save writes, so setting
        /// omodel.HChecker and saving does not change the checker.
        /// </summary>
        static readonly string[] Audit = { "HMaker", "HMakeDate", "HChecker", "HCheckDate", "HCloseMan", "HCloseDate", "HDeleteMan", "HDeleteDate", "HUpDater", "HUpDateDate", "HBillStatus" };

        /// <summary>
        /// The generic subclass hides this with a typed field, but code that holds the untyped base
        /// still reaches the same instance through Main.
        /// </summary>
        public ClsXt_BaseBillMain omodel => Main;
        protected abstract ClsXt_BaseBillMain Main { get; }

        /// <summary>
        /// Wraps a typed list as IList so that Load and Save can handle every detail type alike.
        /// </summary>
        protected sealed class DetailList
        {
            public string Table;
            public Type Model;
            public Func<System.Collections.IList> Get;
            public Action<System.Collections.IList> Set;
        }

        /// <summary>Registers a detail list kept in a table (rows keyed by the header's key and HEntryID).</summary>
        protected void Detail<T>(string table, Func<List<T>> get, Action<List<T>> set) where T : new()
        {
            // The new() constraint is what lets Load create each line with
            // Activator.CreateInstance.
            Details.Add(new DetailList { Table = table, Model = typeof(T), Get = () => get(), Set = l => set((List<T>)l) });
        }

        /// <summary>
        /// Reads the key field of the current header by reflection; Load and Save use it for the
        /// detail rows, so it must be set before either one reaches them.
        /// </summary>
        long Key => Convert.ToInt64(Member(Main.GetType(), KeyField).GetValue(Main));

        public virtual bool ShowBill(long lInterID, ref string sErr) => Load(KeyField, lInterID, ref sErr);

        public virtual bool ShowBill(string sBillNo, ref string sErr) => Load(NumberField, sBillNo, ref sErr);

        bool Load(string field, object value, ref string sErr)
        {
            // The field name goes into the SQL text and the value in as @p0.
            DataSet ds = oCn.Query("select * from " + MainTable + " where " + field + "=@p0", value);
            if (ds == null) { sErr = oCn.LastError; return false; }
            // When the bill is not found, omodel and the detail lists keep their earlier contents.
            if (ds.Tables[0].Rows.Count == 0) { sErr = "单据不存在！"; return false; }
            // Fields with no matching column keep their previous values, so a value from an
            // earlier bill can remain in such a field.
            Fill(Main, ds.Tables[0].Rows[0]);
            foreach (var d in Details)
            {
                // Uses the key of the header just filled; every detail table needs an HEntryID
                // column for this ORDER BY.
                DataSet rows = oCn.Query("select * from " + d.Table + " where " + KeyField + "=@p0 order by HEntryID", Key);
                // When a detail query fails, the header and the earlier lists have already been
                // replaced.
                if (rows == null) { sErr = oCn.LastError; return false; }
                // Builds a List of the registered model type, so the setter's cast to List<T>
                // succeeds.
                var list = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(d.Model));
                foreach (DataRow r in rows.Tables[0].Rows)
                {
                    object m = Activator.CreateInstance(d.Model);
                    Fill(m, r);
                    list.Add(m);
                }
                d.Set(list);
            }
            return true;
        }

        public virtual bool AddBill(ref string sErr)
        {
            if (KeyField == "HInterID")
            {
                long id = Pub_Class.ClsPub.CreateBillID(BillType, ref sErr);
                // A zero ID means CreateBillID failed; the call returns with the sErr it was
                // given.
                if (id == 0) return false;
                Main.HInterID = id;
            }
            // Keeps the in-memory model in step; the insert itself writes the current user,
            // getdate() and 1, and HMakeDate stays unset in memory.
            Main.HMaker = Pub_Class.ClsPub.CurUserName;
            Main.HBillStatus = 1;
            return Save(true, ref sErr);
        }

        public virtual bool ModifyBill(long lInterID, ref string sErr)
        {
            // Converts lInterID to the key field's own type; a value that does not fit an int key
            // throws OverflowException before Save's try block.
            Member(Main.GetType(), KeyField).SetValue(Main, Convert.ChangeType(lInterID, Member(Main.GetType(), KeyField).FieldType));
            return Save(false, ref sErr);
        }

        bool Save(bool add, ref string sErr)
        {
            try
            {
                // The header and all detail writes share one transaction, so any failure rolls
                // back all of them.
                oCn.BeginTran();
                // A failed schema read in Columns throws here and is caught below like any other
                // failure.
                var cols = Columns(MainTable, Main.GetType()).Where(c => !Audit.Contains(c, StringComparer.OrdinalIgnoreCase)).ToList();
                var vals = cols.Select(c => Value(Main, c)).ToList();
                string sql;
                if (add)
                {
                    var names = cols.Concat(new[] { "HMaker", "HMakeDate", "HBillStatus" }).ToList();
                    // With cols HInterID, HBillNo and HDate the values are @p0, @p1, @p2, @p3,
                    // getdate(), 1, and @p3 holds the current user.
                    var ps = Enumerable.Range(0, cols.Count).Select(i => "@p" + i).Concat(new[] { "@p" + cols.Count, "getdate()", "1" });
                    vals.Add(Pub_Class.ClsPub.CurUserName);
                    sql = "insert into " + MainTable + " (" + string.Join(",", names) + ") values (" + string.Join(",", ps) + ")";
                }
                else
                {
                    // Each column keeps the @p of its place in cols; with HInterID, HBillNo and
                    // HDate this gives set HBillNo=@p1, HDate=@p2, HUpDater=@p3 where
                    // HInterID=@p0. The key field must appear in cols with the exact spelling of
                    // KeyField.
                    var sets = cols.Where(c => c != KeyField).Select(c => c + "=@p" + cols.IndexOf(c)).Concat(new[] { "HUpDater=@p" + cols.Count, "HUpDateDate=getdate()" });
                    vals.Add(Pub_Class.ClsPub.CurUserName);
                    sql = "update " + MainTable + " set " + string.Join(",", sets) + " where " + KeyField + "=@p" + cols.IndexOf(KeyField);
                }
                // A negative count is the connection's failure signal; throwing sends control to
                // the rollback.
                if (oCn.Execute(sql, vals.ToArray()) < 0) throw new Exception(oCn.LastError);
                foreach (var d in Details)
                {
                    // ModifyBill clears the old lines before inserting the current list; AddBill
                    // has none to clear.
                    if (!add && oCn.Execute("delete from " + d.Table + " where " + KeyField + "=@p0", Key) < 0) throw new Exception(oCn.LastError);
                    var list = d.Get();
                    // The delete has already run, so a null list leaves its table empty for this
                    // bill.
                    if (list == null) continue;
                    // The key column is left out here because the header's Key is put first.
                    var dcols = Columns(d.Table, d.Model).Where(c => !c.Equals(KeyField, StringComparison.OrdinalIgnoreCase)).ToList();
                    int entry = 0;
                    // If any line carries a nonzero HEntryID, every line keeps its own value;
                    // otherwise lines are numbered 1, 2, 3 in list order, so HEntryID values 0, 5,
                    // 0 are written as they are.
                    bool numbered = list.Cast<object>().Any(m => dcols.Any(c => c.Equals("HEntryID", StringComparison.OrdinalIgnoreCase) && Pub_Class.ClsPub.isLong(Value(m, c)) != 0));
                    foreach (object m in list)
                    {
                        entry++;
                        var dv = new List<object> { Key };
                        dv.AddRange(dcols.Select(c => c.Equals("HEntryID", StringComparison.OrdinalIgnoreCase) && !numbered ? entry : Value(m, c)));
                        string dsql = "insert into " + d.Table + " (" + KeyField + "," + string.Join(",", dcols) + ") values (" + string.Join(",", Enumerable.Range(0, dv.Count).Select(i => "@p" + i)) + ")";
                        if (oCn.Execute(dsql, dv.ToArray()) < 0) throw new Exception(oCn.LastError);
                    }
                }
                // The model is not reloaded, so fields such as HMakeDate stay as they were in
                // memory.
                oCn.Commit();
                return true;
            }
            catch (Exception e)
            {
                // sErr receives the exception text, which carries LastError for database failures.
                oCn.RollBack();
                sErr = e.Message;
                return false;
            }
        }

        public virtual bool DeleteBill(long lInterID, ref string sErr)
        {
            try
            {
                oCn.BeginTran();
                // Detail rows go before the header in one transaction; a bill that does not exist
                // deletes nothing and still returns true.
                foreach (var d in Details)
                    if (oCn.Execute("delete from " + d.Table + " where " + KeyField + "=@p0", lInterID) < 0) throw new Exception(oCn.LastError);
                if (oCn.Execute("delete from " + MainTable + " where " + KeyField + "=@p0", lInterID) < 0) throw new Exception(oCn.LastError);
                oCn.Commit();
                return true;
            }
            catch (Exception e)
            {
                oCn.RollBack();
                sErr = e.Message;
                return false;
            }
        }

        /// <summary>Moves the bill from one state to the next: the condition names the state it must be in.</summary>
        protected bool SetStatus(long lInterID, string set, string condition, string refused, ref string sErr)
        {
            // @p0 is the key and @p1 the current user, so set and condition may both use @p1; zero
            // rows means the bill is missing or not in the required state.
            int n = oCn.Execute("update " + MainTable + " set " + set + " where " + KeyField + "=@p0 and " + condition, lInterID, Pub_Class.ClsPub.CurUserName);
            if (n < 0) { sErr = oCn.LastError; return false; }
            if (n == 0) { sErr = refused; return false; }
            return ShowBill(lInterID, ref sErr);
        }

        /// <summary>
        /// Checking a bill twice finds HChecker set, updates nothing and returns the refusal
        /// message; voided bills cannot be checked.
        /// </summary>
        public virtual bool CheckBill(long lInterID, ref string sErr) =>
            SetStatus(lInterID, "HChecker=@p1, HCheckDate=getdate(), HBillStatus=2", "isnull(HChecker,'')='' and isnull(HDeleteMan,'')=''", "单据已审核或已作废", ref sErr);

        public virtual bool AbandonCheck(long lInterID, ref string sErr) =>
            SetStatus(lInterID, "HChecker='', HCheckDate=null, HBillStatus=1", "isnull(HChecker,'')<>'' and isnull(HCloseMan,'')=''", "单据未审核或已关闭", ref sErr);

        /// <summary>
        /// Uses the same state test as AbandonCheck: the bill must be checked and not closed.
        /// </summary>
        public virtual bool CloseBill(long lInterID, ref string sErr) =>
            SetStatus(lInterID, "HCloseMan=@p1, HCloseDate=getdate(), HBillStatus=3", "isnull(HChecker,'')<>'' and isnull(HCloseMan,'')=''", "单据未审核或已关闭", ref sErr);

        /// <summary>
        /// Returns the bill to status 2, with only the closed state required.
        /// </summary>
        public virtual bool CancelClose(long lInterID, ref string sErr) =>
            SetStatus(lInterID, "HCloseMan='', HCloseDate=null, HBillStatus=2", "isnull(HCloseMan,'')<>''", "单据未关闭", ref sErr);

        /// <summary>
        /// Voiding leaves HBillStatus as it is.
        /// </summary>
        public virtual bool Cancelltion(long lInterID, ref string sErr) =>
            SetStatus(lInterID, "HDeleteMan=@p1, HDeleteDate=getdate()", "isnull(HDeleteMan,'')=''", "单据已作废", ref sErr);

        public virtual bool AbandonCancelltion(long lInterID, ref string sErr) =>
            SetStatus(lInterID, "HDeleteMan='', HDeleteDate=null", "isnull(HDeleteMan,'')<>''", "单据未作废", ref sErr);

        public virtual bool GetFirstBill(ref string sErr) => Seek("", "asc", ref sErr);
        public virtual bool GetLastBill(ref string sErr) => Seek("", "desc", ref sErr);
        public virtual bool GetNextBill(ref string sErr, string sBillNo) => Seek(">", "asc", ref sErr, sBillNo);
        public virtual bool GetPrevousBill(ref string sErr, string sBillNo) => Seek("<", "desc", ref sErr, sBillNo);

        bool Seek(string op, string order, ref string sErr, string sBillNo = "")
        {
            // First and last use no filter; next and previous compare bill numbers, so navigation
            // follows number order rather than key or date.
            string where = op == "" ? "" : " where " + NumberField + op + "@p0";
            DataSet ds = oCn.Query("select top 1 " + KeyField + " from " + MainTable + where + " order by " + NumberField + " " + order, sBillNo);
            if (ds == null) { sErr = oCn.LastError; return false; }
            if (ds.Tables[0].Rows.Count == 0) { sErr = "没有单据"; return false; }
            // Loads through the virtual ShowBill, so subclass overrides also run when navigating.
            return ShowBill(Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[0][0]), ref sErr);
        }

        /// <summary>Whether another bill (not lInterID) already has this number.</summary>
        public virtual bool IsExistBillNo(ref string sErr, string sBillNo, Pub_Class.ClsPub.Enum_BillStatus oStatus, long lInterID)
        {
            // Counts bills with the same number whose key differs, so the bill never clashes with
            // itself.
            DataSet ds = oCn.Query("select count(*) from " + MainTable + " where " + NumberField + "=@p0 and " + KeyField + "<>@p1", sBillNo, lInterID);
            // A failed query returns true, which treats the number as taken.
            if (ds == null) { sErr = oCn.LastError; return true; }
            return Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[0][0]) > 0;
        }

        /// <summary>
        /// Static, so all bill classes and instances share it; keyed by table name ignoring case,
        /// and filled once per table for the life of the process.
        /// </summary>
        static readonly Dictionary<string, List<string>> TableColumns = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The model's members that are columns of the table.</summary>
        protected List<string> Columns(string table, Type model)
        {
            if (!TableColumns.TryGetValue(table, out var cols))
            {
                // where 1=0 returns the table's columns with no rows.
                DataSet ds = oCn.Query("select * from " + table + " where 1=0");
                if (ds == null) throw new Exception(oCn.LastError);
                TableColumns[table] = cols = ds.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
            }
            // Matching ignores case; the names are returned as the model spells them.
            return model.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name)
                .Where(n => cols.Contains(n, StringComparer.OrdinalIgnoreCase)).ToList();
        }

        /// <summary>
        /// Returns null for an unknown name; Value and Key call GetValue on that result directly.
        /// </summary>
        protected static FieldInfo Member(Type t, string name) => t.GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);

        static object Value(object model, string name)
        {
            object v = Member(model.GetType(), name).GetValue(model);
            // Dates before 1753, such as DateTime.MinValue, are sent as NULL, since SQL Server
            // datetime starts there.
            if (v is DateTime d && d.Year < 1753) return DBNull.Value;
            return v ?? DBNull.Value;
        }

        /// <summary>Copies a row into the model's members of the same names.</summary>
        protected static void Fill(object model, DataRow row)
        {
            foreach (DataColumn c in row.Table.Columns)
            {
                // Columns with no matching field are skipped.
                FieldInfo f = Member(model.GetType(), c.ColumnName);
                if (f == null) continue;
                object v = row[c];
                Type t = f.FieldType;
                // Each value is converted by the helper for the field's type; short goes through
                // isLong and a cast, decimal through a double, and other types get the raw cell
                // value.
                object x = t == typeof(string) ? Pub_Class.ClsPub.isStrNull(v) : t == typeof(long) ? Pub_Class.ClsPub.isLong(v) : t == typeof(int) ? Pub_Class.ClsPub.isInt(v)
                    : t == typeof(double) ? Pub_Class.ClsPub.isDoule(v) : t == typeof(float) ? Pub_Class.ClsPub.isSingle(v) : t == typeof(bool) ? Pub_Class.ClsPub.isBool(v)
                    : t == typeof(DateTime) ? (object)Pub_Class.ClsPub.isDate(v) : t == typeof(short) ? (short)Pub_Class.ClsPub.isLong(v) : t == typeof(decimal) ? (decimal)Pub_Class.ClsPub.isDoule(v) : v;
                f.SetValue(model, x);
            }
        }
    }

    /// <summary>The bill API over a header model of type T: omodel is typed for the forms.</summary>
    public abstract partial class ClsXt_BaseBill<T> : ClsXt_BaseBill where T : ClsXt_BaseBillMain, new()
    {
        /// <summary>
        /// Each bill object creates its own header instance when it is constructed.
        /// </summary>
        public new T omodel = new T();
        /// <summary>
        /// Reads the field every time, so assigning a new omodel redirects all the base methods to
        /// it.
        /// </summary>
        protected override ClsXt_BaseBillMain Main => omodel;
    }
}
