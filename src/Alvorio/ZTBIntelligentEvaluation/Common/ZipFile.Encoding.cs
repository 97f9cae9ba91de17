using System.Text;
using ICSharpCode.SharpZipLib.Zip;

namespace Alvorio.ZTBIntelligentEvaluation.Common
{
    public partial class ZipFile
    {
        /// <summary>
        /// 压缩包内文件名的编码：招投标文件包中的中文文件名按GBK存放
        /// </summary>
        private const string pcode = "gbk";

        /// <summary>
        /// 压缩与解压都按 pcode 编码处理文件名
        /// </summary>
        static ZipFile()
        {
            ZipConstants.DefaultCodePage = Encoding.GetEncoding(pcode).CodePage;
        }
    }
}
