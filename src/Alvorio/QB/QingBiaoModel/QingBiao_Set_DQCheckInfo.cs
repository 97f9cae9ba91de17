/*
 * Pairs an area name with a list of per-item check entries. QingBiao_Set_DQCheckInfo owns the
 * list, and each QingBiao_Set_DQCheckInfoMx carries its own area code, table and item-from
 * strings. Both classes only hold values and do no validation or lookup.
 */
using System.Collections.Generic;

namespace Alvorio.QB.QingBiaoModel
{
    /// <summary>
    /// 地区独有功能特殊配置 地区校验信息
    /// </summary>
    public class QingBiao_Set_DQCheckInfo
    {
        private string _xiaQu;
        /// <summary>
        /// Starts null because no constructor creates it, so code must assign a list before adding
        /// entries or iterating.
        /// </summary>
        private List<QingBiao_Set_DQCheckInfoMx> _listDQCheckInfo;

        /// <summary>
        /// 地区
        /// </summary>
        public string XiaQu
        {
            get { return _xiaQu; }
            set { _xiaQu = value; }
        }

        /// <summary>
        /// 地区校验集合
        /// </summary>
        public List<QingBiao_Set_DQCheckInfoMx> QingBiao_Set_DQCheckInfoMxLst
        {
            // The getter returns the stored list instance itself, so entries added through it show
            // up in this object.
            get { return _listDQCheckInfo; }
            set { _listDQCheckInfo = value; }
        }
    }

    /// <summary>
    /// 地区独有功能特殊配置 地区校验明细
    /// </summary>
    public class QingBiao_Set_DQCheckInfoMx
    {
        private string _xh;
        private string _mc;
        /// <summary>
        /// This is false until set, so an entry built without assigning it reads as false.
        /// </summary>
        private bool _isVisibility;
        /// <summary>
        /// This per-entry area code is separate from the parent's XiaQu, and nothing here keeps the
        /// two in step.
        /// </summary>
        private string _areaCode;
        private string _table;
        private string _itemFrom;

        /// <summary>
        /// 序号
        /// </summary>
        public string Xh
        {
            get { return _xh; }
            set { _xh = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Mc
        {
            get { return _mc; }
            set { _mc = value; }
        }

        /// <summary>
        /// 是否遍历
        /// </summary>
        public bool IsVisibility
        {
            get { return _isVisibility; }
            set { _isVisibility = value; }
        }

        /// <summary>
        /// 地区代码
        /// </summary>
        public string AreaCode
        {
            get { return _areaCode; }
            set { _areaCode = value; }
        }

        /// <summary>
        /// 界面
        /// </summary>
        public string Table
        {
            get { return _table; }
            set { _table = value; }
        }

        /// <summary>
        /// 标段
        /// </summary>
        public string ItemFrom
        {
            get { return _itemFrom; }
            set { _itemFrom = value; }
        }
    }
}
