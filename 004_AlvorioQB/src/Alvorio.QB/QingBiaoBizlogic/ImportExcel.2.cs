using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Alvorio.QB.QingBiaoModel;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Alvorio.QB.QingBiaoBizlogic
{
    public partial class ImportExcel
    {
        /// <summary>
        /// 各检查项的结果表（表名为检查项名称）加入DataSet
        /// </summary>
        public void Sheet_qdj(string filePath, List<QingBiao_Set_DQCheckInfoMx> list)
        {
            foreach (QingBiao_Set_DQCheckInfoMx k in list)
            {
                DataTable table = new DataTable();
                string f = (string)k.Table;
                switch (f)
                {
                    case "工程量清单":
                        table = Sheet_qddjwlylb();
                        break;
                    case "措施项目":
                        table = Sheet_csdjwljc();
                        break;
                    default:
                        table = Sheet_qdfhxjc(k.Mc);
                        break;
                }
                table.TableName = k.Mc;
                ds.Tables.Add(table);
            }
        }
    }
}
