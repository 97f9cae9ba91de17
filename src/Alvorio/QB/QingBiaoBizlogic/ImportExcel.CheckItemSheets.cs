/*
 * Builds one result table for each check item in the list, in list order, and adds each table to
 * the ds DataSet shared across this partial class. The item's Table value chooses which
 * sheet-building method makes the table. The table is then renamed to the item's Mc, so later code
 * can find it by check item name.
 */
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
                // If Table holds a value that is not a string, this cast throws an
                // InvalidCastException.
                string f = (string)k.Table;
                switch (f)
                {
                    case PublicCs.ZB_TD_BK:
                        table = Sheet_jscwjc();
                        break;
                    case PublicCs.ZB_TD_WLY:
                        table = Sheet_qddjwlylb();
                        break;
                    case PublicCs.ZB_TD_XMFH:
                        table = Sheet_qtxmfhxjc();
                        break;
                    case PublicCs.ZB_TD_CSXMFH:
                        table = Sheet_csxmfhxjc();
                        break;
                    case PublicCs.ZB_TD_CSDJW:
                        table = Sheet_csdjwljc();
                        break;
                    case PublicCs.ZB_TD_QF:
                        table = Sheet_qfjc();
                        break;
                    // This case and the default give the same table, built from the item's Mc.
                    case PublicCs.ZB_TD_QDFH:
                        table = Sheet_qdfhxjc(k.Mc);
                        break;
                    default:
                        table = Sheet_qdfhxjc(k.Mc);
                        break;
                }
                // This name replaces any name the builder set. If two items share the same Mc, Add
                // throws a DuplicateNameException.
                table.TableName = k.Mc;
                ds.Tables.Add(table);
            }
        }
    }
}
