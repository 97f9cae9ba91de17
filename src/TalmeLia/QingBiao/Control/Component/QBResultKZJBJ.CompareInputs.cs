/*
 * Filters the global price-record list by the text in the rule-I box and binds the matches to the
 * result grid, triggered by a left click on the button or by Enter in the box. A record matches
 * when its material, labor, machine or overhead display value, with a fixed marker phrase removed,
 * equals the trimmed input. Two combo-box handlers adjust a label's text and a symbol label's
 * visibility from the current selection.
 */
using Alvorio.CommonUI.Forms;
using Alvorio.QB.QingBiaoModel;
using TalmeLia.QingBiao.Control.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DSkin.Forms;
using System.Reflection;
using DSkin.Controls;
using System.Diagnostics;

namespace TalmeLia.QingBiao.Control.Component
{
    public partial class QBResultKZJBJ : DSkinUserControl
    {
        #region 页面事件
        /// <summary>
        ///通用检测（标底） 符合条件的规定I
        /// </summary>
        private void XFLRCJDDYBtn_MouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks run the filter; the Enter-key handler builds a synthetic left click
            // so it reaches this path too.
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    // Blank or whitespace-only input shows a dialog and returns, so the grid keeps
                    // whatever data source it already had.
                    if (XFLRCJDDYTBox.Text.Trim() == "")//根据判定条件为空判断  点选是否位判定条件*
                    {
                        new MessageForm("规定I未填写！", 2).ShowDialog();
                        return;
                    }
                    List<QingBiao_Data_KzjBj_RcjDj> listKzjbj_rcjDj = new List<QingBiao_Data_KzjBj_RcjDj>();//用于接收符合条件的内容
                    if (XFLRCJDDYTBox.Text.Trim() == "")//根据判定条件为空判断  点选是否位判定条件*
                    {
                        this.KZJBJRCJGridList.DataSource = GlobalQingBiao.gDate.listKzjBj_RcjDj;
                        this.KZJBJTBJDGridList = (DSkin.Controls.DSkinGridList)formHelper.SetToolTip(this.KZJBJTBJDGridList, false);
                    }
                    else
                    {
                        // Each record is added at most once: the first of the four price fields
                        // that matches adds it, and continue skips the rest. For example, with
                        // input "12.5", a record whose material and labor values both read "12.5"
                        // is added a single time.
                        foreach (QingBiao_Data_KzjBj_RcjDj item in GlobalQingBiao.gDate.listKzjBj_RcjDj)
                        {
                            // The match is exact string equality on the value's text form, with
                            // only the input trimmed. No number parsing is done, so "12.50" does
                            // not match "12.5".
                            if (item.ShowMaterialUnitPrice.ToString().Replace("所包含的数据点未", "") == XFLRCJDDYTBox.Text.Trim())
                            {
                                listKzjbj_rcjDj.Add(item);
                                continue;
                            }
                            if (item.ShowLaborUnitPrice.ToString().Replace("所包含的数据点未", "") == XFLRCJDDYTBox.Text.Trim())
                            {
                                listKzjbj_rcjDj.Add(item);
                                continue;
                            }
                            if (item.ShowMachineUnitPrice.ToString().Replace("所包含的数据点未", "") == XFLRCJDDYTBox.Text.Trim())
                            {
                                listKzjbj_rcjDj.Add(item);
                                continue;
                            }
                            if (item.ShowOverheadUnitPrice.ToString().Replace("所包含的数据点未", "") == XFLRCJDDYTBox.Text.Trim())
                            {
                                listKzjbj_rcjDj.Add(item);
                                continue;
                            }

                        }

                        // The grid always gets a fresh list, so when nothing matches it is bound
                        // to an empty list and shows no rows.
                        this.KZJBJRCJGridList.DataSource = listKzjbj_rcjDj; //符合条件的信息显示到列表
                        this.KZJBJTBJDGridList = (DSkin.Controls.DSkinGridList)formHelper.SetToolTip(this.KZJBJTBJDGridList, false);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged with the method name, the assembly name, the stack
                    // trace and the line number of its first frame, then swallowed; the user sees
                    // no message.
                    Alvorio.ZTBIntelligentEvaluation.Common.Log.Write2LogFiles(new StackTrace(new StackFrame(0)).GetFrame(0).GetMethod().Name + "：" + ex.ToString() + Assembly.GetExecutingAssembly().GetName().Name + ex.StackTrace + "Line " + new StackTrace(ex, true).GetFrame(0).GetFileLineNumber());

                }
            }
        }

        /// <summary>
        /// 规定I回车事件
        /// </summary>
        private void XFLDYTBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The zero coordinates and click count do not matter, because the click handler
                // reads only the button.
                XFLRCJDDYBtn_MouseClick(sender, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));//调用批量操作
            }
        }

        /// <summary>
        /// 判断条件选择
        /// </summary>

        private void combSelectType_TextChanged(object sender, EventArgs e)
        {
            // Only the "所有" selection adds the unit suffix in full-width parentheses; any other
            // selection, or none, gives the plain label followed by a colon.
            if (combSelectType.SelectedItem != null && combSelectType.SelectedItem.ToString() == "所有")
            {
                BFHTBJDDDYLbl.Text = Properties.Resources.detectionKzjBj + "（" + Properties.Resources.unit_Quan + "）：";
                return;
            }
            else
            {
                BFHTBJDDDYLbl.Text = Properties.Resources.detectionKzjBj+":";
            }
        }


        private void combCompareType_TextChanged(object sender, EventArgs e)
        {
            // A null selection or any text other than "大于等于" hides the symbol label.
            if (combCompareType.SelectedItem == null || combCompareType.SelectedItem.ToString() != "大于等于")
            {
                symbolLbl.Visible = false;
                return;
            }
            else
            {
                symbolLbl.Visible = true;
            }
        }
        #endregion
        #region protected
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on an explicit dispose, not from a
            // finalizer; the base class is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
