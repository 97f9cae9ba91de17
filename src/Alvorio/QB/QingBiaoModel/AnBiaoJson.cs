/*
 * Plain data holder with only public fields: a region code, a method name to run, input and output
 * file paths, and area and unit names.
 */
using Alvorio.ZTBIntelligentEvaluation.Common;
using System.Collections.Concurrent;

namespace Alvorio.QB.QingBiaoModel
{
    public class AnBiaoJson
    {
        public string XiaQuCode;//需要专家抽取资料的地市代码
        public string MethodName;//需要类库执行的方法名
        public string[] filePath;//多个文件路径
        public string file;//专家抽出后文件路径
        public string anbiaoFormatPath;//最后格式化的文件路径
        public string DQArea;//地区名称
        public string DanWeiName;//单位名称
    }
}
