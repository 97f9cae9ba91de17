using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("Alvorio.Tests.ShellTestsLast", "Alvorio.Tests")]

namespace Alvorio.Tests
{
    /// <summary>
    /// 主窗口测试最后运行：Mono 上发送错误报告（SOAP 客户端）会让 System.Web 接管 ConfigurationManager，
    /// 此后同一进程再读不到 App.config 的 appSettings、connectionStrings 与 DbProviderFactories
    /// </summary>
    public class ShellTestsLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName.Contains(nameof(ShellTests)) ? 1 : 0).ThenBy(c => c.DisplayName);
        }
    }
}
