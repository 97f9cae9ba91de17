/*
 * Imports a tender evaluation file for one bid section by loading an external assembly and calling
 * its methods through reflection, using a database and connection created here. The assembly path
 * comes from system configuration. The import type picks the methods to call: "hebing" sets up the
 * section's basic info and then reads the whole file, "fenxi" imports shared content and then
 * reads one bidder's file, and "jujue" imports rejection data from the file path. Every reflected
 * call gets the same open connection, which is closed in the finally block.
 */
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.ZTBImport
{
    public partial class ZTBFileImport
    {

        #region 导入清标文件
        /// <summary>
        /// 导入清标文件数据
        /// </summary>
        /// <param name="p_sBiaoDuanGuid">标段GUID</param>
        /// <param name="p_sQDFilePath">清标文件地址</param>
        /// <param name="p_sImportType">导入类型（所有数据 hebing|报价分析 fenxi|否决标 jujue）</param>
        /// <param name="p_sDanWeiGuid">投标单位GUID</param>
        /// <param name="p_sDanWeiName">投标单位名</param>
        /// <param name="ProjectType">项目类型：1,房建市政(系统默认),2,场道工程,3,装饰装修,4.安装 缺省值：1</param>
        /// <param name="BiaoDuanType">标段类型（默认：1 货物=21|工程施工=1|监理类=22|服务类=23|安装=24||互联网标包=3||咨询设计=4）</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ImportEchoFile(string p_sImportType, string p_sBiaoDuanGuid, string p_sDanWeiGuid, string p_sDanWeiName, string p_sQDFilePath, string ProjectType = "1", string BiaoDuanType = "1")
        {
            Database database;
            DbConnection dbConnection;

            // The database comes from the "ConnStr" configuration entry; its single connection is
            // opened below and passed as an argument to each reflected method.
            database = DatabaseFactory.CreateDatabase("ConnStr");

            dbConnection = database.CreateConnection();
            try
            {
                dbConnection.Open();
                // 加载清标Dll
                string sOwa_DllName = AppCore.GetSystemConfig("ZTB_QB_NAEM", JGGUID);
                // The configured path is checked before loading, so a wrong setting fails with a
                // message that shows the configured value.
                if (!File.Exists(sOwa_DllName))
                {
                    throw new Exception("清标文件不存在，检测路径地址，清标文件路径配置：" + sOwa_DllName);
                }

                // 加载 清标 程序集
                var dll = Assembly.LoadFile(sOwa_DllName);
                // The loaded assembly is stored on the factory for every import type, before the
                // branch on import type.
                Alvorio.PingBiao.QingBiao.QingBiaoFactory.QDassembly = dll;
                if (p_sImportType == "hebing")
                {
                    // 导入清标程序文件(所有清标数据) 
                    var method_class2 = dll.GetType("Alvorio.PingBiao.QingBiao.QingBiaoMethod");
                    var method_class = Activator.CreateInstance(method_class2);
                    // ConnStr is set only when the loaded type declares that property; otherwise
                    // the instance keeps its own value.
                    if (method_class2.GetProperty("ConnStr") != null)
                    {
                        method_class.GetType().GetProperty("ConnStr").SetValue(method_class, AppCore.ConnStr, null);
                    }
                    //显示项目基本信息 项目属性配置
                    method_class.GetType().InvokeMember("SetBiaoDuanBasicInfo", BindingFlags.Default | BindingFlags.InvokeMethod, null,
                        method_class, new object[] { p_sBiaoDuanGuid, database, dbConnection });
                    //清标数据导入（清标分析结果导入）
                    method_class.GetType().InvokeMember("ReadQDFile", BindingFlags.Default | BindingFlags.InvokeMethod, null,
                        method_class, new object[] { p_sBiaoDuanGuid, File.ReadAllBytes(p_sQDFilePath), database, dbConnection, ProjectType, BiaoDuanType });
                }
                else
                {
                    // Only the "fenxi" and "jujue" path registers the assembly with this helper;
                    // "hebing" skips it.
                    Alvorio.BidComparisonAnalysis.common.comParaUitl.LoadingAssembly(dll);//加载清标文件
                    var method_class2 = dll.GetType("Alvorio.PingBiao.QingBiao.QingBiaoMethod");
                    var method_class = Activator.CreateInstance(method_class2);
                    if (method_class2.GetProperty("ConnStr") != null)
                    {
                        method_class.GetType().GetProperty("ConnStr").SetValue(method_class, AppCore.ConnStr, null);
                    }
                    // For "fenxi", the shared content import runs before the file read, on the
                    // same instance and connection; both calls receive the whole file as a byte
                    // array, whereas "jujue" receives the file path.
                    if (p_sImportType == "fenxi")
                    {
                        //清标数据导入（分项共有内容导入）
                        method_class.GetType().InvokeMember("ImportPriceQBforBidder_fenxi", BindingFlags.Default | BindingFlags.InvokeMethod, null,
                            method_class, new object[] { p_sBiaoDuanGuid, p_sDanWeiGuid, database, dbConnection });
                        //清标数据导入 （报价分析 清标文件导入）
                        method_class.GetType().InvokeMember("ReadQDFile_fenxi", BindingFlags.Default | BindingFlags.InvokeMethod, null,
                            method_class, new object[] { p_sBiaoDuanGuid, p_sDanWeiGuid, p_sDanWeiName, File.ReadAllBytes(p_sQDFilePath), database, dbConnection, ProjectType, BiaoDuanType });
                    }
                    else if (p_sImportType == "jujue")
                    {
                        //清标数据导入（否决标数据导入）
                        method_class.GetType().InvokeMember("ImportData_jujue", BindingFlags.Default | BindingFlags.InvokeMethod, null,
                            method_class, new object[] { p_sBiaoDuanGuid, p_sDanWeiGuid, p_sDanWeiName, p_sQDFilePath, database, dbConnection });
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from the reflected calls reach here wrapped in
                // TargetInvocationException, with the real error as its inner exception.
                throw ex;
            }
            finally
            {
                // The connection is closed here whether the import succeeds or throws, including
                // when the path check fails.
                dbConnection.Close();
            }
        }
        #endregion

    }
}
