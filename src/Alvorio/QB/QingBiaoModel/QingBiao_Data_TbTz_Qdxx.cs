/*
 * Describes one list entry with seven string attributes and a list of
 * QingBiao_Data_TbTz_QingDanMessage items. Each property simply reads or writes its backing field,
 * with no parsing or validation.
 */
using System.Collections.Generic;

namespace Alvorio.QB.QingBiaoModel
{
    public class QingBiao_Data_TbTz_Qdxx
    {
        public QingBiao_Data_TbTz_Qdxx()
        {}
        private string _qdlock;
        /// <summary>
        /// 清单锁定（判断清单是否可修改）
        /// </summary>
        public string qdLock
        {
            // qdLock is a string, not a bool, so any lock check compares text. The class does not
            // enforce the lock, and every setter stays usable whatever its value.
            set{ _qdlock=value;}
            get{return _qdlock;}
        }
        private string _qdmackey;
        /// <summary>
        /// 清单的unionkey
        /// </summary>
        public string qdMackey
        {
            set{ _qdmackey=value;}
            get{return _qdmackey;}
        }
        private string _qdxmmc;
        /// <summary>
        /// 清单项目名称
        /// </summary>
        public string qdxmmc
        {
            set{ _qdxmmc=value;}
            get{return _qdxmmc;}
        }
        private string _qdzbdl;
        /// <summary>
        /// 清单的章别大类
        /// </summary>
        public string qdzbdl
        {
            set{ _qdzbdl=value;}
            get{return _qdzbdl;}
        }
        private string _qdbdbm;
        /// <summary>
        /// 清单子目编码
        /// </summary>
        public string qdbdbm
        {
            set{ _qdbdbm=value;}
            get{return _qdbdbm;}
        }
        private string _qdtbdw;
        /// <summary>
        /// 清单计量单位
        /// </summary>
        public string qdtbdw
        {
            set{ _qdtbdw=value;}
            get{return _qdtbdw;}
        }
        private string _qdtbzj;
        /// <summary>
        /// 清单标筹价
        /// </summary>
        public string qdtbzj
        {
            set{ _qdtbzj=value;}
            get{return _qdtbzj;}
        }

        /// <summary>
        /// The list field starts null and the constructor does not create it, so a list must be
        /// assigned before items are added. The getter returns the same instance that was assigned,
        /// so changes made through it are seen by every holder of that list.
        /// </summary>
        private List<QingBiao_Data_TbTz_QingDanMessage> _listTbTz_QingDanMessage;

        public List<QingBiao_Data_TbTz_QingDanMessage> listTbTz_QingDanMessage
        {
            set {_listTbTz_QingDanMessage = value;}
            get {return _listTbTz_QingDanMessage;}
        }
    }
}
