/*
 * Holds the data this application keeps while it runs and the shapes it passes around. Instance
 * carries the current run's license IDs, area lists and current area, and builds an OLE DB
 * connection string to an Access-style database file from its stored path. MyProject is a
 * serializable record describing one opened bidding project and its related file paths, codes and
 * status flags. QBItemResult pairs DSkin grid columns with a data source. ReturnInfo and
 * AnBiaoReturnInfo carry a success flag and a message back from an operation.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using DSkin.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace Alvorio.QB.QingBiaoModel
{
    //对本次应用程序运行过程中一些数据的保存
    public class Instance
    {
        public string SeverTime { get; set; }
        /// <summary>
        /// The license IDs are unsigned and start at 0, so 0 is the value seen until something
        /// assigns a real ID.
        /// </summary>
        public uint LicenseIDCX { get; set; } = 0;
        public uint LicenseIDQB { get; set; } = 0;
        public uint LicenseIDAB { get; set; } = 0;
        /// <summary>
        /// GetConnectionString reads this path, so it has to be set before any connection string is
        /// built.
        /// </summary>
        public string DBSourceFilePath { get; set; }

        /// <summary>
        /// The constructor fills this with an empty list, so callers can add to it or loop over it
        /// without a null check unless it is replaced later.
        /// </summary>
        public List<Area> AreasInfo { get; set; }
        /// <summary>
        /// 区域名称
        /// </summary>
        public string AreaName { get; set; }
        /// <summary>
        /// 区域编号
        /// </summary>
        public string AreaCode { get; set; }
        public string DanWeiName { get; set; }//模板下载法人单位

        public string GetConnectionString()
        {
            // Jet 4.0 concatenates the path directly into the string. For a path of qb.mdb the
            // result is "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=qb.mdb; persist security
            // info=false;". A null path adds nothing, which leaves Data Source empty.
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DBSourceFilePath + "; persist security info=false;";
        }
        /// <summary>
        /// 当前地区信息
        /// </summary>
        public Area CurAreaInfo { get; set; } = null;
        /// <summary>
        /// 当前地区名称
        /// </summary>
        public string CurAreaName { get; set; }
        public Instance()
        {
            AreasInfo = new List<Area>();
        }
    }
    /// <summary>
    /// 打开的项目
    /// </summary>
    [Serializable]
    public class MyProject
    {
        /// <summary>
        /// This backing field belongs to CreateGuid, which is declared further down. Because the
        /// class is marked Serializable, formatters that use that attribute store the private
        /// fields, so the field names are part of the saved form.
        /// </summary>
        private string _createguid;
        /// <summary>
        /// 项目名称
        /// </summary>
        public string PrjName { get { return _prjname; } set { _prjname = value; } }
        private string _prjname;
        /// <summary>
        /// 项目编号
        /// </summary>
        public string PrjNo { get { return _prjno; } set { _prjno = value; } }
        private string _prjno;
        /// <summary>
        /// 标段名称
        /// </summary>
        public string BiaoDuanName { get { return _biaoduanname; } set { _biaoduanname = value; } }
        private string _biaoduanname;
        /// <summary>
        /// 标段编号
        /// </summary>
        public string BiaoDuanNo { get { return _biaoduanno; } set { _biaoduanno = value; } }
        private string _biaoduanno;
        /// <summary>
        /// 开标时间
        /// </summary>
        public string KaiBiaoDate { get { return _kaibiaodate; } set { _kaibiaodate = value; } }
        private string _kaibiaodate;
        public string ZBFilePath { get { return _zbfilepath; } set { _zbfilepath = value; } }
        private string _zbfilepath;
        /// <summary>
        /// 投标工程文件
        /// </summary>
        public string TbPrjPath { get { return _tbPrjPath; } set { _tbPrjPath = value; } }
        private string _tbPrjPath;
        /// <summary>
        /// 投标文件
        /// </summary>
        public string TbFilePath { get { return _tbFilePath; } set { _tbFilePath = value; } }
        private string _tbFilePath;
        /// <summary>
        /// 加密投标文件
        /// </summary>
        public string JmTbFilePath { get { return _jmTbFilePath; } set { _jmTbFilePath = value; } }
        private string _jmTbFilePath;
        /// <summary>
        /// JSB文件
        /// </summary>
        public string JsbFilePath { get { return _jsbFilePath; } set { _jsbFilePath = value; } }
        private string _jsbFilePath;
        /// <summary>
        /// 加密JSB文件
        /// </summary>
        public string JmJsbFilePath { get { return _jmJsbFilePath; } set { _jmJsbFilePath = value; } }
        private string _jmJsbFilePath;

        public string ZJFilePath { get { return _zjfilepath; } set { _zjfilepath = value; } }
        private string _zjfilepath;
        public string DyFilePath { get { return _dyfilePath; } set { _dyfilePath = value; } }
        private string _dyfilePath;
        public string AddDate { get { return _adddate; } set { _adddate = value; } }
        private string _adddate;
        public string CreateGuid { get { return _createguid; } set { _createguid = value; } }
        public string AreaCode { get { return _areacode; } set { _areacode = value; } }
        private string _areacode;
        public string AreaName { get { return _areaName; } set { _areaName = value; } }
        private string _areaName;
        public string QBAreaCode { get { return _qbAreacode; } set { _qbAreacode = value; } }
        private string _qbAreacode;
        /// <summary>
        /// 最后操作时间
        /// </summary>
        public string LastOperateTime { get { return _lastOperateTime; } set { _lastOperateTime = value; } }
        private string _lastOperateTime;
        /// <summary>
        /// IsDaYi, IsFinish and IsDel are nullable, so null, meaning not set, is a separate state
        /// from 0. IsZiShen is not nullable and always has a value, starting at 0.
        /// </summary>
        public int? IsDaYi { get { return _isdayi; } set { _isdayi = value; } }
        private int? _isdayi;
        /// <summary>
        /// 是否从投标单位自审入口打开的
        /// </summary>
        public int IsZiShen { get { return _isZiShen; } set { _isZiShen = value; } }
        private int _isZiShen = 0;
        public int? IsFinish { get { return _isfinish; } set { _isfinish = value; } }
        private int? _isfinish;
        public string AddUserGuid { get { return _addUserGuid; } set { _addUserGuid = value; } }
        private string _addUserGuid;
        public string BiaoDuanGuid { get { return _biaoduanGuid; } set { _biaoduanGuid = value; } }
        private string _biaoduanGuid;
        public int? IsDel { get { return _isDel; } set { _isDel = value; } }
        private int? _isDel;
        /// <summary>
        /// 项目类型：2：资格预审、1：招标项目
        /// </summary>
        public string ProjectType { get { return _projectType; } set { _projectType = value; } }
        private string _projectType;
        /// <summary>
        /// 标段类别：1：施工、2：监理、3：勘察、4：设计
        /// </summary>
        public string BiaoDuanType { get { return _biaoduanType; } set { _biaoduanType = value; } }
        private string _biaoduanType;
        /// <summary>
        /// 近期签证核验时间
        /// </summary>
        public string LastCheckTime { get { return _lastCheckTime; } set { _lastCheckTime = value; } }
        private string _lastCheckTime;
        /// <summary>
        /// 上次导入文件时间
        /// </summary>
        public string LastTbFileUpTime { get { return _lastTbFileUpTime; } set { _lastTbFileUpTime = value; } }
        private string _lastTbFileUpTime;
        /// <summary>
        /// 使用的清标模板编号
        /// </summary>
        public string UseZBTempCode { get { return _useZBTempCode; } set { _useZBTempCode = value; } }
        private string _useZBTempCode;
    }
    /// <summary>
    /// 专家评审最终结论
    /// </summary>
    public class QBItemResult
    {
        /// <summary>
        /// 列集合
        /// </summary>
        public List<DSkinGridListColumn> listColumn { get; set; }
        /// <summary>
        /// 表数据
        /// </summary>
        public object dataSource { get; set; }
        public QBItemResult() { }
    }
    /// <summary>
    /// 通用的返回结果
    /// </summary>
    public class ReturnInfo : System.Object
    {
        /// <summary>
        /// isSuccess starts false, so an operation reports failure unless it sets the flag to true
        /// on purpose. msg starts null.
        /// </summary>
        public bool isSuccess { get; set; } = false;
        public string msg { get; set; }
        public ReturnInfo() { }
    }
    /// <summary>
    /// _自动识别安标编辑软件的结果
    /// </summary>
    public class AnBiaoReturnInfo : System.Object
    {
        /// <summary>
        /// This has the same success and message pair as ReturnInfo. It is a separate class that
        /// also carries a path, and it does not inherit from ReturnInfo.
        /// </summary>
        public bool isSuccess { get; set; } = false;
        public string msg { get; set; }
        /// <summary>
        /// 识别成功后，软件生成新的安标编辑工具所在地址
        /// </summary>
        public string anBiaoFilePath { get; set; }
        public AnBiaoReturnInfo() { }
    }
}
