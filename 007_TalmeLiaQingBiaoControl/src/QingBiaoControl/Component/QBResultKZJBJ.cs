using DSkin.Forms;
using AlvorioSplitZBFile.JtSplitOptimization;
using Alvorio.KF11b.Bizlogic;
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
        private void SearchBtn_MouseClick(object sender, MouseEventArgs e)
        {
            if (xflTextBox.Text.Contains("-"))
            {
                new MessageForm("请选择查询条件！", 2).ShowDialog();
                return;
            }
            if (!IsNumeric(xflTextBox.Text))
            {
                new MessageForm("请选输入查询条件！", 2).ShowDialog();
                return;
            }
            if (combSelectType.SelectedItem != null && combCompareType.SelectedItem != null)
            {
                switch (combSelectType.SelectedItem.ToString() + combCompareType.SelectedItem.ToString())
                {
                    case "-":
                        DJGridXFLCompare("小于");
                        return;
                    case "=":
                        DJGridXFLCompare("等于");
                        return;
                    case "!=":
                        DJGridXFLCompare("不等于");
                        return;
                    case ">":
                        DJGridCECompare("大于");
                        return;
                    case ">=":
                        DJGridCECompare("大于等于");
                        return;
                    case "<":
                        DJGridCECompare("小于");
                        return;
                    default:
                        break;
                }
            }
            if (treeNodeName == "控制价（标底）编制")
            {
                KZJBJTBJDGridList.DataSource = ((QingBiao_Date)GetQingBiaoData()).listKzjBj_TbDj;
            }
            else if (treeNodeName == "招标工程量清单")
            {
                KZJBJTBJDGridList.DataSource = ((QingBiao_Date)GetQingBiaoData()).listKzjBj_CsfDj;
            }
            KZJBJTBJDGridList = (DSkin.Controls.DSkinGridList)formHelper.changeHeight(KZJBJTBJDGridList, false);
        }

        private void DJGridXFLCompare(string compareType)
        {
            try
            {
                if (xflTextBox.Text == "")
                {
                    if (treeNodeName == "控制价（标底）编制")
                    {
                        KZJBJTBJDGridList.DataSource = ((QingBiao_Date)GetQingBiaoData()).listKzjBj_TbDj;
                    }
                    else if (treeNodeName == "招标工程量清单")
                    {
                        KZJBJTBJDGridList.DataSource = ((QingBiao_Date)GetQingBiaoData()).listKzjBj_CsfDj;
                    }
                }
                else if (treeNodeName == "控制价（标底）编制")
                {
                    switch (compareType)
                    {
                        case "小于":
                            KZJBJTBJDGridList.DataSource =
                                ((QingBiao_Date)GetQingBiaoData()).listKzjBj_TbDj.Where(x => Convert.ToDouble(x.Zhongbiaojia.Replace(",", "")) < Convert.ToDouble("0" + xflTextBox.Text)).ToList();
                            break;
                        case "大于":
                            KZJBJTBJDGridList.DataSource =
                                ((QingBiao_Date)GetQingBiaoData()).listKzjBj_TbDj.Where(x => Convert.ToDouble(x.Zhongbiaojia.Replace(",", "")) > Convert.ToDouble(xflTextBox.Text)).ToList();
                            break;
                        case "等于":
                            KZJBJTBJDGridList.DataSource =
                                ((QingBiao_Date)GetQingBiaoData()).listKzjBj_TbDj.Where(x => Convert.ToDouble(x.Zhongbiaojia.Replace(",", "")) == Convert.ToDouble(xflTextBox.Text)).ToList();
                            break;
                        default:
                            KZJBJTBJDGridList.DataSource = ((QingBiao_Date)GetQingBiaoData()).listKzjBj_TbDj;
                            break;
                    }
                }
                else if (treeNodeName == "招标工程量清单")
                {
                    switch (compareType)
                    {
                        case "小于":
                            KZJBJTBJDGridList.DataSource =
                                ((QingBiao_Date)GetQingBiaoData()).listKzjBj_CsfDj.Where(x => Convert.ToDouble(x.gxh.Replace(",", "")) < Convert.ToDouble("0" + xflTextBox.Text)).ToList();
                            break;
                        case "大于":
                            KZJBJTBJDGridList.DataSource =
                                ((QingBiao_Date)GetQingBiaoData()).listKzjBj_CsfDj.Where(x => Convert.ToDouble(x.gxh.Replace(",", "")) > Convert.ToDouble(xflTextBox.Text)).ToList();
                            break;
                        case "等于":
                            KZJBJTBJDGridList.DataSource =
                                ((QingBiao_Date)GetQingBiaoData()).listKzjBj_CsfDj.Where(x => Convert.ToDouble(x.gxh.Replace(",", "")) == Convert.ToDouble(xflTextBox.Text)).ToList();
                            break;
                        default:
                            KZJBJTBJDGridList.DataSource = ((QingBiao_Date)GetQingBiaoData()).listKzjBj_CsfDj;
                            break;
                    }
                }
                KZJBJTBJDGridList = (DSkin.Controls.DSkinGridList)formHelper.changeHeight(KZJBJTBJDGridList, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Concat(new string[] { "请查询条件选择有误：", compareType, "\r\n", ex.Message, Environment.NewLine, ex.StackTrace }));
            }
        }
    }
}
