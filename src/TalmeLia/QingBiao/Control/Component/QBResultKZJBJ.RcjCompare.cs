/*
 * Filters two grid lists on this control by numbers the user types in. DJGridCECompare refills
 * KZJBJTBJDGridList for the current treeNodeName, keeping rows whose rounded gap between
 * ZongHeUnitPrice and ZongHeTotalPrice passes the chosen comparison against xflTextBox. Two
 * left-click handlers refill KZJBJRCJGridList with resource rows whose percentage columns fall
 * below or above their own text box value. All three read lists held in GlobalQingBiao.gDate and
 * write any exception to the log file.
 */
using DSkin.Controls;
using Alvorio.CommonUI.Forms;
using Alvorio.QB.QingBiaoHelper;
using Alvorio.QB.QingBiaoModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TalmeLia.QingBiao.Control.Component
{
	public partial class QBResultKZJBJ : DSkinUserControl
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DJGridCECompare(string compareType)
		{
			try
			{
				// An empty box shows the node's full list regardless of compareType.
				if (xflTextBox.Text == "")
				{
					if (treeNodeName == "后四分之三投标单位投标单价判断")
					{
						KZJBJTBJDGridList.SetDataSource(GlobalQingBiao.gDate.listKzjBj_TbDj);
					}
					else if (treeNodeName == "工程量清单计算失误")
					{
						KZJBJTBJDGridList.SetDataSource(GlobalQingBiao.gDate.listKzjBj_CsfDj);
					}
				}
				else if (treeNodeName == "后四分之三投标单位投标单价判断")
				{
					// compareType picks the comparison, and any value other than the three matched
					// ones shows the full list.
					switch (compareType)
					{
						// Here the typed value is negated before comparing: with "5", only rows
						// whose rounded difference is below -5, such as -7, are kept.
						case "小于":
							KZJBJTBJDGridList.SetDataSource(GlobalQingBiao.gDate.listKzjBj_TbDj.Where((QingBiao_Data_KzjBj_TbDj x) => Math.Round(Convert.ToDouble(x.ZongHeUnitPrice) - Convert.ToDouble(x.ZongHeTotalPrice)) < Convert.ToDouble("-" + xflTextBox.Text)).ToList());
							break;
						case "大于":
							KZJBJTBJDGridList.SetDataSource(GlobalQingBiao.gDate.listKzjBj_TbDj.Where((QingBiao_Data_KzjBj_TbDj x) => Math.Round(Convert.ToDouble(x.ZongHeUnitPrice) - Convert.ToDouble(x.ZongHeTotalPrice)) > Convert.ToDouble(xflTextBox.Text)).ToList());
							break;
						case "等于":
							// Equality is tested on the rounded difference, so a typed value with
							// a fraction matches no row.
							KZJBJTBJDGridList.SetDataSource(GlobalQingBiao.gDate.listKzjBj_TbDj.Where((QingBiao_Data_KzjBj_TbDj x) => Math.Round(Convert.ToDouble(x.ZongHeUnitPrice) - Convert.ToDouble(x.ZongHeTotalPrice)) == Convert.ToDouble(xflTextBox.Text)).ToList());
							break;
						default:
							KZJBJTBJDGridList.SetDataSource(GlobalQingBiao.gDate.listKzjBj_TbDj);
							break;
					}
				}
				else if (treeNodeName == "工程量清单计算常见错误")
				{
					// The "小于" case below uses the same negated threshold as the branch above.
					switch (compareType)
					{
						case "小于":
							KZJBJTBJDGridList.SetDataSource(GlobalQingBiao.gDate.listKzjBj_CsfDj.Where((QingBiao_Data_KzjBj_CsfDj x) => Math.Round(x.ZongHeUnitPrice - x.ZongHeTotalPrice) < Convert.ToDouble("-" + xflTextBox.Text)).ToList());
							break;
						case "大于":
							KZJBJTBJDGridList.SetDataSource(GlobalQingBiao.gDate.listKzjBj_CsfDj.Where((QingBiao_Data_KzjBj_CsfDj x) => Math.Round(x.ZongHeUnitPrice - x.ZongHeTotalPrice) > Convert.ToDouble(xflTextBox.Text)).ToList());
							break;
						case "等于":
							KZJBJTBJDGridList.SetDataSource(GlobalQingBiao.gDate.listKzjBj_CsfDj.Where((QingBiao_Data_KzjBj_CsfDj x) => Math.Round(x.ZongHeUnitPrice - x.ZongHeTotalPrice) == Convert.ToDouble(xflTextBox.Text)).ToList());
							break;
						default:
							KZJBJTBJDGridList.SetDataSource(GlobalQingBiao.gDate.listKzjBj_CsfDj);
							break;
					}
				}
				// This runs after every branch, including when treeNodeName matched none of the
				// checks and the grid was not touched.
				KZJBJTBJDGridList = (DSkinGridList)formHelper.SetToolTip(KZJBJTBJDGridList, false);
			}
			catch (Exception ex)
			{
				// compareType is put in the log text to show which comparison failed.
				Alvorio.ZTBIntelligentEvaluation.Common.Log.Write2LogFiles("标准算术平均法：结果清标-\r\n" + compareType + "-\r\n" + ex.Message + Environment.NewLine + ex.StackTrace);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void XFLRCJXYBtn_MouseClick(object sender, MouseEventArgs e)
		{
			// Other mouse buttons do nothing.
			if (e.Button == MouseButtons.Left)
			{
				try
				{
					// Empty text passes this check on purpose, because it means "show everything".
					if (XFLRCJXYTBox.Text != "" && !double.TryParse(XFLRCJXYTBox.Text, out double num))
					{
						new MessageForm("请填写有效的数据！", 2).ShowDialog();
						return;
					}
					List<QingBiao_Data_KzjBj_RcjDj> list = new List<QingBiao_Data_KzjBj_RcjDj>();
					// The early return skips the filtering loop.
					if (XFLRCJXYTBox.Text == "")
					{
						KZJBJRCJGridList.SetDataSource(GlobalQingBiao.gDate.listKzjBj_RcjDj);
						KZJBJTBJDGridList = (DSkinGridList)formHelper.SetToolTip(KZJBJTBJDGridList, false);
						return;
					}
					foreach (QingBiao_Data_KzjBj_RcjDj r in GlobalQingBiao.gDate.listKzjBj_RcjDj)
					{
						// A row is kept if any one of the four columns is below the threshold.
						// With a threshold of 10, a material value of "8.5%" becomes 8.5 and keeps
						// the row. A null or non-numeric column throws, and the catch below logs
						// it.
						if (Convert.ToDouble(r.ShowMaterialUnitPrice.Replace("%", "")) < Convert.ToDouble(XFLRCJXYTBox.Text)
							|| Convert.ToDouble(r.ShowLaborUnitPrice.Replace("%", "")) < Convert.ToDouble(XFLRCJXYTBox.Text)
							|| Convert.ToDouble(r.ShowMachineUnitPrice.Replace("%", "")) < Convert.ToDouble(XFLRCJXYTBox.Text)
							|| Convert.ToDouble(r.ShowOverheadUnitPrice.Replace("%", "")) < Convert.ToDouble(XFLRCJXYTBox.Text))
						{
							list.Add(r);
						}
					}
					// Only matching rows are shown. An empty result leaves the grid empty.
					KZJBJRCJGridList.SetDataSource(list);
					KZJBJTBJDGridList = (DSkinGridList)formHelper.SetToolTip(KZJBJTBJDGridList, false);
				}
				catch (Exception ex)
				{
					Alvorio.ZTBIntelligentEvaluation.Common.Log.Write2LogFiles("标准算术平均法：\r\n" + ex.Message + Environment.NewLine + ex.StackTrace);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void XFLRCJDYBtn_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				try
				{
					// This is the same check as in the less-than handler.
					if (XFLRCJDYTBox.Text != "" && !double.TryParse(XFLRCJDYTBox.Text, out double num))
					{
						new MessageForm("请填写有效的数据！", 2).ShowDialog();
						return;
					}
					List<QingBiao_Data_KzjBj_RcjDj> list = new List<QingBiao_Data_KzjBj_RcjDj>();
					if (XFLRCJDYTBox.Text == "")
					{
						KZJBJRCJGridList.SetDataSource(GlobalQingBiao.gDate.listKzjBj_RcjDj);
						KZJBJTBJDGridList = (DSkinGridList)formHelper.SetToolTip(KZJBJTBJDGridList, false);
					}
					else
					{
						foreach (QingBiao_Data_KzjBj_RcjDj r in GlobalQingBiao.gDate.listKzjBj_RcjDj)
						{
							// This mirrors the less-than handler but with "greater than": any one
							// column above the threshold keeps the row.
							if (Convert.ToDouble(r.ShowMaterialUnitPrice.Replace("%", "")) > Convert.ToDouble(XFLRCJDYTBox.Text)
								|| Convert.ToDouble(r.ShowLaborUnitPrice.Replace("%", "")) > Convert.ToDouble(XFLRCJDYTBox.Text)
								|| Convert.ToDouble(r.ShowMachineUnitPrice.Replace("%", "")) > Convert.ToDouble(XFLRCJDYTBox.Text)
								|| Convert.ToDouble(r.ShowOverheadUnitPrice.Replace("%", "")) > Convert.ToDouble(XFLRCJDYTBox.Text))
							{
								list.Add(r);
							}
						}
						KZJBJRCJGridList.SetDataSource(list);
						KZJBJTBJDGridList = (DSkinGridList)formHelper.SetToolTip(KZJBJTBJDGridList, false);
					}
				}
				catch (Exception ex)
				{
					Alvorio.ZTBIntelligentEvaluation.Common.Log.Write2LogFiles("标准算术平均法：\r\n" + ex.Message + Environment.NewLine + ex.StackTrace);
				}
			}
		}
	}
}
