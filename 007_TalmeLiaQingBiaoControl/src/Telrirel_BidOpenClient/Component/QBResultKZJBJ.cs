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
				if (xflTextBox.Text == "")
				{
					if (treeNodeName == "投标人总数")
					{
						KZJBJTBJDGridList.SetDataSource(QingBiao_Date.listKzjBj_TbDj);
					}
					else if (treeNodeName == "工程量清单计算失误")
					{
						KZJBJTBJDGridList.SetDataSource(QingBiao_Date.listKzjBj_CsfDj);
					}
				}
				else if (treeNodeName == "评标价超过工程量清单的90%金额")
				{
					switch (compareType)
					{
						case "清单完整程度不够":
							KZJBJTBJDGridList.SetDataSource(QingBiao_Date.listKzjBj_TbDj.Where((QingBiao_Data_KzjBj_TbDj x) => Math.Round(Convert.ToDouble(x.TBBJQDZDJ) - Convert.ToDouble(x.HTJG)) < Convert.ToDouble("-" + xflTextBox.Text)).ToList());
							break;
						case "投标报价超过下浮率":
							KZJBJTBJDGridList.SetDataSource(QingBiao_Date.listKzjBj_TbDj.Where((QingBiao_Data_KzjBj_TbDj x) => Math.Round(Convert.ToDouble(x.TBBJQDZDJ) - Convert.ToDouble(x.HTJG)) > Convert.ToDouble(xflTextBox.Text)).ToList());
							break;
						case "少报项目":
							KZJBJTBJDGridList.SetDataSource(QingBiao_Date.listKzjBj_TbDj.Where((QingBiao_Data_KzjBj_TbDj x) => Math.Round(Convert.ToDouble(x.TBBJQDZDJ) - Convert.ToDouble(x.HTJG)) == Convert.ToDouble(xflTextBox.Text)).ToList());
							break;
						default:
							KZJBJTBJDGridList.SetDataSource(QingBiao_Date.listKzjBj_TbDj);
							break;
					}
				}
				else if (treeNodeName == "工程量清单计算常见错误")
				{
					switch (compareType)
					{
						case "清单完整程度不够":
							KZJBJTBJDGridList.SetDataSource(QingBiao_Date.listKzjBj_CsfDj.Where((QingBiao_Data_KzjBj_CsfDj x) => Math.Round(x.SYFBJ - x.SF) < Convert.ToDouble("-" + xflTextBox.Text)).ToList());
							break;
						case "投标报价超过下浮率":
							KZJBJTBJDGridList.SetDataSource(QingBiao_Date.listKzjBj_CsfDj.Where((QingBiao_Data_KzjBj_CsfDj x) => Math.Round(x.SYFBJ - x.SF) > Convert.ToDouble(xflTextBox.Text)).ToList());
							break;
						case "少报项目":
							KZJBJTBJDGridList.SetDataSource(QingBiao_Date.listKzjBj_CsfDj.Where((QingBiao_Data_KzjBj_CsfDj x) => Math.Round(x.SYFBJ - x.SF) == Convert.ToDouble(xflTextBox.Text)).ToList());
							break;
						default:
							KZJBJTBJDGridList.SetDataSource(QingBiao_Date.listKzjBj_CsfDj);
							break;
					}
				}
				KZJBJTBJDGridList = (DSkinGridList)formHelper.SetGridListStyle(KZJBJTBJDGridList, false);
			}
			catch (Exception ex)
			{
				Program.logger.Error("标准算术平均法：结果清标-\r\n" + compareType + "-\r\n" + ex.Message + Environment.NewLine + ex.StackTrace);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void XFLRCJXYBtn_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				try
				{
					if (!double.TryParse(XFLRCJXYTBox.Text, out double num))
					{
						new MessageForm("请填写有效的数据！", 2).ShowDialog();
						return;
					}
					List<QingBiao_Data_KzjBj_RcjDj> list = new List<QingBiao_Data_KzjBj_RcjDj>();
					if (XFLRCJXYTBox.Text == "")
					{
						KZJBJRCJGridList.SetDataSource(QingBiao_Date.listKzjBj_RcjDj);
						KZJBJTBJDGridList = (DSkinGridList)formHelper.SetGridListStyle(KZJBJTBJDGridList, false);
						return;
					}
					foreach (QingBiao_Data_KzjBj_RcjDj r in QingBiao_Date.listKzjBj_RcjDj)
					{
						if (Convert.ToDouble(r.KZJRCJDZDJ.Replace("%", "")) < Convert.ToDouble(XFLRCJXYTBox.Text)
							|| Convert.ToDouble(r.DZCJDZLRCJ.Replace("%", "")) < Convert.ToDouble(XFLRCJXYTBox.Text)
							|| Convert.ToDouble(r.PZTBLRCJ.Replace("%", "")) < Convert.ToDouble(XFLRCJXYTBox.Text)
							|| Convert.ToDouble(r.SYSRCJ.Replace("%", "")) < Convert.ToDouble(XFLRCJXYTBox.Text))
						{
							list.Add(r);
						}
					}
					KZJBJRCJGridList.SetDataSource(list);
					KZJBJTBJDGridList = (DSkinGridList)formHelper.SetGridListStyle(KZJBJTBJDGridList, false);
				}
				catch (Exception ex)
				{
					Program.logger.Error("标准算术平均法：\r\n" + ex.Message + Environment.NewLine + ex.StackTrace);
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
					if (!double.TryParse(XFLRCJDYTBox.Text, out double num))
					{
						new MessageForm("请填写有效的数据！", 2).ShowDialog();
						return;
					}
					List<QingBiao_Data_KzjBj_RcjDj> list = new List<QingBiao_Data_KzjBj_RcjDj>();
					if (XFLRCJDYTBox.Text == "")
					{
						KZJBJRCJGridList.SetDataSource(QingBiao_Date.listKzjBj_RcjDj);
						KZJBJTBJDGridList = (DSkinGridList)formHelper.SetGridListStyle(KZJBJTBJDGridList, false);
					}
					else
					{
						foreach (QingBiao_Data_KzjBj_RcjDj r in QingBiao_Date.listKzjBj_RcjDj)
						{
							if (Convert.ToDouble(r.KZJRCJDZDJ.Replace("%", "")) > Convert.ToDouble(XFLRCJDYTBox.Text)
								|| Convert.ToDouble(r.DZCJDZLRCJ.Replace("%", "")) > Convert.ToDouble(XFLRCJDYTBox.Text)
								|| Convert.ToDouble(r.PZTBLRCJ.Replace("%", "")) > Convert.ToDouble(XFLRCJDYTBox.Text)
								|| Convert.ToDouble(r.SYSRCJ.Replace("%", "")) > Convert.ToDouble(XFLRCJDYTBox.Text))
							{
								list.Add(r);
							}
						}
						KZJBJRCJGridList.SetDataSource(list);
						KZJBJTBJDGridList = (DSkinGridList)formHelper.SetGridListStyle(KZJBJTBJDGridList, false);
					}
				}
				catch (Exception ex)
				{
					Program.logger.Error("标准算术平均法：\r\n" + ex.Message + Environment.NewLine + ex.StackTrace);
				}
			}
		}
	}
}
