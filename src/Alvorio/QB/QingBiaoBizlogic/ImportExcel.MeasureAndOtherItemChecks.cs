/*
 * Builds two DataTables whose columns are all strings, filled from the shared results in
 * GlobalQingBiao.gDate: one of measure items and one of other-item conformity errors. Each method
 * adds a fixed column set, then picks its source by GlobalQingBiao.gPro.IsNewQb and copies one row
 * per source entry, in list order. In each method the two branches read differently named lists,
 * and in the second method different properties, but fill identical columns, so callers get the
 * same table shape either way. The global lists must be filled before these methods run; an empty
 * list yields a table with columns and no rows.
 */
using System;
using System.Data;
using Alvorio.QB.QingBiaoModel;

namespace Alvorio.QB.QingBiaoBizlogic {
	public partial class ImportExcel{
		/// <summary>
		/// Builds a new table on every call and caches nothing, so later changes to the global
		/// lists show up only in tables built afterwards.
		/// </summary>
		public DataTable Sheet_csdjwljc(){

			DataTable dataTable = new DataTable();
			dataTable.TableName = "措施项目清单";
			// Every column is typed string, so each value below goes through Convert.ToString
			// first, numeric-looking fields included.
			dataTable.Columns.Add(@"单位工程编号", typeof(string));
			dataTable.Columns.Add(@"单位工程", typeof(string));
			dataTable.Columns.Add(@"类别", typeof(string));
			dataTable.Columns.Add(@"序号", typeof(string));
			dataTable.Columns.Add(@"项目名称", typeof(string));
			dataTable.Columns.Add(@"费率", typeof(string));
			dataTable.Columns.Add(@"单位", typeof(string));
			dataTable.Columns.Add(@"金额", typeof(string));
			// IsNewQb selects listQDCsXmQingDan when set and listMeasuresXMCheck otherwise; both
			// are read through the same property names here.
			if (GlobalQingBiao.gPro.IsNewQb)
			{
				for (int i = 0; i < GlobalQingBiao.gDate.listQDCsXmQingDan.Count; i++)
				{
					// NewRow only creates a row with this table's schema, and the row joins the
					// table at Rows.Add. Each indexer string must match an added column name
					// exactly, or the assignment throws.
					DataRow dataRow = dataTable.NewRow();
					dataRow["单位工程编号"] = Convert.ToString(GlobalQingBiao.gDate.listQDCsXmQingDan[i].DanWeiGCNo);
					dataRow["单位工程"] = Convert.ToString(GlobalQingBiao.gDate.listQDCsXmQingDan[i].DanWeiGCName);
					dataRow["类别"] = Convert.ToString(GlobalQingBiao.gDate.listQDCsXmQingDan[i].lb);
					dataRow["序号"] = Convert.ToString(GlobalQingBiao.gDate.listQDCsXmQingDan[i].xh);
					dataRow["项目名称"] = Convert.ToString(GlobalQingBiao.gDate.listQDCsXmQingDan[i].mc);
					dataRow["费率"] = Convert.ToString(GlobalQingBiao.gDate.listQDCsXmQingDan[i].fl);
					dataRow["单位"] = Convert.ToString(GlobalQingBiao.gDate.listQDCsXmQingDan[i].Unit);
					dataRow["金额"] = Convert.ToString(GlobalQingBiao.gDate.listQDCsXmQingDan[i].je);
					dataTable.Rows.Add(dataRow);
				}
			}
			else
			{
				for (int i = 0; i < GlobalQingBiao.gDate.listMeasuresXMCheck.Count; i++)
				{
					DataRow dataRow = dataTable.NewRow();
					dataRow["单位工程编号"] = Convert.ToString(GlobalQingBiao.gDate.listMeasuresXMCheck[i].DanWeiGCNo);
					dataRow["单位工程"] = Convert.ToString(GlobalQingBiao.gDate.listMeasuresXMCheck[i].DanWeiGCName);
					dataRow["类别"] = Convert.ToString(GlobalQingBiao.gDate.listMeasuresXMCheck[i].lb);
					dataRow["序号"] = Convert.ToString(GlobalQingBiao.gDate.listMeasuresXMCheck[i].xh);
					dataRow["项目名称"] = Convert.ToString(GlobalQingBiao.gDate.listMeasuresXMCheck[i].mc);
					dataRow["费率"] = Convert.ToString(GlobalQingBiao.gDate.listMeasuresXMCheck[i].fl);
					dataRow["单位"] = Convert.ToString(GlobalQingBiao.gDate.listMeasuresXMCheck[i].Unit);
					dataRow["金额"] = Convert.ToString(GlobalQingBiao.gDate.listMeasuresXMCheck[i].je);
					dataTable.Rows.Add(dataRow);
				}
			}
			return dataTable;
		}

		/// <summary>
		/// Built the same way as Sheet_csdjwljc, but with columns for an error report: location,
		/// item, error kind, description, and the found and expected values.
		/// </summary>
		public DataTable Sheet_qtxmfhxjc()
		{

			DataTable dataTable = new DataTable();
			dataTable.TableName = "其他项目符合性检查";
			dataTable.Columns.Add(@"单位工程编号", typeof(string));
			dataTable.Columns.Add(@"单位工程", typeof(string));
			dataTable.Columns.Add(@"序号", typeof(string));
			dataTable.Columns.Add(@"项目名称", typeof(string));
			dataTable.Columns.Add(@"错误类型", typeof(string));
			dataTable.Columns.Add(@"错误描述", typeof(string));
			dataTable.Columns.Add(@"实为", typeof(string));
			dataTable.Columns.Add(@"应为", typeof(string));
			if (GlobalQingBiao.gPro.IsNewQb)
			{
				// The new-format rows come from the list stored under the key
				// "others_checkQingqiu". That lookup is repeated for the count on each loop test
				// and again for every field.
				for (int i = 0; i < GlobalQingBiao.gDate.DicQDDataErrors["others_checkQingqiu"].Count; i++)
				{
					DataRow dataRow = dataTable.NewRow();
					dataRow["单位工程编号"] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors["others_checkQingqiu"][i].DanWeiGCNo);
					dataRow["单位工程"] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors["others_checkQingqiu"][i].DanWeiGCName);
					dataRow["序号"] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors["others_checkQingqiu"][i].Xh);
					dataRow["项目名称"] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors["others_checkQingqiu"][i].Mc);
					dataRow["错误类型"] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors["others_checkQingqiu"][i].CheckType);
					dataRow["错误描述"] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors["others_checkQingqiu"][i].Summary);
					dataRow["实为"] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors["others_checkQingqiu"][i].StrError);
					dataRow["应为"] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors["others_checkQingqiu"][i].StrRight);
					dataTable.Rows.Add(dataRow);
				}
			}
			else
			{
				for (int i = 0; i < GlobalQingBiao.gDate.listOtherAccordCheck.Count; i++)
				{
					DataRow dataRow = dataTable.NewRow();
					// Old-format entries use other property names (XH, ItemName, ErrorType,
					// ErrorDescription, ErrorContent, RightContent), mapped onto the same columns
					// in the same order as the new-format branch.
					dataRow["单位工程编号"] = Convert.ToString(GlobalQingBiao.gDate.listOtherAccordCheck[i].DanWeiGCNo);
					dataRow["单位工程"] = Convert.ToString(GlobalQingBiao.gDate.listOtherAccordCheck[i].DanWeiGCName);
					dataRow["序号"] = Convert.ToString(GlobalQingBiao.gDate.listOtherAccordCheck[i].XH);
					dataRow["项目名称"] = Convert.ToString(GlobalQingBiao.gDate.listOtherAccordCheck[i].ItemName);
					dataRow["错误类型"] = Convert.ToString(GlobalQingBiao.gDate.listOtherAccordCheck[i].ErrorType);
					dataRow["错误描述"] = Convert.ToString(GlobalQingBiao.gDate.listOtherAccordCheck[i].ErrorDescription);
					dataRow["实为"] = Convert.ToString(GlobalQingBiao.gDate.listOtherAccordCheck[i].ErrorContent);
					dataRow["应为"] = Convert.ToString(GlobalQingBiao.gDate.listOtherAccordCheck[i].RightContent);
					dataTable.Rows.Add(dataRow);
				}
			}
			// Both branches end here, and the caller gets the filled table with its TableName
			// already set.
			return dataTable;
		}
	}
}
