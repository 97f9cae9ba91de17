/*
 * Runs the search button for a grid that lists KZJBJ unit-price rows. The handler checks the text
 * in xflTextBox, then joins the two combo box selections into a key and hands the filtering to
 * DJGridXFLCompare or DJGridCECompare. If no key matches, it rebinds the full list. The filter
 * methods and the handler share treeNodeName, the lists in GlobalQingBiao.gDate and the
 * KZJBJTBJDGridList field. Each path that rebinds the grid passes it through formHelper.SetToolTip
 * afterwards.
 */
using DSkin.Forms;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Alvorio.QB.QingBiaoModel;
using Alvorio.QB.QingBiaoHelper;
using Alvorio.CommonUI.Forms;

namespace TalmeLia.QingBiao.Control.Component
{
    public partial class QBResultKZJBJ : DSkin.Controls.DSkinUserControl
    {
        /// <summary>
        /// On invalid input this shows a modal message and returns. A recognised selection pair
        /// filters the grid and returns. Anything else restores the unfiltered list.
        /// </summary>
        private void SearchBtn_MouseClick(object sender, MouseEventArgs e)
        {
            // Any hyphen in the text is rejected before the numeric check runs.
            if (xflTextBox.Text.Contains("-"))
            {
                new MessageForm("请选择查询条件！", 2).ShowDialog();
                return;
            }
            // Only text that passes QingBiaoCommonHelper.CheckIsNum gets as far as the selection
            // switch and the filter methods.
            if (!QingBiaoCommonHelper.CheckIsNum(xflTextBox.Text))
            {
                new MessageForm("请选输入查询条件！", 2).ShowDialog();
                return;
            }
            if (combSelectType.SelectedItem != null && combCompareType.SelectedItem != null)
            {
                // The key is the two selection strings joined, so "占比" with "小于" gives "占比小于",
                // which calls DJGridXFLCompare("小于").
                switch (combSelectType.SelectedItem.ToString() + combCompareType.SelectedItem.ToString())
                {
                    case "占比小于":
                        DJGridXFLCompare("小于");
                        return;
                    case "占比等于":
                        DJGridXFLCompare("等于");
                        return;
                    case "占比大于":
                        DJGridXFLCompare("大于");
                        return;
                    case "对比值大于":
                        DJGridCECompare("大于");
                        return;
                    case "对比值等于":
                        DJGridCECompare("等于");
                        return;
                    case "对比值小于":
                        DJGridCECompare("小于");
                        return;
                    default:
                        break;
                }
            }
            // This is reached when either selection is null or the pair matches no case. Any node
            // name other than these two leaves DataSource unchanged.
            if (treeNodeName == "后四分之三投标单位投标单价判断")
            {
                KZJBJTBJDGridList.DataSource = GlobalQingBiao.gDate.listKzjBj_TbDj;
            }
            else if (treeNodeName == "招标工程量清单")
            {
                KZJBJTBJDGridList.DataSource = GlobalQingBiao.gDate.listKzjBj_CsfDj;
            }
            // The result of SetToolTip is cast back and stored in the field, so the field
            // afterwards refers to whatever that call returns.
            KZJBJTBJDGridList = (DSkin.Controls.DSkinGridList)formHelper.SetToolTip(KZJBJTBJDGridList, false);
        }

        /// <summary>
        /// Filters the current node's list by comparing each row's ShowUnitPercent, parsed as a
        /// double, with the number typed in xflTextBox.
        /// </summary>
        private void DJGridXFLCompare(string compareType)
        {
            try
            {
                // Empty text skips filtering and rebinds the full list for the node.
                if (xflTextBox.Text == "")
                {
                    if (treeNodeName == "后四分之三投标单位投标单价判断")
                    {
                        KZJBJTBJDGridList.DataSource = GlobalQingBiao.gDate.listKzjBj_TbDj;
                    }
                    else if (treeNodeName == "招标工程量清单")
                    {
                        KZJBJTBJDGridList.DataSource = GlobalQingBiao.gDate.listKzjBj_CsfDj;
                    }
                }
                else if (treeNodeName == "后四分之三投标单位投标单价判断")
                {
                    switch (compareType)
                    {
                        case "小于":
                            // Commas are removed before parsing, so "1,250.5" becomes 1250.5. Here
                            // "0" is put in front of the text, so "5" parses as "05", which is 5.
                            KZJBJTBJDGridList.DataSource =
                                GlobalQingBiao.gDate.listKzjBj_TbDj.Where(x => Convert.ToDouble(x.ShowUnitPercent.Replace(",", "")) < Convert.ToDouble("0" + xflTextBox.Text)).ToList();
                            break;
                        case "大于":
                            KZJBJTBJDGridList.DataSource =
                                GlobalQingBiao.gDate.listKzjBj_TbDj.Where(x => Convert.ToDouble(x.ShowUnitPercent.Replace(",", "")) > Convert.ToDouble(xflTextBox.Text)).ToList();
                            break;
                        case "等于":
                            KZJBJTBJDGridList.DataSource =
                                GlobalQingBiao.gDate.listKzjBj_TbDj.Where(x => Convert.ToDouble(x.ShowUnitPercent.Replace(",", "")) == Convert.ToDouble(xflTextBox.Text)).ToList();
                            break;
                        default:
                            KZJBJTBJDGridList.DataSource = GlobalQingBiao.gDate.listKzjBj_TbDj;
                            break;
                    }
                }
                else if (treeNodeName == "招标工程量清单")
                {
                    // These are the same three comparisons as above, applied to listKzjBj_CsfDj.
                    switch (compareType)
                    {
                        case "小于":
                            KZJBJTBJDGridList.DataSource =
                                GlobalQingBiao.gDate.listKzjBj_CsfDj.Where(x => Convert.ToDouble(x.ShowUnitPercent.Replace(",", "")) < Convert.ToDouble("0" + xflTextBox.Text)).ToList();
                            break;
                        case "大于":
                            KZJBJTBJDGridList.DataSource =
                                GlobalQingBiao.gDate.listKzjBj_CsfDj.Where(x => Convert.ToDouble(x.ShowUnitPercent.Replace(",", "")) > Convert.ToDouble(xflTextBox.Text)).ToList();
                            break;
                        case "等于":
                            KZJBJTBJDGridList.DataSource =
                                GlobalQingBiao.gDate.listKzjBj_CsfDj.Where(x => Convert.ToDouble(x.ShowUnitPercent.Replace(",", "")) == Convert.ToDouble(xflTextBox.Text)).ToList();
                            break;
                        default:
                            KZJBJTBJDGridList.DataSource = GlobalQingBiao.gDate.listKzjBj_CsfDj;
                            break;
                    }
                }
                // The tooltip is reapplied after every branch, including the empty-text reset.
                KZJBJTBJDGridList = (DSkin.Controls.DSkinGridList)formHelper.SetToolTip(KZJBJTBJDGridList, false);
            }
            catch (Exception ex)
            {
                // Where is evaluated inside ToList before the assignment. So a row whose
                // ShowUnitPercent fails to parse ends up here with the grid's DataSource
                // unchanged. The message then shows the compare type, the exception text and the
                // stack trace.
                MessageBox.Show(string.Concat(new string[] { "请查询条件选择有误：", compareType, "\r\n", ex.Message, Environment.NewLine, ex.StackTrace }));
            }
        }
    }
}
