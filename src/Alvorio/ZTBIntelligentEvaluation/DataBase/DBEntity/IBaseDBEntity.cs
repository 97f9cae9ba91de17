using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace;
using Alvorio.ZTBIntelligentEvaluation.Entity;

namespace Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity
{
    /// <summary>
    /// 实体类的接口定义
    /// </summary>
    public interface IBaseDBEntity
    {
        /// <summary>
        /// 实体类所对应的表名
        /// </summary>
        string TableName { get; }
        /// <summary>
        /// 实体类查询条件的特征值(也可叫筛选特征)，不包含 WHERE/AND 
        /// </summary>
        Dictionary<string, DBCmdParameter> DataCmdParameter { get; }
        /// <summary>
        /// 得到特定的操作命令
        /// </summary>
        /// <param name="p_cmdType">要执行的命令类型CmdType顾名思义如：Select, Insert, Update, Delete</param>
        /// <returns>返回 对应的sql Command</returns>
        string GetSqlCommand(DBCmdType p_cmdType);
        /// <summary>
        /// 获得特定的条件语句
        /// </summary>
        /// <param name="sSqlWhere">实参:  sSqlWhere: $@"where 1=1 {sSqlWhere}"</param>
        /// <param name="p_lstCmdParameter">Sql预处理参数</param>
        /// <returns>返回 条件语句</returns>
        string InitEntitySqlCmd(string sSqlWhere, params DBCmdParameter[] p_lstCmdParameter);
        /// <summary>
        /// 由查询结果填充实体类
        /// </summary>
        /// <param name="dataReader">数据库查询结果</param>
        /// <returns>返回实体</returns>
        IBaseDBEntity FillEntity(IDataReader dataReader);
        /// <summary>
        /// 查询实体的数据
        /// </summary>
        /// <param name="dbOptBase">数据库基本操作</param>
        void Select(DBOperateBase dbOptBase);
        /// <summary>
        /// 删除实体的数据
        /// </summary>
        /// <param name="dbOptBase">数据库基本操作</param>
        void Delete(DBOperateBase dbOptBase);
        /// <summary>
        /// 新增实体的数据
        /// </summary>
        /// <param name="dbOptBase">数据库基本操作</param>
        void Insert(DBOperateBase dbOptBase);
        /// <summary>
        /// 更新实体的数据
        /// </summary>
        /// <param name="dbOptBase">数据库基本操作</param>
        void Update(DBOperateBase dbOptBase);
    }
}
