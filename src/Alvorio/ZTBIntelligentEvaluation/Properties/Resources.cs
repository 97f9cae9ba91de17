using System.IO;

namespace Alvorio.ZTBIntelligentEvaluation.Properties
{
    /// <summary>
    /// 内嵌资源
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// 评标计算用的 SQLite 模板库 CalculatePrice.db（表结构见 CalculatePrice.sql）
        /// </summary>
        internal static byte[] db2
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("Alvorio.ZTBIntelligentEvaluation.Properties.Resources.db2"))
                using (MemoryStream ms = new MemoryStream())
                {
                    stream.CopyTo(ms);
                    return ms.ToArray();
                }
            }
        }
    }
}
