/*
 * Sets up CommonDataRow for an Access 2007 file and a caller-named table, passing column "Row_ID"
 * and flag true to the base constructor.
 */
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SQLite;

namespace Alvorio.Data
{
    public class MisIDRow_Access : CommonDataRow
    {
        public MisIDRow_Access(string FilePath, string TableName, string Password = "")
            : base(TableName, "Row_ID", true, FilePath, Password, ProviderType.Access2007)
        {

        }
    }
}
