/*
 * Keeps one attachment per bill number and bill type in Xt_Accessories. The public fields carry a
 * record's metadata: AddBill writes them and ShowBill reads them back. The file content is a
 * separate step. CompressFile gzips a file into a column of the record, so AddBill must run first
 * or the update matches no row. CompressBackFile decompresses the stored bytes into a folder.
 * Every method works on the connection it is handed.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// The attachment of a bill: one record per bill number and attachment type in
    /// Xt_Accessories (file name, type, path, size, remark), the file itself gzip-compressed in
    /// its HFile column.
    /// </summary>
    public partial class ClsXt_FileCtrl
    {
        public string HBillNo = "", HBillType = "", HFileName = "", HFileType = "", HPath = "", HRemark = "";
        public long HFileSize;

        public bool AddBill(ref string sErr, SQLHelper.ClsCN oCn)
        {
            // The delete comes first so that a new upload replaces the bill's attachment rather
            // than adding a second row. If the insert then fails, the earlier record is already
            // gone.
            oCn.Execute("delete from Xt_Accessories where HBillNo=@p0 and HBillType=@p1", HBillNo, HBillType);
            if (oCn.Execute("insert into Xt_Accessories (HBillNo, HBillType, HFileName, HFileType, HPath, HFileSize, HRemark, HMaker, HMakeDate) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, getdate())",
                HBillNo, HBillType, HFileName, HFileType, HPath, HFileSize, HRemark, ClsPub.CurUserName) > 0) return true;
            // sErr is written only on failure; on success it keeps whatever the caller passed in.
            sErr = oCn.LastError;
            return false;
        }

        public bool ShowBill(string sBillNo, string sBillType, ref string sErr, SQLHelper.ClsCN oCn)
        {
            DataSet ds = oCn.Query("select HBillNo, HBillType, HFileName, HFileType, HPath, HFileSize, HRemark from Xt_Accessories where HBillNo=@p0 and HBillType=@p1", sBillNo, sBillType);
            if (ds == null) { sErr = oCn.LastError; return false; }
            // Only the first row is read. An empty result is reported with a fixed message rather
            // than the connection's error.
            if (ds.Tables[0].Rows.Count == 0) { sErr = "附件未找到！"; return false; }
            DataRow r = ds.Tables[0].Rows[0];
            HBillNo = ClsPub.isStrNull(r["HBillNo"]);
            HBillType = ClsPub.isStrNull(r["HBillType"]);
            HFileName = ClsPub.isStrNull(r["HFileName"]);
            HFileType = ClsPub.isStrNull(r["HFileType"]);
            HPath = ClsPub.isStrNull(r["HPath"]);
            HFileSize = ClsPub.isLong(r["HFileSize"]);
            HRemark = ClsPub.isStrNull(r["HRemark"]);
            return true;
        }

        /// <summary>Stores a file, compressed, into a column of the bill's attachment record.</summary>
        public bool CompressFile(string sFile, string sTable, string sColumn, string sBillNo, string sBillType, SQLHelper.ClsCN oCn)
        {
            // leaveOpen is true, so the using block can dispose the compressor, which writes the
            // gzip trailer, while the MemoryStream stays readable for ToArray. Reading the array
            // inside the block would miss that trailer.
            var ms = new MemoryStream();
            using (var gz = new GZipStream(ms, CompressionMode.Compress, true))
            using (var f = File.OpenRead(sFile))
                f.CopyTo(gz);
            return oCn.Execute("update " + sTable + " set " + sColumn + "=@p0 where HBillNo=@p1 and HBillType=@p2", ms.ToArray(), sBillNo, sBillType) > 0;
        }

        /// <summary>Writes the stored file back, uncompressed, as sDir/HFileName.</summary>
        public bool CompressBackFile(string sDir, string sBillNo, string sBillType, SQLHelper.ClsCN oCn)
        {
            DataSet ds = oCn.Query("select HFileName, HFile from Xt_Accessories where HBillNo=@p0 and HBillType=@p1", sBillNo, sBillType);
            // Returns false when the query fails, when no row is found, or when HFile is not a
            // byte array, for example DBNull before CompressFile has run.
            if (ds == null || ds.Tables[0].Rows.Count == 0 || !(ds.Tables[0].Rows[0]["HFile"] is byte[] data)) return false;
            Directory.CreateDirectory(sDir);
            using (var gz = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (var f = File.Create(Path.Combine(sDir, ClsPub.isStrNull(ds.Tables[0].Rows[0]["HFileName"]))))
                gz.CopyTo(f);
            return true;
        }
    }
}
