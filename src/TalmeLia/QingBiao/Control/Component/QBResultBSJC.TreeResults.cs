/*
 * Builds the left-hand tree of check results and swaps the right-hand tab page to show the details
 * of whatever node is clicked. getTreeViewChildNode adds one child node per shown item of type "1"
 * and stores its descript/resultGroup pair in TableDic. ChangeWJJYResult later cuts the "(n条)"
 * count off a clicked node's text to look up that pair, and ShowWJJYResult then fills a grid or
 * shows a centred message. ChangeTBTZResult and getTBTZ fill either the list-info labels or the
 * bid-feature labels from zxResult. TableDic must therefore be filled before tree clicks arrive,
 * and node text must start with the exact key.
 */
using DSkin.Controls;
using DSkin.DirectUI;
using DSkin.Forms;
using TalmeLia.QingBiao.Control.Template;
using Alvorio.QB.QingBiaoModel;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TalmeLia.QingBiao.Control.Component
{
    /// <summary>
    /// 右侧的投标文件比较代码层
    /// </summary>
    public partial class QBResultBSJC : DSkinUserControl
    {
        #region 左侧节点获取
        /// <summary>
        /// 左侧节点获取
        /// </summary>
        /// <param name="wjjyNode"></param>
        /// <returns></returns>
        private DSkinTreeViewNode getTreeViewChildNode(DSkinTreeViewNode wjjyNode)
        {
            // Only items whose type is "1" become child nodes; all others are dropped before the
            // loop.
            var zxReslut = qingbiaoSet.showDQCheckInfo.Where(zxResult => zxResult.type == "1").ToList();
            foreach (var item in zxReslut)
            {
                // A null resultGroup becomes "" so the Length tests below work; an empty value
                // means no findings and gets a "right" template.
                string value = item.resultGroup.IsNullOrEmpty() ? "" : item.resultGroup;
                string key = item.descript;
                // Items with isShow false get neither a node nor a TableDic entry, so they can
                // never be clicked or looked up.
                if (!item.isShow || item.type != "1")
                {
                    continue;
                }
                // Recorded before the template is chosen so every node added below can be resolved
                // by ChangeWJJYResult from its key.
                TableDic.Add(key, value);
                // The count shown is the character length of the resultGroup string, e.g. key
                // "其他要求" with a 5-character value gives the text "其他要求(5条)". When resultFrom is 1,
                // this key gets the light error template instead of the dark one.
                if (resultFrom == 1 && key == "其他要求" && value.Length > 0)
                {
                    wjjyNode.Nodes.Add(new DSkinTreeViewNode
                    {
                        Text = key + "(" + value.Length + "条)",
                        Value = 1,
                        Template = typeof(BSJCTViewNodeErrorLightTemplate)
                    });
                    continue;
                }
                // When resultFrom is 1, an empty "否决条款评审" gets the light right template; any other
                // empty item falls through to the dark right template at the end.
                if (resultFrom == 1 && key == "否决条款评审" && value.Length < 1)
                {
                    wjjyNode.Nodes.Add(new DSkinTreeViewNode
                    {
                        Text = key,
                        Value = 1,
                        Template = typeof(BSJCTViewNodeRightLightTemplate)
                    });
                    continue;
                }
                // In all other cases, a non-empty value gets the dark error template with the
                // count in the node text.
                if (value.Length > 0)
                {
                    wjjyNode.Nodes.Add(new DSkinTreeViewNode
                    {
                        Text = key + "(" + value.Length + "条)",
                        Value = 1,
                        Template = typeof(BSJCTViewNodeErrorDarkTemplate)
                    });
                    continue;
                }
                wjjyNode.Nodes.Add(new DSkinTreeViewNode
                {
                    Text = key,
                    Value = 1,
                    Template = typeof(BSJCTViewNodeRightDarkTemplate)
                });
            }
            return wjjyNode;
        }
        #endregion

        #region 右侧QDXX 过程文件展示相关代码
        /// <summary>
        /// 更改比较结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeTBTZResult(object sender, DuiMouseEventArgs e)
        {
            // The node's full text is passed on as the item code; only the exact text "清单信息"
            // selects the list-info view, and any other text shows bid features.
            string ItemCode = ((DSkin.Controls.DSkinTreeViewNode)e.DuiObject).Text;
            getTBTZ(ItemCode);
        }
        /// <summary>
        /// 获取投标文件
        /// </summary>
        /// <param name="tzStr"></param>
        private void getTBTZ(string tzStr)
        {
            try
            {
                if (!tzStr.IsNullOrEmpty() && tzStr == "清单信息")
                {
                    XMMCTextLbl.Text = zxResult.tB_QD.qd_htdymc;
                    ZBDLTextLbl.Text = zxResult.tB_QD.qd_zbdl;
                    BDBMTextLbl.Text = zxResult.tB_QD.qd_bdbm;
                    TBDWTextLbl.Text = zxResult.tB_QD.qd_tbdw;
                    TBZJTextLbl.Text = zxResult.tB_QD.qd_tbzj;
                    // The placeholder text "缺少该数据字段" marks a missing field. In that case the
                    // project-name row is hidden and the grid moves up to y=25.
                    if (XMMCTextLbl.Text == "缺少该数据字段")
                    {
                        XMMCTextLbl.Visible = false;
                        XMMCLbl.Visible = false;
                        QDXXGridList.Location = new System.Drawing.Point(9, 25);
                    }
                    // If any one of these four fields is missing, all four rows are hidden and the
                    // grid moves to y=19. This runs after the check above, so 19 wins when both
                    // apply. Nothing here makes the hidden labels visible again.
                    if (ZBDLTextLbl.Text == "缺少该数据字段"
                        || BDBMTextLbl.Text == "缺少该数据字段"
                        || TBDWTextLbl.Text == "缺少该数据字段"
                        || TBZJTextLbl.Text == "缺少该数据字段")
                    {
                        ZBDLTextLbl.Visible = false;
                        ZBDLLbl.Visible = false;
                        BDBMTextLbl.Visible = false;
                        BDBMLbl.Visible = false;
                        TBDWTextLbl.Visible = false;
                        TBDWLbl.Visible = false;
                        TBZJTextLbl.Visible = false;
                        TBZJLbl.Visible = false;
                        QDXXGridList.Location = new System.Drawing.Point(9, 19);
                    }
                    QDXXGridList.DataSource = zxResult.tB_QD.listTbTz_QingDanMessage;
                    // FlashMC's return value replaces the field, so later code uses the control it
                    // hands back.
                    QDXXGridList = (DSkinGridList)formHelper.FlashMC(QDXXGridList, false);
                    formHelper.SelectTabPage(QDXXTabPage, BSJCRightTabCtr, ref BSJCRightTabCtr);
                    return;
                }
                // Only the first bid feature is shown. An empty list fills every label with the
                // missing-field placeholder instead.
                if (zxResult.listBidFeature.Count > 0)
                {
                    BSBDBMLblText.Text = zxResult.listBidFeature[0].bidSectionCode;
                    BSBDMCLblText.Text = zxResult.listBidFeature[0].bidSectionName;
                    BSJQTZMLblText.Text = zxResult.listBidFeature[0].tenderee;
                    BSJSDWLblText.Text = zxResult.listBidFeature[0].regionHttp;
                    BSSCSJLblText.Text = zxResult.listBidFeature[0].tbSubmitDateTime;
                    BSTBDWLblText.Text = zxResult.listBidFeature[0].tbEntName;
                    BSWYBSFLblText.Text = zxResult.listBidFeature[0].singleNumber;
                    BSXMMCLblText.Text = zxResult.listBidFeature[0].projectName;
                    BSZBDLLblText.Text = zxResult.listBidFeature[0].bidCate;
                }
                else
                {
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
                formHelper.SelectTabPage(BSXXTabPage, BSJCRightTabCtr, ref BSJCRightTabCtr);
            }
            catch (Exception ex)
            {
                // Any exception is only logged, so the tab page stays as it was.
                LogHelper.WriteException("评标工具-双随机检查-右变变更失败" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        #endregion
        #region 右侧GCWJ 过程文件展示相关代码
        /// <summary>
        /// 更改左侧的所有的比较结果
        /// </summary>
        private void ChangeWJJYResult(object sender, DuiMouseEventArgs e)
        {
            string tableName;
            tableName = ((DSkin.Controls.DSkinTreeViewNode)e.DuiObject).Text;
            int index = 0;

            if (tableName.IsNullOrEmpty())
            {
                return;
            }
            // Cuts the count suffix added by getTreeViewChildNode, e.g. "其他要求(5条)" has "(" at
            // index 4 and becomes "其他要求". Text without "(" is used whole.
            if (tableName.IndexOf("(") > -1)
            {
                index = tableName.IndexOf("(");
            }
            else
            {
                index = tableName.Length;
            }
            tableName = tableName.Substring(0, index);
            // The stored resultGroup goes in as the tableName argument and the key goes in as mc,
            // the message shown when that value is empty.
            ShowWJJYResult(TableDic[tableName], tableName);
        }
        /// <summary>
        /// 显示文件交叉结果
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="mc"></param>
        private void ShowWJJYResult(string tableName, string mc)
        {
            // The same colour is used for the row background and the border, so cell borders blend
            // into the rows.
            System.Drawing.Color hbColor = System.Drawing.Color.FromArgb(169, 187, 239);
            WJJYGridList.RowTemplate.DefaultCellStyle.BackColor = hbColor;
            WJJYGridList.RowTemplate.DefaultCellStyle.BorderWidth = 1;
            WJJYGridList.RowTemplate.DefaultCellStyle.BorderColor = hbColor;
            // An empty resultGroup means there is nothing to list, so the correction page shows
            // the item name instead of a grid.
            if (tableName.Length > 0)
            {
                WJJYGridList.Columns.Clear();
                Alvorio.QB.QingBiaoModel.QBItemResult qingbiaoModel = new Alvorio.QB.QingBiaoModel.QBItemResult();
                // isView decides whether EvalData_View or EvalData builds the columns and data.
                // Either result is cast to QBItemResult, replacing the fresh instance created
                // above.
                if (qbResultSet.isView)
                {
                    qingbiaoModel = (Alvorio.QB.QingBiaoModel.QBItemResult)EvalData_View(tableName, hbColor, WJJYGridList);
                }
                else
                {
                    qingbiaoModel = (Alvorio.QB.QingBiaoModel.QBItemResult)EvalData(tableName, hbColor, WJJYGridList);
                }
                // Columns come from the evaluated model and are added after Clear, so columns from
                // the previous item do not pile up.
                foreach (DSkinGridListColumn columns in qingbiaoModel.listColumn)
                {
                    WJJYGridList.Columns.Add(columns);
                }
                WJJYGridList.allowAlternating = true;
                WJJYGridList.DataSource = qingbiaoModel.listData;
                WJJYGridList = (DSkinGridList)formHelper.FlashMC(WJJYGridList, false);
                formHelper.SelectTabPage(WJJYTabPage, BSJCRightTabCtr, ref BSJCRightTabCtr);
            }
            else
            {
                SetCorrectLblLocation(mc);
                formHelper.SelectTabPage(CorrectTabPage, BSJCRightTabCtr, ref BSJCRightTabCtr);
            }
        }
        #endregion

        #region Label 居中_纠正信息
        /// <summary>
        /// 设置纠正信息居中显示
        /// </summary>
        private void SetCorrectLblLocation(string lblMsg)
        {
            int LocationX = 0;
            CorrectLbl.Text = lblMsg + "\r\n";
            // Centres the label horizontally and keeps its Y, e.g. page width 600 and label width
            // 200 gives X = (600 - 200) / 2 = 200.
            LocationX = (CorrectTabPage.Size.Width - CorrectLbl.Size.Width) / 2;
            CorrectLbl.Location = new System.Drawing.Point(LocationX, CorrectLbl.Location.Y);
        }
        #endregion
    }
}
