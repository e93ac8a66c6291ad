/*
 * Writes DTO lists to the Incenti5 database in chunks. Each public method chooses its column list
 * and a per-row SQL shape, and Write splits the rows into chunks, reads each column's value from
 * the row by reflection into a named parameter, and sends one command per chunk. Rows are written
 * in list order.
 */
using CRM.Application.Dto;
using CRM.Application.Interfaces;
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Configuration;

namespace CRM.Infra.Persistence;

/// <summary>
/// Batch writes to the Incenti5 database (Incenti5Connection): each command carries up to RowsPerBatch rows as
/// parameters, so a list costs one round trip per hundred rows.
/// </summary>
public class I5DbContext : II5DbContext
{
    /// <summary>
    /// Each command carries 14 × 100 = 1400 parameters for qualifications and 7 × 100 = 700 for
    /// transactions, below SQL Server's 2100-parameter limit.
    /// </summary>
    const int RowsPerBatch = 100;
    static readonly string[] QualifiedColumns = { "PromotionTriggerTxId", "QualifiedAmount", "EntryType", "PointsTypeId", "CriteriaReference", "GroupQualified", "TierQualified", "TotalIssuedTickets", "IsOverallLimited", "IsGroupLimited", "IsTierLimited", "IssuedAmount", "IsLimited", "IsLimitApplied" };
    static readonly string[] TxColumns = { "IsLimited", "IsLimitApplied", "TotalIssuedTickets", "TotalQualifiedTickets", "TotalInjectionsAllocated", "TotalInjectionsIssued" };
    readonly string _connectionString;

    public I5DbContext(IConfiguration config) => _connectionString = config.GetConnectionString("Incenti5Connection");

    public Task BulkInsertQualifications(List<PromotionTriggerQualifiedTxDto> qualificationTxes) =>
        Write(qualificationTxes, QualifiedColumns, $"INSERT INTO PromotionTriggerQualifiedTx ({string.Join(", ", QualifiedColumns)}) VALUES ", ", ",
            p => $"({string.Join(", ", p)})");

    /// <summary>
    /// Id is appended last, so p[^1] is its parameter, and p[i] lines up with TxColumns[i] for the
    /// SET list.
    /// </summary>
    public Task BulkUpdateTransactions(List<PromotionTriggerTxDto> txes) =>
        Write(txes, TxColumns.Append("Id").ToArray(), "", ";\n",
            p => $"UPDATE PromotionTriggerTx SET {string.Join(", ", TxColumns.Select((c, i) => $"{c} = {p[i]}"))} WHERE Id = {p[^1]}");

    async Task Write<T>(List<T> rows, string[] columns, string prefix, string separator, Func<string[], string> rowSql)
    {
        using var con = new SqlConnection(_connectionString);
        // For example, 250 rows become chunks of 100, 100 and 50, so there are three commands. An
        // empty list sends none, and because no transaction surrounds the commands, a failing
        // chunk leaves earlier chunks written.
        foreach (var chunk in rows.Chunk(RowsPerBatch))
        {
            var args = new DynamicParameters();
            var parts = chunk.Select((row, r) => rowSql(columns.Select(c =>
            {
                // For example @IsLimited0 … @IsLimited99. Because r restarts at 0 in each chunk,
                // names are unique within one command only, and each column must be a public
                // property of T with the same name.
                var name = $"@{c}{r}";
                args.Add(name, typeof(T).GetProperty(c).GetValue(row));
                return name;
            }).ToArray())).ToList();
            await con.ExecuteAsync(prefix + string.Join(separator, parts), args);
        }
    }
}
