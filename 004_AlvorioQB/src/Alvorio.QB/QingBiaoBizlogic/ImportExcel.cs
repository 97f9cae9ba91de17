using System.Data;
using AlvorioCommon;
using Alvorio.QB.QingBiaoModel;

namespace Alvorio.QB.QingBiaoBizlogic {
	public partial class ImportExcel{
		public DataTable Sheet_csdjwljc(){

			DataTable dataTable = new DataTable();
			dataTable.TableName = "其他行政监管警告";
			dataTable.Columns.Add(@"标段号", typeof(string));
			dataTable.Columns.Add(@"甲方签订合同名称", typeof(string));
			dataTable.Columns.Add(@"乙方签订合同名称", typeof(string));
			dataTable.Columns.Add(@"甲方最终结算金额(元)", typeof(string));
			dataTable.Columns.Add(@"乙方最终结算金额(元)", typeof(string));
			dataTable.Columns.Add(@"甲方扣除违约金比例金额", typeof(string));
			dataTable.Columns.Add(@"违约金额计提方", typeof(string));
			dataTable.Columns.Add(@"异议后违约金额(元)", typeof(string));
			if (IsQingDanCheck(GetCheckType()))
			{
				for (int i = 0; i < ((QingBiao_Date)GetQBDate()).listQDCsXmQingDan.Count; i++)
				{
					DataRow dataRow = dataTable.NewRow();
					dataRow["标段号"] = ((QingBiao_Date)GetQBDate()).listQDCsXmQingDan[i].b标段号.ToString();
					dataRow["甲方签订合同名称"] = ((QingBiao_Date)GetQBDate()).listQDCsXmQingDan[i].j甲方签订合.ToString();
					dataRow["乙方签订合同名称"] = ((QingBiao_Date)GetQBDate()).listQDCsXmQingDan[i].y乙方签订合.ToString();
					dataRow["甲方最终结算金额(元)"] = ((QingBiao_Date)GetQBDate()).listQDCsXmQingDan[i].j甲方最终结.ToString();
					dataRow["乙方最终结算金额(元)"] = ((QingBiao_Date)GetQBDate()).listQDCsXmQingDan[i].y乙方最终结.ToString();
					dataRow["甲方扣除违约金比例金额"] = ((QingBiao_Date)GetQBDate()).listQDCsXmQingDan[i].fl.ToString();
					dataRow["违约金额计提方"] = ((QingBiao_Date)GetQBDate()).listQDCsXmQingDan[i].w违约金额计.ToString();
					dataRow["异议后违约金额(元)"] = ((QingBiao_Date)GetQBDate()).listQDCsXmQingDan[i].je.ToString();
					dataTable.Rows.Add(dataRow);
				}
			}
			else
			{
				for (int i = 0; i < ((QingBiao_Date)GetQBDate()).listMeasuresXMCheck.Count; i++)
				{
					DataRow dataRow = dataTable.NewRow();
					dataRow["标段号"] = ((QingBiao_Date)GetQBDate()).listMeasuresXMCheck[i].b标段号.ToString();
					dataRow["甲方签订合同名称"] = ((QingBiao_Date)GetQBDate()).listMeasuresXMCheck[i].j甲方签订合.ToString();
					dataRow["乙方签订合同名称"] = ((QingBiao_Date)GetQBDate()).listMeasuresXMCheck[i].y乙方签订合.ToString();
					dataRow["甲方最终结算金额(元)"] = ((QingBiao_Date)GetQBDate()).listMeasuresXMCheck[i].j甲方最终结.ToString();
					dataRow["乙方最终结算金额(元)"] = ((QingBiao_Date)GetQBDate()).listMeasuresXMCheck[i].y乙方最终结.ToString();
					dataRow["甲方扣除违约金比例金额"] = ((QingBiao_Date)GetQBDate()).listMeasuresXMCheck[i].fl.ToString();
					dataRow["违约金额计提方"] = ((QingBiao_Date)GetQBDate()).listMeasuresXMCheck[i].w违约金额计.ToString();
					dataRow["异议后违约金额(元)"] = ((QingBiao_Date)GetQBDate()).listMeasuresXMCheck[i].je.ToString();
					dataTable.Rows.Add(dataRow);
				}
			}
			return dataTable;
		}

		public DataTable Sheet_qtxmfhxjc()
		{

			DataTable dataTable = new DataTable();
			dataTable.TableName = "其他项目扣分表";
			dataTable.Columns.Add(@"项目编号", typeof(string));
			dataTable.Columns.Add(@"招标项目名称", typeof(string));
			dataTable.Columns.Add(@"其他事项扣分依据", typeof(string));
			dataTable.Columns.Add(@"扣分分值", typeof(string));
			dataTable.Columns.Add(@"事项", typeof(string));
			dataTable.Columns.Add(@"事项内容描述", typeof(string));
			dataTable.Columns.Add(@"当前状态", typeof(string));
			dataTable.Columns.Add(@"备注", typeof(string));
			if (IsQingDanCheck(GetCheckType()))
			{
				for (int i = 0; i < ((QingBiao_Date)GetQBDate()).DicQDDataErrors["others_checkQingqiu"].Count; i++)
				{
					DataRow dataRow = dataTable.NewRow();
					dataRow["项目编号"] = ((QingBiao_Date)GetQBDate()).DicQDDataErrors["others_checkQingqiu"][i].项目编号.ToString();
					dataRow["招标项目名称"] = ((QingBiao_Date)GetQBDate()).DicQDDataErrors["others_checkQingqiu"][i].招标项目名称.ToString();
					dataRow["其他事项扣分依据"] = ((QingBiao_Date)GetQBDate()).DicQDDataErrors["others_checkQingqiu"][i].其他事项扣分依据.ToString();
					dataRow["扣分分值"] = ((QingBiao_Date)GetQBDate()).DicQDDataErrors["others_checkQingqiu"][i].扣分分值.ToString();
					dataRow["事项"] = ((QingBiao_Date)GetQBDate()).DicQDDataErrors["others_checkQingqiu"][i].事项.ToString();
					dataRow["事项内容描述"] = ((QingBiao_Date)GetQBDate()).DicQDDataErrors["others_checkQingqiu"][i].事项内容描述.ToString();
					dataRow["当前状态"] = ((QingBiao_Date)GetQBDate()).DicQDDataErrors["others_checkQingqiu"][i].当前状态.ToString();
					dataRow["备注"] = ((QingBiao_Date)GetQBDate()).DicQDDataErrors["others_checkQingqiu"][i].备注.ToString();
					dataTable.Rows.Add(dataRow);
				}
			}
			else
			{
				for (int i = 0; i < ((QingBiao_Date)GetQBDate()).listOtherAccordCheck.Count; i++)
				{
					DataRow dataRow = dataTable.NewRow();
					dataRow["项目编号"] = ((QingBiao_Date)GetQBDate()).listOtherAccordCheck[i].项目编号.ToString();
					dataRow["招标项目名称"] = ((QingBiao_Date)GetQBDate()).listOtherAccordCheck[i].招标项目名称.ToString();
					dataRow["其他事项扣分依据"] = ((QingBiao_Date)GetQBDate()).listOtherAccordCheck[i].其他事项扣分依据.ToString();
					dataRow["扣分分值"] = ((QingBiao_Date)GetQBDate()).listOtherAccordCheck[i].扣分分值.ToString();
					dataRow["事项"] = ((QingBiao_Date)GetQBDate()).listOtherAccordCheck[i].Otsx事项.ToString();
					dataRow["事项内容描述"] = ((QingBiao_Date)GetQBDate()).listOtherAccordCheck[i].Otsxnr事项内容描述.ToString();
					dataRow["当前状态"] = ((QingBiao_Date)GetQBDate()).listOtherAccordCheck[i].当前状态.ToString();
					dataRow["备注"] = ((QingBiao_Date)GetQBDate()).listOtherAccordCheck[i].备注.ToString();
					dataTable.Rows.Add(dataRow);
				}
			}
			return dataTable;
		}
	}
}
