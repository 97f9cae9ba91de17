// Stand-in for Microsoft.Practices.EnterpriseLibrary.Data: DatabaseFactory finds the provider through DbProviderFactories.
using System.Configuration;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        /// <summary>按连接字符串与提供程序名（如 System.Data.SQLite，须在配置的 DbProviderFactories 中登记）建数据库</summary>
        public static Database CreateDatabase(string connectionString, string providerName)
        {
            return new GenericDatabase(connectionString, DbProviderFactories.GetFactory(providerName));
        }

        /// <summary>按配置 connectionStrings 中的名称建数据库（其 providerName 为提供程序名）</summary>
        public static Database CreateDatabase(string name)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            return CreateDatabase(settings.ConnectionString, settings.ProviderName);
        }
    }
}
