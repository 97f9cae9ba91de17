using System.Collections.Generic;

namespace StringTable
{
    /// <summary>
    /// 混淆器留下的字符串表：按编号取回调用处所用的字符串
    /// </summary>
    public static class QingBiaoStrings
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

            #region 007 TalmeLia.QingBiao.Control.Properties.Resources（资源名即属性名）
            { 21210, "BSJCBackground" }, { 21242, "BSJCBtn" }, { 21260, "BSJCHonerBtn" }, { 21288, "BSJCRight" },
            { 21310, "checkdeatil" }, { 21336, "ckxq" }, { 21348, "confimDialogClose" }, { 21386, "ControlPage" },
            { 21412, "copy" }, { 21424, "Correct" }, { 21442, "error" }, { 21456, "finish" },
            { 21472, "homeBtnBSHover" }, { 21504, "imgImport" }, { 21526, "ImportKZJBtn" }, { 21554, "KZJBJBtn" },
            { 21574, "KZJBJHonerBtn" }, { 21604, "KZJZJ" }, { 21618, "KZJZJBackground" }, { 21652, "lksc" },
            { 21664, "NoDate" }, { 21680, "noNetWork" }, { 21702, "normal" }, { 21718, "NormalBtn" },
            { 21740, "PDF1" }, { 21752, "PDF11" }, { 21766, "PDF13" }, { 21780, "PDF15" },
            { 21794, "PDF16" }, { 21808, "PDF17" }, { 21822, "PDF18" }, { 21836, "PDF2" },
            { 21848, "PDF24" }, { 21862, "PDF28" }, { 21876, "PDF29" }, { 21890, "PDF31" },
            { 21904, "PDF35" }, { 21918, "PDF36" }, { 21932, "PDF38" }, { 21946, "PDF39" },
            { 21960, "PDF4" }, { 21972, "PDF41" }, { 21986, "PDF44" }, { 22000, "PDF45" },
            { 22014, "PDF48" }, { 22028, "PDF5" }, { 22040, "PDF50" }, { 22054, "PDF51" },
            { 22068, "PDF52" }, { 22082, "PDF54" }, { 22096, "PDF6" }, { 22108, "PDF66" },
            { 22122, "PDF9" }, { 22134, "QB" }, { 22142, "qbbtn" }, { 22156, "qbcheckbg" },
            { 22178, "rghdzjb" }, { 22196, "sdbjkzj" }, { 22214, "success" }, { 22232, "TBBJZJ" },
            { 22248, "TBZJBackground" }, { 22280, "TransverseLine" }, { 22312, "treeclosebtn" }, { 22340, "TreeErrBtn" },
            { 22364, "treeopenbtn" }, { 22390, "TreeRightBtn" }, { 22418, "VerticalLine" }, { 22446, "warn" },
            { 22458, "warning" }, { 22476, "XFL" }, { 22486, "XFLBackground" }, { 22516, "YJDCBtn" },
            { 22534, "ZJBBtn" }, { 22550, "ZJBHonerBtn" },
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

        public static string Get(int id)
        {
            return strings[id];
        }
    }
}
