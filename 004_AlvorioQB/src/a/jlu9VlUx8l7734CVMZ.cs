using System.Collections.Generic;

namespace a
{
    /// <summary>
    /// 混淆器留下的字符串表：按编号取回调用处所用的字符串
    /// </summary>
    public static class jlu9VlUx8l7734CVMZ
    {
        private static readonly Dictionary<int, string> strings = new Dictionary<int, string>
        {
            #region 004 ZLGLCommon.Function
            { 600, "CALogin" },
            { 618, "CAType" },
            { 634, "Config\\Config.ini" },
            { 658, "获取本机机器码出错：" },
            { 696, "" },
            { 706, "程序已经在运行！" },
            { 724, "\\ZTBTools\\{0}\\投标工具.exe" },
            { 786, "市" },
            { 792, "省" },
            { 798, "自治区" },
            { 808, "x2" },
            { 816, "x2" },
            { 824, "0.0" },
            { 834, "MB/s" },
            { 846, "0.0" },
            { 856, "KB/s" },
            { 868, "0.0" },
            { 878, "B/s" },
            { 888, "YOUR_APP_KEY" },
            { 918, "YOUR_APP_SECRET" },
            { 952, "wsdl" },
            { 964, "?wsdl" },
            { 978, "Soap" },
            { 990, "CSharp" },
            { 1006, "System.dll" },
            { 1030, "System.XML.dll" },
            { 1062, "System.Web.Services.dll" },
            { 1112, "System.Data.dll" },
            #endregion

            #region 004 DQCheckSearchItemHelper
            { 13096, "bin\\" },
            { 13106, "..\\" },
            { 13116, "/DQCheckSearchItem/OldCheck/BSJC/Item" },
            { 13220, "Xh" }, { 13228, "Mc" }, { 13236, "IsVisibility" }, { 13264, "Table" }, { 13278, "XiaQu" },
            { 13292, "/DQCheckSearchItem/OldCheck/KZJ/Item" },
            { 13392, "Xh" }, { 13400, "Mc" }, { 13408, "IsVisibility" }, { 13436, "Type" }, { 13448, "XiaQu" }, { 13462, "Key" },
            { 13472, "/DQCheckSearchItem/OldCheck/TBTZ/Item" },
            { 13576, "Xh" }, { 13584, "Mc" }, { 13592, "IsVisibility" }, { 13620, "Type" }, { 13632, "XiaQu" }, { 13646, "Key" },
            { 13656, "/DQCheckSearchItem/NewCheck/BSJC/Item" },
            { 13760, "Xh" }, { 13768, "Mc" }, { 13776, "IsVisibility" }, { 13804, "Table" }, { 13818, "XiaQu" }, { 13832, "ErrorCode" },
            { 13854, "/DQCheckSearchItem/NewCheck/KZJ/Item" },
            { 13954, "Xh" }, { 13962, "Mc" }, { 13970, "IsVisibility" }, { 13998, "Type" }, { 14010, "XiaQu" }, { 14024, "Key" },
            { 14034, "/DQCheckSearchItem/NewCheck/TBTZ/Item" },
            { 14138, "Xh" }, { 14146, "Mc" }, { 14154, "IsVisibility" }, { 14182, "Type" }, { 14194, "XiaQu" }, { 14208, "Key" },
            #endregion
        };

        public static string ZZjUuhaX4(int id)
        {
            return strings[id];
        }
    }
}
