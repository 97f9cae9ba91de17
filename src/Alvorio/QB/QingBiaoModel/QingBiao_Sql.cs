/*
 * Groups the old-store and new-store check SQL lists in one object. The constructor builds both
 * holders, so each property is non-null until a caller assigns null.
 */
namespace Alvorio.QB.QingBiaoModel
{
    public class QingBiao_Sql
    {
        private QingBiao_Sql_OldCheck _oldCheck;
        private QingBiao_Sql_NewCheck _newCheck;

        /// <summary>
        /// Only the two holders are created here, so the lists inside them stay null until they are
        /// filled.
        /// </summary>
        public QingBiao_Sql()
        {
            this._oldCheck = new QingBiao_Sql_OldCheck();
            this._newCheck = new QingBiao_Sql_NewCheck();
        }

        /// <summary>
        /// 工具箱的旧库校验列表
        /// </summary>
        public QingBiao_Sql_OldCheck oldCheckSql
        {
            get { return _oldCheck; }
            set { _oldCheck = value; }
        }

        /// <summary>
        /// 工具箱的新库校验列表
        /// </summary>
        public QingBiao_Sql_NewCheck newCheckSql
        {
            get { return _newCheck; }
            set { _newCheck = value; }
        }
    }
}
