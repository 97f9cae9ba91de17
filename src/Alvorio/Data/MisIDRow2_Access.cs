/*
 * Sets up CommonDataRow2<T> for an Access 2007 file, taking the table name from EntityHelper for
 * type T, with column "Row_ID" and flag true.
 */
using System.Data.SQLite;

namespace Alvorio.Data
{
    public class MisIDRow2_Access<T> : CommonDataRow2<T>
    {
        public MisIDRow2_Access(string FilePath, string Password = "")
            : base(EntityHelper.GetTableName_From_PocoName<T>(),
                "Row_ID", true, FilePath, Password, ProviderType.Access2007)
        {

        }
    }
}
