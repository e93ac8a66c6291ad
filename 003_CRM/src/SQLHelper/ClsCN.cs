/*
 * Runs SQL against the configured connection string named by ConnName, so ClsCNK3 changes only
 * that name. Each call opens the connection lazily through Open, and its finally block calls Done,
 * which closes the connection unless a transaction is open. BeginTran keeps the connection open
 * until Commit or RollBack clears the transaction and calls Done. Query and Execute report failure
 * as null or -1 and put the message in LastError; RunProcReturn and RunProc each come in a form
 * that returns the error through a ref string and in a form that throws.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace SQLHelper
{
    /// <summary>
    /// Access to the ERP database (connection string "ERP"). A transaction opened by BeginTran
    /// holds the connection until Commit or RollBack.
    /// </summary>
    public partial class ClsCN
    {
        /// <summary>
        /// Looked up in ConfigurationManager.ConnectionStrings; a subclass overrides only this to
        /// reach another database.
        /// </summary>
        protected virtual string ConnName => "ERP";
        SqlConnection cn;
        SqlTransaction tran;

        /// <summary>
        /// Reuses the open connection while there is one, which is how every command inside a
        /// transaction shares it.
        /// </summary>
        SqlConnection Open()
        {
            if (cn == null)
            {
                cn = new SqlConnection(ConfigurationManager.ConnectionStrings[ConnName].ConnectionString);
                cn.Open();
            }
            return cn;
        }

        void Done()
        {
            // While a transaction is open the connection must stay open, so only Commit and
            // RollBack, which clear tran first, let it close.
            if (tran != null || cn == null) return;
            cn.Dispose();
            cn = null;
        }

        SqlCommand Command(string sql, object[] values)
        {
            // Passing tran puts the command in the open transaction, which SqlCommand requires on
            // a connection that has one; the timeout is 120 seconds.
            var cmd = new SqlCommand(sql, Open(), tran) { CommandTimeout = 120 };
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>Runs a query with values @p0, @p1, ...; null when it fails (the error is in LastError).</summary>
        public DataSet Query(string sql, params object[] values)
        {
            try
            {
                var ds = new DataSet();
                using (var cmd = Command(sql, values))
                    new SqlDataAdapter(cmd).Fill(ds, "t");
                return ds;
            }
            catch (Exception e)
            {
                LastError = e.Message;
                return null;
            }
            finally { Done(); }
        }

        /// <summary>Runs a statement with values @p0, @p1, ...; rows affected, or -1 when it fails.</summary>
        public int Execute(string sql, params object[] values)
        {
            try
            {
                using (var cmd = Command(sql, values))
                    return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                LastError = e.Message;
                return -1;
            }
            finally { Done(); }
        }

        public string LastError = "";

        public DataSet RunProcReturn(string sql, string tableName, ref string sErr)
        {
            try
            {
                var ds = new DataSet();
                using (var cmd = Command(sql, new object[0]))
                    new SqlDataAdapter(cmd).Fill(ds, tableName);
                return ds;
            }
            catch (Exception e)
            {
                // The message goes both to the caller's sErr and to LastError.
                sErr = LastError = e.Message;
                return null;
            }
            finally { Done(); }
        }

        public DataSet RunProcReturn(string sql, string tableName)
        {
            string err = "";
            DataSet ds = RunProcReturn(sql, tableName, ref err);
            // Throws with the same message that the ref form would have returned.
            if (ds == null) throw new InvalidOperationException(err);
            return ds;
        }

        public bool RunProc(string sql, ref string sErr)
        {
            // Zero rows affected still counts as success; only -1, which Execute returns on
            // failure, fails.
            if (Execute(sql) >= 0) return true;
            sErr = LastError;
            return false;
        }

        public void RunProc(string sql)
        {
            if (Execute(sql) < 0) throw new InvalidOperationException(LastError);
        }

        public void BeginTran()
        {
            tran = Open().BeginTransaction();
        }

        public void Commit()
        {
            tran?.Commit();
            tran = null;
            Done();
        }

        public void RollBack()
        {
            // A rollback that is no longer possible is ignored, so the connection is still
            // released below.
            try { tran?.Rollback(); } catch (InvalidOperationException) { }
            tran = null;
            Done();
        }
    }

    /// <summary>Access to the K3 database (connection string "K3").</summary>
    public partial class ClsCNK3 : ClsCN
    {
        protected override string ConnName => "K3";
    }
}
