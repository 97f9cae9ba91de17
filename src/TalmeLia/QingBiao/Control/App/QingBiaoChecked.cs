/*
 * Shows the result of a bid-file check. On load, the message type picks a success or warning look,
 * and up to five lock-serial and machine-code label pairs are filled from the global bid-feature
 * list after removing duplicates. The detail image and icon both open a QingBiaoResult dialog
 * owned by the source form. The copy icon reads the label texts back into two lines on the
 * clipboard. Closing calls GlobalQingBiao.InitQB before the form closes.
 */
using static Alvorio.QB.QingBiaoCommon.MyEnum;
using Alvorio.QB.QingBiaoModel;
using Alvorio.CommonUI.Forms;
using TalmeLia.QingBiao.Control.Properties;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DSkin.Forms;

namespace TalmeLia.QingBiao.Control.App
{
    public partial class QingBiaoChecked : DSkinForm
    {
        //1.校验通过界面 2.校验失败界面
        private int _msgType = 0;
        /// <summary>
        /// Only read when _msgType is 2, where the count appears in the headline text.
        /// </summary>
        private int _errCnt = 0;
        /// <summary>
        /// 传入来源窗体引用，在此窗体传递到下一个窗体时，使用返回上一个窗体时，重新打开来源窗体
        /// </summary>
        private DSkinForm _baseForm = null;
        public QingBiaoChecked()
        {
            InitializeComponent();
        }
        public QingBiaoChecked(int msgType, int errCnt, DSkinForm baseForm)
        {
            // Kept so the result dialogs can receive the source form and be shown modally over it.
            _baseForm = baseForm;
            InitializeComponent();
            _msgType = msgType;
            _errCnt = errCnt;
        }

        private void QingBiaoChecked_Load(object sender, EventArgs e)
        {
            // Any other value leaves the designer's icon, headline and empty value labels
            // untouched. That includes the default 0 from the parameterless constructor.
            if (_msgType == 1) // 验证成功
            {
                QBCheckedPic.Image = Resources.success;
                QBCheckedMsg.ForeColor = Color.FromArgb(61, 146, 245);
                QBCheckedMsg.Text = "验证通过";
                GetDZBSTZInfo();
            }
            else if (_msgType == 2) // 验证不通过
            {
                QBCheckedPic.Image = Resources.warn;
                QBCheckedMsg.ForeColor = Color.FromArgb(240, 47, 102);
                QBCheckedMsg.Text = "成功验证" + this._errCnt.ToString() + "个应答文件";
                GetDZBSTZInfo();
            }
        }
        /// <summary>
        /// 获取应答文件电子投标中的机械序列及标识
        /// </summary>
        private void GetDZBSTZInfo()
        {
            // The list is read from the shared global state, so it must be filled before this form
            // loads.
            var listBidFeature = ((QingBiao_Data_TbTz_Qdxx)GlobalQingBiao.gDate.gTbtz_Qdxx).listTbTz_QingDanMessage;
            // Groups by the serial and MAC pair compared by value and keeps the first entry of
            // each group in list order. For example, [S1/M1, S1/M1, S2/M2] becomes [S1/M1, S2/M2].
            listBidFeature = listBidFeature.GroupBy(m => new { m.Qdjmssh, m.MachineMac }).Select(g => g.First()).ToList();
            // Counts 1 to 3 fill exactly that many pairs. A count of four or more fills the first
            // four pairs and the fifth slot, and entries beyond the fifth are not shown. An empty
            // list fills nothing.
            if (listBidFeature.Count == 2)
            {
                QBJMSNOLblText1.Text = listBidFeature[0].Qdjmssh;
                QBMACLblText1.Text = listBidFeature[0].MachineMac;
                QBJMSNOLblText2.Text = listBidFeature[1].Qdjmssh;
                QBMACLblText2.Text = listBidFeature[1].MachineMac;
            }
            else if (listBidFeature.Count >= 4)
            {
                QBJMSNOLblText1.Text = listBidFeature[0].Qdjmssh;
                QBMACLblText1.Text = listBidFeature[0].MachineMac;
                QBJMSNOLblText2.Text = listBidFeature[1].Qdjmssh;
                QBMACLblText2.Text = listBidFeature[1].MachineMac;
                QBJMSNOLblText3.Text = listBidFeature[2].Qdjmssh;
                QBMACLblText3.Text = listBidFeature[2].MachineMac;
                QBJMSNOLblText4.Text = listBidFeature[3].Qdjmssh;
                QBMACLblText4.Text = listBidFeature[3].MachineMac;
                // When exactly four pairs remain, the fifth slot gets fixed fallback texts instead
                // of data.
                QBJMSNOLblText5.Text = listBidFeature.Count >= 5 ? listBidFeature[4].Qdjmssh : "示例单位";
                QBMACLblText5.Text = listBidFeature.Count >= 5 ? listBidFeature[4].MachineMac : "无";
            }
            else if (listBidFeature.Count == 3)
            {
                QBJMSNOLblText1.Text = listBidFeature[0].Qdjmssh;
                QBMACLblText1.Text = listBidFeature[0].MachineMac;
                QBJMSNOLblText2.Text = listBidFeature[1].Qdjmssh;
                QBMACLblText2.Text = listBidFeature[1].MachineMac;
                QBJMSNOLblText3.Text = listBidFeature[2].Qdjmssh;
                QBMACLblText3.Text = listBidFeature[2].MachineMac;
            }
            else if (listBidFeature.Count == 1)
            {
                QBJMSNOLblText1.Text = listBidFeature[0].Qdjmssh;
                QBMACLblText1.Text = listBidFeature[0].MachineMac;
            }
        }

        //返回应答文件
        private void SearchDetailBtnPBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Right and middle clicks are ignored, here and in every other click handler of this
            // form.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // Both detail actions build the same dialog with the same source form. They differ
            // only in the last argument, 1 here and 2 for the detail icon.
            QingBiaoResult QingBiaoResult = new QingBiaoResult(FromPage.标书检查, this._baseForm, 1);
            QingBiaoResult.ShowDialog(this._baseForm);
        }

        //关闭当前窗口
        private void lblClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // The global data is reset before the window closes, so it no longer holds this run's
            // bid features.
            GlobalQingBiao.InitQB();//添加了清空全局变量
            this.Close();
        }
        //成功验证应答文件--查看详细
        private void QBCheckedDetail_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            QingBiaoResult QingBiaoResult = new QingBiaoResult(FromPage.标书检查, this._baseForm, 2);
            QingBiaoResult.ShowDialog(this._baseForm);
        }
        //成功验证应答文件--复制
        private void QBCheckedCopy_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // Pieces are the caption, a colon, the five serial values separated by spaces, and
            // CRLF. With two values this gives "加密锁序号:S1 S2" followed by three spaces and CRLF,
            // because the empty labels still contribute their separators.
            string[] strs = new string[12];
            strs[0] = QBJMSNOLbl.Text;
            strs[1] = ":";
            strs[2] = QBJMSNOLblText1.Text;
            strs[3] = " ";
            strs[4] = QBJMSNOLblText2.Text;
            strs[5] = " ";
            strs[6] = QBJMSNOLblText3.Text;
            strs[7] = " ";
            strs[8] = QBJMSNOLblText4.Text;
            strs[9] = " ";
            strs[10] = QBJMSNOLblText5.Text;
            strs[11] = "\r\n";

            // The first slot holds the whole serial line, so the result is that line followed by
            // the machine-code line built the same way.
            string[] macStrs = new string[13];
            macStrs[0] = string.Concat(strs);
            macStrs[1] = QBMACLbl.Text;
            macStrs[2] = ":";
            macStrs[3] = QBMACLblText1.Text;
            macStrs[4] = " ";
            macStrs[5] = QBMACLblText2.Text;
            macStrs[6] = " ";
            macStrs[7] = QBMACLblText3.Text;
            macStrs[8] = " ";
            macStrs[9] = QBMACLblText4.Text;
            macStrs[10] = " ";
            macStrs[11] = QBMACLblText5.Text;
            macStrs[12] = "\r\n";
            string copyStr = string.Concat(macStrs);

            Clipboard.SetDataObject(copyStr);
            // The modal confirmation runs after the clipboard write has returned.
            MessageForm mess = new MessageForm("复制成功", 1);
            mess.ShowDialog();
        }
    }
}
