/*
 * Builds the check-item nodes of the left tree and fills the right tab control with whatever the
 * clicked node stands for. getTreeViewChildNode records each item's name-to-table mapping in
 * TableDic, so it must run before ChangeWJJYResult, which strips the count suffix from the clicked
 * node's text to look that table up again. getTBTZ shows either the list info or the bid document
 * info page, and ShowWJJYResult either builds the result grid or shows the no-problem page. Every
 * page switch goes through formHelper.InitPage on BSJCRightTabCtr.
 */
using DSkin.Controls;
using DSkin.DirectUI;
using Alvorio.QB.QingBiaoModel;
using Alvorio.QB.QingBiaoHelper;
using TalmeLia.QingBiao.Control.Template;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace TalmeLia.QingBiao.Control.Component
{
	public partial class QBResultBSJCNew : DSkinUserControl
	{
		#region 左侧节点获取
		/// <summary>
		/// 左侧节点获取：地区显示的标书检查项，按问题数选模板
		/// </summary>
		private DSkinTreeViewNode getTreeViewChildNode(DSkinTreeViewNode wjjyNode)
		{
			// Only visible items whose ItemFrom is "BSJC" become child nodes, added in the order
			// of showDQCheckInfo.
			List<QingBiao_Set_DQCheckInfoMx> checkInfos = GlobalQingBiao.gSet.showDQCheckInfo.Where(c => c.IsVisibility && c.ItemFrom == "BSJC").ToList();
			foreach (QingBiao_Set_DQCheckInfoMx item in checkInfos)
			{
				// A null Table becomes an empty string, so both the count lookup and the stored
				// mapping get a non-null key.
				string tableName = string.IsNullOrEmpty(item.Table) ? "" : item.Table;
				string text = item.Mc;
				TableDic.Add(text, tableName);
				int cnt = QingBiaoCommonHelper.getCheckItemResultCnt(tableName);
				// When resultFrom is 1, two items get the light templates: "其他要求" with problems
				// and "否决条款评审" without any. Every other item gets a dark template chosen only by
				// whether its count is above zero. For example, a count of 3 on "其他要求" gives the
				// text "其他要求(3条)".
				if (resultFrom == 1 && text == "其他要求" && cnt > 0)
				{
					wjjyNode.Nodes.Add(new DSkinTreeViewNode { Text = text + "(" + cnt + "条)", Level = 1, Template = typeof(BSJCTViewNodeErrorLightTemplate) });
				}
				else if (resultFrom == 1 && text == "否决条款评审" && cnt < 1)
				{
					wjjyNode.Nodes.Add(new DSkinTreeViewNode { Text = text, Level = 1, Template = typeof(BSJCTViewNodeRightLightTemplate) });
				}
				else if (cnt > 0)
				{
					wjjyNode.Nodes.Add(new DSkinTreeViewNode { Text = text + "(" + cnt + "条)", Level = 1, Template = typeof(BSJCTViewNodeErrorDarkTemplate) });
				}
				else
				{
					wjjyNode.Nodes.Add(new DSkinTreeViewNode { Text = text, Level = 1, Template = typeof(BSJCTViewNodeRightDarkTemplate) });
				}
			}
			return wjjyNode;
		}
		#endregion

		#region 右侧清单信息、标书信息
		private void ChangeTBTZResult(object sender, DuiMouseEventArgs e)
		{
			getTBTZ(((DSkinTreeViewNode)e.DuiObject).Text);
		}

		private void getTBTZ(string tzStr)
		{
			try
			{
				// Any other node text, including an empty one, falls through to the bid document
				// info page.
				if (!string.IsNullOrEmpty(tzStr) && tzStr == "清单信息")
				{
					QingBiao_Data_TbTz_Qdxx qdxx = GlobalQingBiao.gDate.gTbtz_Qdxx;
					XMMCTextLbl.Text = qdxx.qdxmmc;
					ZBDLTextLbl.Text = qdxx.qdzbdl;
					BDBMTextLbl.Text = qdxx.qdbdbm;
					TBDWTextLbl.Text = qdxx.qdtbdw;
					TBZJTextLbl.Text = qdxx.qdtbzj;
					// "缺少该数据字段" is the placeholder for a missing field. The matching labels are
					// hidden and the grid moves up to fill the gap. If both checks hit, the second
					// location (9, 19) is the one that stays.
					if (XMMCTextLbl.Text == "缺少该数据字段")
					{
						XMMCTextLbl.Visible = false;
						XMMCLbl.Visible = false;
						QDXXGridList.Location = new Point(9, 25);
					}
					if (ZBDLTextLbl.Text == "缺少该数据字段" || BDBMTextLbl.Text == "缺少该数据字段"
						|| TBDWTextLbl.Text == "缺少该数据字段" || TBZJTextLbl.Text == "缺少该数据字段")
					{
						ZBDLTextLbl.Visible = false;
						ZBDLLbl.Visible = false;
						BDBMTextLbl.Visible = false;
						BDBMLbl.Visible = false;
						TBDWTextLbl.Visible = false;
						TBDWLbl.Visible = false;
						TBZJTextLbl.Visible = false;
						TBZJLbl.Visible = false;
						QDXXGridList.Location = new Point(9, 19);
					}
					QDXXGridList.DataSource = qdxx.listTbTz_QingDanMessage;
					// SetToolTip hands back a grid, which replaces the field.
					QDXXGridList = formHelper.SetToolTip(QDXXGridList, false);
					formHelper.InitPage(QDXXTabPage, BSJCRightTabCtr.TabPages, BSJCRightTabCtr);
					return;
				}
				if (GlobalQingBiao.gDate.listBidFeature.Count > 0)
				{
					// Only the first bid feature entry is shown.
					Alvorio.ZTBIntelligentEvaluation.Entity.BidFeatureEntity feature = GlobalQingBiao.gDate.listBidFeature[0];
					BSBDBMLblText.Text = feature.BiaoDuanNo;
					BSBDMCLblText.Text = feature.BiaoDuanName;
					BSJQTZMLblText.Text = feature.TBMakeMacAddress;
					BSJSDWLblText.Text = feature.JianSheDanWei;
					BSSCSJLblText.Text = feature.EndBiaoShuDate;
					BSTBDWLblText.Text = feature.DanWeiName;
					BSWYBSFLblText.Text = feature.CreateGuid;
					BSXMMCLblText.Text = feature.PrjName;
					BSZBDLLblText.Text = feature.DaiLiName;
				}
				else
				{
					// With no feature data, every label shows the missing-field placeholder.
					BSBDBMLblText.Text = "缺少该数据字段";
					BSBDMCLblText.Text = "缺少该数据字段";
					BSJQTZMLblText.Text = "缺少该数据字段";
					BSJSDWLblText.Text = "缺少该数据字段";
					BSSCSJLblText.Text = "缺少该数据字段";
					BSTBDWLblText.Text = "缺少该数据字段";
					BSWYBSFLblText.Text = "缺少该数据字段";
					BSXMMCLblText.Text = "缺少该数据字段";
					BSZBDLLblText.Text = "缺少该数据字段";
				}
				formHelper.InitPage(BSXXTabPage, BSJCRightTabCtr.TabPages, BSJCRightTabCtr);
			}
			catch (Exception ex)
			{
				// A failure is only logged, and the tab page is left as it was.
				Alvorio.ZTBIntelligentEvaluation.Common.Log.Write2LogFiles("清标结果-标书信息显示失败" + ex.Message + Environment.NewLine + ex.StackTrace);
			}
		}
		#endregion

		#region 右侧文件检验结果
		private void ChangeWJJYResult(object sender, DuiMouseEventArgs e)
		{
			string text = ((DSkinTreeViewNode)e.DuiObject).Text;
			if (!string.IsNullOrEmpty(text))
			{
				// Everything from the first "(" onward is cut off, so "其他要求(3条)" becomes the key
				// "其他要求".
				text = text.IndexOf("(") > -1 ? text.Substring(0, text.IndexOf("(")) : text;
				ShowWJJYResult(TableDic[text], text);
			}
		}

		private void ShowWJJYResult(string tableName, string mc)
		{
			// The same colour is used for row background and borders and is passed to the column
			// builders.
			Color color = Color.FromArgb(169, 187, 239);
			WJJYGridList.RowTemplate.DefaultCellStyle.BackColor = color;
			WJJYGridList.RowTemplate.DefaultCellStyle.BorderWidth = 1;
			WJJYGridList.RowTemplate.DefaultCellStyle.BorderColor = color;
			// A zero count skips the grid and shows the correct page, with the item name centred
			// on it.
			if (QingBiaoCommonHelper.getCheckItemResultCnt(tableName) <= 0)
			{
				SetCorrectLblLocation(mc);
				formHelper.InitPage(CorrectTabPage, BSJCRightTabCtr.TabPages, BSJCRightTabCtr);
				return;
			}
			// Clearing first keeps the previous item's columns from piling up.
			WJJYGridList.Columns.Clear();
			// IsNewQb decides which helper builds the columns and data for the table.
			QBItemResult itemResult = GlobalQingBiao.gPro.IsNewQb
				? QingBiaoCommonHelper.GetNewQBListColumn(tableName, color, WJJYGridList)
				: QingBiaoCommonHelper.GetOldQBListColumn(tableName, color, WJJYGridList);
			foreach (DSkinGridListColumn column in itemResult.listColumn)
			{
				WJJYGridList.Columns.Add(column);
			}
			WJJYGridList.allowAlternating = true;
			WJJYGridList.DataSource = itemResult.dataSource;
			WJJYGridList = formHelper.SetToolTip(WJJYGridList, false);
			formHelper.InitPage(WJJYTabPage, BSJCRightTabCtr.TabPages, BSJCRightTabCtr);
		}
		#endregion

		#region Label 居中_纠正信息
		private void SetCorrectLblLocation(string lblMsg)
		{
			// The text is set before the width is read, so the centring uses the label's size
			// after the text has been assigned.
			CorrectLbl.Text = lblMsg + "\r\n";
			// This centres the label horizontally while keeping its Y. For example, a page 400
			// wide and a label 100 wide give x = 150.
			int x = (CorrectTabPage.Size.Width - CorrectLbl.Size.Width) / 2;
			CorrectLbl.Location = new Point(x, CorrectLbl.Location.Y);
		}
		#endregion
	}
}
