using Alvorio.CommonUI.Forms;
using Alvorio.QB.Entry.Common;
using Alvorio.QB.PublicMethod;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using Alvorio.QB.QingBiaoModel;

namespace Alvorio.QB.QingBiaoBizlogic
{
	public partial class ImportExcel
	{
	[MethodImpl(MethodImplOptions.NoInlining)]
		private DataTable GenExcelTable_Rcj()
		{
			DataTable dataTable= new  DataTable();  
			
			dataTable.Columns.Add("RCJBJ");
			dataTable.Columns.Add("RCJBJ_Unit");
			dataTable.Columns.Add("ZBJBj_ExecutingTeam");
			dataTable.Columns.Add("ZBJBj_ExecutingTeamType");
			dataTable.Columns.Add("ZBJBj_ExecutingTeamPersonName");
			dataTable.Columns.Add("ZBJBj_ExecutingTeamPersonID");
			dataTable.Columns.Add("ZBJBj_ExecutingTeamPersonType");
			dataTable.Columns.Add("ZBJBj_ExecutingTeamPersonZYZCType");	
			if(QingBiao_Date.listKzjBj_RcjDjSx != null)
			{
				for(int u = 0;u< QingBiao_Date.listKzjBj_RcjDjSx.Count;u++)
				{
					DataRow row = dataTable.NewRow();
					row["RCJBJ"] = QingBiaoData.QueryField(QingBiao_Date.listKzjBj_RcjDjSx[u].RCJBJmx);
					row["RCJBJ_Unit"] =QingBiaoData.QueryField(QingBiao_Date.listKzjBj_RcjDjSx[u].RCJBJmxDW);
					row["ZBJBj_ExecutingTeam"] =QingBiaoData.QueryField(QingBiao_Date.listKzjBj_RcjDjSx[u].ZBJBjSGDW);
					row["ZBJBj_ExecutingTeamType"] =QingBiaoData.QueryField(QingBiao_Date.listKzjBj_RcjDjSx[u].ZBJBjSGDWType);
					row["ZBJBj_ExecutingTeamPersonName"] =QingBiaoData.QueryField(QingBiao_Date.listKzjBj_RcjDjSx[u].ZBJBj_ExecutingTeamPersonNamemx);
					row["ZBJBj_ExecutingTeamPersonID"] =QingBiaoData.QueryField(QingBiao_Date.listKzjBj_RcjDjSx[u].ZBJBj_ExecutingTeamPersonIDmx);
					row["ZBJBj_ExecutingTeamPersonType"] = QingBiaoData.QueryField(QingBiao_Date.listKzjBj_RcjDjSx[u].ZBJBj_ExecutingTeamPersonTypemx);
					row["ZBJBj_ExecutingTeamPersonZYZCType"] = QingBiaoData.QueryField(QingBiao_Date.listKzjBj_RcjDjSx[u].ZBJBj_ExecutingTeamPersonZYZCTypemx);
					dataTable.Rows.Add(row);
				}
			}
			else
			{
				for (int i = 0; i < QingBiao_Date.listKzjBj_RcjDj.Count; i++)
				{
					DataRow row = dataTable.NewRow();
					row["RCJBJ"] = QingBiaoData.QueryField(QingBiao_Date.listKzjBj_RcjDj[i].RCJBJ);
					row["RCJBJ_Unit"] = QingBiaoData.QueryField(QingBiao_Date.listKzjBj_RcjDj[i].RCJBJ_Unit);
					row["ZBJBj_ExecutingTeam"] = QingBiaoData.QueryField(QingBiao_Date.listKzjBj_RcjDj[i].ZBJBj_ExecutingTeam);
					row["ZBJBj_ExecutingTeamType"] = QingBiaoData.QueryField(QingBiao_Date.listKzjBj_RcjDj[i].ZBJBj_ExecutingTeamType);
					row["ZBJBj_ExecutingTeamPersonName"] = QingBiaoData.QueryField(QingBiao_Date.listKzjBj_RcjDj[i].ZBJBj_ExecutingTeamPersonName);
					row["ZBJBj_ExecutingTeamPersonID"] = QingBiaoData.QueryField(QingBiao_Date.listKzjBj_RcjDj[i].ZBJBj_ExecutingTeamPersonID);
					row["ZBJBj_ExecutingTeamPersonType"] = QingBiaoData.QueryField(QingBiao_Date.listKzjBj_RcjDj[i].ZBJBj_ExecutingTeamPersonType);
					row["ZBJBj_ExecutingTeamPersonZYZCType"] = QingBiaoData.QueryField(QingBiao_Date.listKzjBj_RcjDj[i].ZBJBj_ExecutingTeamPersonZYZCType);
					dataTable.Rows.Add(row);
				}
			}
			dataTable.TableName = "RcjDj";
			return dataTable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private DataTable GenExcelTable_CsfHj()
		{
			DataTable dataTable = new  DataTable();
			dataTable.Columns.Add("SJ");
			dataTable.Columns.Add("MARK");
			DataRow row = dataTable.NewRow();
			row[0] = "钢材费用项";
			row[1] = QingBiao_Date.listKzjBj_CsfHj[0];
			dataTable.Rows.Add(row);
			
			row = dataTable.NewRow();
			row[0] = "水泥费用项";
			row[1] = QingBiao_Date.listKzjBj_CsfHj[1];
			dataTable.Rows.Add(row);
			
			row = dataTable.NewRow();
			row[0] = "合金钢";
			if (QingBiao_Date.listKzjBj_CsfHj.Count > 2)
			{
				row[1] = QingBiao_Date.listKzjBj_CsfHj[2];
			}
			dataTable.Rows.Add(row);
			dataTable.TableName = "CsfHj";
			return dataTable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GetQYXYExcel()
		{
			try
			{
				DataTable dataTable = GenQYXYExcelTable();
				this.ds.Tables.Add(dataTable);

			}
			catch (Exception ex)
			{
				QingBiaoData.Logger("生成基础价格excel表格发生异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
				new MessageForm("导出报价异常，请联系客服。", 2).ShowDialog();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private DataTable GenQYXYExcelTable()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("XYXWMC");
			dataTable.Columns.Add("XYFW");
            for (int i = 0; i < QingBiao_Date.listBadBehavior.Count; i++)
			{
				DataRow row = dataTable.NewRow();
				row["XYXWMC"] = QingBiaoHelper.QueryField(QingBiao_Date.listBadBehavior[i].XYXWMC);
				row["XYFW"] =QingBiaoHelper.QueryField( QingBiao_Date.listBadBehavior[i].XYFW);
				dataTable.Rows.Add(row);
			}

			dataTable.TableName = "QYXY";
			return dataTable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GetYJTXExcel()
		{
			DataTable dataTable;
			try
			{
				if (QingBiao_Date.listOriginalWarn.Count > 0)
				{
					dataTable = GenYJTXExcelTable();
					this.ds.Tables.Add(dataTable);
				}
			}
			catch (Exception ex)
			{
				QingBiaoData.Logger("生成警告信息excel表格发生异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
				new MessageForm("导出警告信息异常，请联系客服。", 2).ShowDialog();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private DataTable GenYJTXExcelTable()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("YJRQ");
			dataTable.Columns.Add("YJFS");
			dataTable.Columns.Add("YJNR");
			for (int i = 0; i < QingBiao_Date.listOriginalWarn.Count; i++)
			{
				DataRow row = dataTable.NewRow();
				row["YJRQ"] = QingBiaoHelper.QueryField(QingBiao_Date.listOriginalWarn[i].WarnTime);
				row["YJFS"] = QingBiaoHelper.QueryField(QingBiao_Date.listOriginalWarn[i].WarnMode);
				row["YJNR"] =QingBiaoHelper.QueryField( QingBiao_Date.listOriginalWarn[i].WarnText);
				dataTable.Rows.Add(row);
			}
			dataTable.TableName = "YJTX";
			return dataTable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GetABYHExcel()
		{
			{
				try
				{
					if (!QingBiao_Date.bIsXfZB && (QingBiao_Date.bIsZBJ || QingBiao_Date.bIsZBJShenPibiao))
					{
						this.ds.Tables.Add(Sheet_qbjghz());
					}
					string[] colNames = GetAnBiaoColName();
					if (colNames.Length != 0)
					{
						this.ds.Tables.Add(GetAnBiaoTable(colNames));
						if (QingBiao_Date.listAnBiaoErrDetail.Count > 0)
						{
							DataTable dataTable= new  DataTable();    

							foreach (QingBiao_Data_AnBiaoErrDetail current in QingBiao_Date.listAnBiaoErrDetail)
							{
								dataTable = GetAnBiaoErrDatilaTable(current);
								this.ds.Tables.Add(dataTable);
							}
						}
					}
				}
				catch (Exception ex)
				{
					QingBiaoData.Logger("生成工程量清单报价文件表格发生异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
				}
			}
		}
	}
}
