/*
 * Turns lists held in the shared GlobalQingBiao.gDate state into named DataTables and adds them to
 * the class's DataSet ds. The public Get methods call private Gen builders, or helpers outside
 * this file, and add the resulting tables to ds. Every column is added without a type, so all
 * cells hold strings from Convert.ToString. Each Get method catches any exception and logs its
 * message and stack trace. Because DataSet.Tables.Add rejects a second table with the same name,
 * calling a Get method twice on one ds fails, and that failure is caught and logged.
 */
using Alvorio.CommonUI.Forms;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using Alvorio.QB.QingBiaoModel;
using Alvorio.QB.QingBiaoHelper;
using Alvorio.ZTBIntelligentEvaluation.Common;

namespace Alvorio.QB.QingBiaoBizlogic
{
	public partial class ImportExcel
	{
	/// <summary>
	/// Builds the "RcjDj" table with one row per item. It reads from the Sx list when that list has
	/// entries and from listKzjBj_RcjDj otherwise, and maps the same eight fields in both cases.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
		private DataTable GenExcelTable_Rcj()
		{
			DataTable dataTable= new  DataTable();  
			
			dataTable.Columns.Add("单位工程");
			dataTable.Columns.Add("项目编码");
			dataTable.Columns.Add("项目名称");
			dataTable.Columns.Add("项目特征");
			dataTable.Columns.Add("人工费");
			dataTable.Columns.Add("材料费");
			dataTable.Columns.Add("机械费");
			dataTable.Columns.Add("管理费");	
			// A null or empty Sx list falls through to the other list. That list is not
			// null-checked here, so it must exist.
			if(GlobalQingBiao.gDate.listKzjBj_RcjDjSx != null && GlobalQingBiao.gDate.listKzjBj_RcjDjSx.Count > 0)
			{
				for(int u = 0;u< GlobalQingBiao.gDate.listKzjBj_RcjDjSx.Count;u++)
				{
					DataRow row = dataTable.NewRow();
					row["单位工程"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_RcjDjSx[u].DanWeiGCName);
					row["项目编码"] =Convert.ToString(GlobalQingBiao.gDate.listKzjBj_RcjDjSx[u].QingDanNO);
					row["项目名称"] =Convert.ToString(GlobalQingBiao.gDate.listKzjBj_RcjDjSx[u].QingDanName);
					row["项目特征"] =Convert.ToString(GlobalQingBiao.gDate.listKzjBj_RcjDjSx[u].XiangMuTZ);
					row["人工费"] =Convert.ToString(GlobalQingBiao.gDate.listKzjBj_RcjDjSx[u].ShowLaborUnitPrice);
					row["材料费"] =Convert.ToString(GlobalQingBiao.gDate.listKzjBj_RcjDjSx[u].ShowMaterialUnitPrice);
					row["机械费"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_RcjDjSx[u].ShowMachineUnitPrice);
					row["管理费"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_RcjDjSx[u].ShowOverheadUnitPrice);
					dataTable.Rows.Add(row);
				}
			}
			else
			{
				for (int i = 0; i < GlobalQingBiao.gDate.listKzjBj_RcjDj.Count; i++)
				{
					DataRow row = dataTable.NewRow();
					row["单位工程"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_RcjDj[i].DanWeiGCName);
					row["项目编码"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_RcjDj[i].QingDanNO);
					row["项目名称"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_RcjDj[i].QingDanName);
					row["项目特征"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_RcjDj[i].XiangMuTZ);
					row["人工费"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_RcjDj[i].ShowLaborUnitPrice);
					row["材料费"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_RcjDj[i].ShowMaterialUnitPrice);
					row["机械费"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_RcjDj[i].ShowMachineUnitPrice);
					row["管理费"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_RcjDj[i].ShowOverheadUnitPrice);
					dataTable.Rows.Add(row);
				}
			}
			// The name is set after the rows are filled, and it is how this table is identified
			// within ds.
			dataTable.TableName = "RcjDj";
			return dataTable;
		}

		/// <summary>
		/// Builds the fixed three-row "CsfHj" table of label and value pairs. Indexes 0 and 1 are
		/// read unconditionally, so listKzjBj_CsfHj needs at least two entries or an
		/// ArgumentOutOfRangeException propagates to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private DataTable GenExcelTable_CsfHj()
		{
			DataTable dataTable = new  DataTable();
			dataTable.Columns.Add("SJ");
			dataTable.Columns.Add("MARK");
			DataRow row = dataTable.NewRow();
			row[0] = "投标措施费合计";
			row[1] = GlobalQingBiao.gDate.listKzjBj_CsfHj[0];
			dataTable.Rows.Add(row);
			
			row = dataTable.NewRow();
			row[0] = "控制价措施费合计";
			row[1] = GlobalQingBiao.gDate.listKzjBj_CsfHj[1];
			dataTable.Rows.Add(row);
			
			row = dataTable.NewRow();
			row[0] = "下浮率";
			// The third row is added either way. With a two-entry list, its value cell stays
			// DBNull and only the label is written.
			if (GlobalQingBiao.gDate.listKzjBj_CsfHj.Count > 2)
			{
				row[1] = GlobalQingBiao.gDate.listKzjBj_CsfHj[2];
			}
			dataTable.Rows.Add(row);
			dataTable.TableName = "CsfHj";
			return dataTable;
		}

		/// <summary>
		/// Adds the QYXY table. The Add call comes after the table is built, so a failure while
		/// building leaves ds unchanged, and the user is shown a dialog.
		/// </summary>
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
				Log.Write2LogFiles("生成基础价格excel表格发生异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
				new MessageForm("导出报价异常，请联系客服。", 2).ShowDialog();
			}
		}

		/// <summary>
		/// Writes one row per listBadBehavior entry, holding its title and PubDate as strings. An
		/// empty list yields a table with both columns and no rows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private DataTable GenQYXYExcelTable()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("XYXWMC");
			dataTable.Columns.Add("XYFW");
            for (int i = 0; i < GlobalQingBiao.gDate.listBadBehavior.Count; i++)
			{
				DataRow row = dataTable.NewRow();
				row["XYXWMC"] = Convert.ToString(GlobalQingBiao.gDate.listBadBehavior[i].BadBehaviorTitle);
				row["XYFW"] =Convert.ToString( GlobalQingBiao.gDate.listBadBehavior[i].PubDate);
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
				// The YJTX table is added only when warnings exist, so no empty table is created.
				if (GlobalQingBiao.gDate.listOriginalWarn.Count > 0)
				{
					dataTable = GenYJTXExcelTable();
					this.ds.Tables.Add(dataTable);
				}
			}
			catch (Exception ex)
			{
				Log.Write2LogFiles("生成警告信息excel表格发生异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
				new MessageForm("导出警告信息异常，请联系客服。", 2).ShowDialog();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private DataTable GenYJTXExcelTable()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("序号");
			dataTable.Columns.Add("页码");
			dataTable.Columns.Add("预警内容");
			for (int i = 0; i < GlobalQingBiao.gDate.listOriginalWarn.Count; i++)
			{
				DataRow row = dataTable.NewRow();
				row["序号"] = Convert.ToString(GlobalQingBiao.gDate.listOriginalWarn[i].Xu);
				row["页码"] = Convert.ToString(GlobalQingBiao.gDate.listOriginalWarn[i].PageNo);
				row["预警内容"] =Convert.ToString( GlobalQingBiao.gDate.listOriginalWarn[i].Details);
				dataTable.Rows.Add(row);
			}
			dataTable.TableName = "YJTX";
			return dataTable;
		}

		/// <summary>
		/// Adds tables in a fixed order: Sheet_qbjghz, then the table built from GetAnBiaoTable,
		/// then one table per error detail.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GetABYHExcel()
		{
			{
				try
				{
					// Sheet_qbjghz is skipped when IsEcoCheck is true.
					if (!GlobalQingBiao.gPro.IsEcoCheck)
					{
						this.ds.Tables.Add(Sheet_qbjghz());
					}
					string[] colNames = AnBiaoHelper.GetTecDocFile();
					// When GetTecDocFile returns no entries, neither the GetAnBiaoTable table nor
					// any error detail table is added.
					if (colNames.Length != 0)
					{
						this.ds.Tables.Add(GetAnBiaoTable(colNames));
						if (GlobalQingBiao.gDate.listAnBiaoErrDetail.Count > 0)
						{
							DataTable dataTable= new  DataTable();    

							// Each error detail becomes its own table, added in list order.
							foreach (QingBiao_Data_AnBiaoErrDetail current in GlobalQingBiao.gDate.listAnBiaoErrDetail)
							{
								dataTable = GetAnBiaoErrDatilaTable(current);
								this.ds.Tables.Add(dataTable);
							}
						}
					}
				}
				catch (Exception ex)
				{
					// This path only logs and shows no dialog. Any tables added before the
					// exception stay in ds.
					Log.Write2LogFiles("生成工程量清单报价文件表格发生异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
				}
			}
		}
	}
}
