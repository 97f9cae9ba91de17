namespace Alvorio.Data
{
    /// <summary>
    /// 按数据库类型产生连接字符串与Provider工厂名称
    /// </summary>
    public static class Connection
    {
        /// <summary>
        /// 连接字符串：Sqlite、Access 为数据库文件；SqlClient、OracleClient 的 filePath 即连接字符串
        /// </summary>
        public static string GetConnectionString(string filePath, string passWord, ProviderType providerType)
        {
            switch (providerType)
            {
                case ProviderType.Access2007:
                    return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Jet OLEDB:Database Password=" + passWord;
                case ProviderType.Sqlite:
                    return "Data Source=" + filePath + (string.IsNullOrEmpty(passWord) ? "" : ";Password=" + passWord);
                default:
                    return string.IsNullOrEmpty(passWord) ? filePath : filePath.TrimEnd(';') + ";Password=" + passWord;
            }
        }

        /// <summary>
        /// Provider工厂名称（DbProviderFactories 中的 invariant 名）
        /// </summary>
        public static string GetDBProviderFactory(ProviderType providerType)
        {
            switch (providerType)
            {
                case ProviderType.Access2007:
                    return "System.Data.OleDb";
                case ProviderType.OracleClient:
                    return "System.Data.OracleClient";
                case ProviderType.SqlClient:
                    return "System.Data.SqlClient";
                default:
                    return "System.Data.SQLite";
            }
        }
    }
}
