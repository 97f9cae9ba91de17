/*
 * Shows entries from the shared global list in twelve labels the caller passes in, then copies
 * what those labels show to the clipboard. There are two header labels, each with a column of five
 * value labels. BindDZBSTZInfo takes the list from GlobalQingBiao.gDate.gTbtz_Qdxx and drops
 * repeated Qdjmssh/MachineMac pairs. It then writes up to four pairs into the value labels.
 * CopyDZBSTZInfo reads all twelve labels back, not the list, so it copies the labels' current text
 * whether or not a bind has run.
 */
using DSkin.Controls;
using Alvorio.QB.QingBiaoModel;
using Alvorio.ZTBIntelligentEvaluation.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Alvorio.QB.QingBiaoFormHelper
{
	public class QingBiaoCheckFormHelper
	{
		/// <summary>
		/// Header label whose text begins the first clipboard line, followed by value labels 1 to
		/// 5.
		/// </summary>
		public DSkinLabel _QBJMSNOLbl;

		public DSkinLabel _QBJMSNOLblText1;

		public DSkinLabel _QBJMSNOLblText2;

		public DSkinLabel _QBJMSNOLblText3;

		public DSkinLabel _QBJMSNOLblText4;

		public DSkinLabel _QBJMSNOLblText5;

		public DSkinLabel _QBMACLbl;

		public DSkinLabel _QBMACLblText1;

		public DSkinLabel _QBMACLblText2;

		public DSkinLabel _QBMACLblText3;

		public DSkinLabel _QBMACLblText4;

		public DSkinLabel _QBMACLblText5;

		/// <summary>
		/// Only keeps references to the labels; no label text changes until BindDZBSTZInfo runs.
		/// </summary>
		public QingBiaoCheckFormHelper(DSkinLabel QBJMSNOLbl, DSkinLabel QBJMSNOLblText1, DSkinLabel QBJMSNOLblText2, DSkinLabel QBJMSNOLblText3, DSkinLabel QBJMSNOLblText4, DSkinLabel QBJMSNOLblText5, DSkinLabel QBMACLbl, DSkinLabel QBMACLblText1, DSkinLabel QBMACLblText2, DSkinLabel QBMACLblText3, DSkinLabel QBMACLblText4, DSkinLabel QBMACLblText5)
		{
			_QBJMSNOLbl = QBJMSNOLbl;
			_QBJMSNOLblText1 = QBJMSNOLblText1;
			_QBJMSNOLblText2 = QBJMSNOLblText2;
			_QBJMSNOLblText3 = QBJMSNOLblText3;
			_QBJMSNOLblText4 = QBJMSNOLblText4;
			_QBJMSNOLblText5 = QBJMSNOLblText5;
			_QBMACLbl = QBMACLbl;
			_QBMACLblText1 = QBMACLblText1;
			_QBMACLblText2 = QBMACLblText2;
			_QBMACLblText3 = QBMACLblText3;
			_QBMACLblText4 = QBMACLblText4;
			_QBMACLblText5 = QBMACLblText5;
		}

		public void BindDZBSTZInfo()
		{
			List<QingBiao_Data_TbTz_QingDanMessage> listQb = ((QingBiao_Data_TbTz_Qdxx)GlobalQingBiao.gDate.gTbtz_Qdxx).listTbTz_QingDanMessage;
			// Groups keep the first entry of each distinct pair, in order of first appearance:
			// [(A,m1),(A,m1),(B,m1)] becomes [(A,m1),(B,m1)].
			listQb = (from p in listQb
				group p by new
				{
					p.Qdjmssh,
					p.MachineMac
				} into g
				select g.First()).ToList();
			// With no entries, the labels keep whatever text they had before.
			if (listQb.Count <= 0)
			{
				return;
			}

			// Only four pairs are shown, and slot 5 gets "..." whenever there are four or more,
			// including exactly four.
			if (listQb.Count >= 4)
			{
				_QBJMSNOLblText1.Text = listQb[0].Qdjmssh;
				_QBMACLblText1.Text = listQb[0].MachineMac;
				_QBJMSNOLblText2.Text = listQb[1].Qdjmssh;
				_QBMACLblText2.Text = listQb[1].MachineMac;
				_QBJMSNOLblText3.Text = listQb[2].Qdjmssh;
				_QBMACLblText3.Text = listQb[2].MachineMac;
				_QBJMSNOLblText4.Text = listQb[3].Qdjmssh;
				_QBMACLblText4.Text = listQb[3].MachineMac;
				_QBJMSNOLblText5.Text = "...";
				_QBMACLblText5.Text = "...";
				return;
			}

			// For fewer than four pairs, only that many slots are written, and the rest keep their
			// earlier text.
			if (listQb.Count == 3)
			{
				_QBJMSNOLblText1.Text = listQb[0].Qdjmssh;
				_QBMACLblText1.Text = listQb[0].MachineMac;
				_QBJMSNOLblText2.Text = listQb[1].Qdjmssh;
				_QBMACLblText2.Text = listQb[1].MachineMac;
				_QBJMSNOLblText3.Text = listQb[2].Qdjmssh;
				_QBMACLblText3.Text = listQb[2].MachineMac;
				return;
			}

			if (listQb.Count == 2)
			{
				_QBJMSNOLblText1.Text = listQb[0].Qdjmssh;
				_QBMACLblText1.Text = listQb[0].MachineMac;
				_QBJMSNOLblText2.Text = listQb[1].Qdjmssh;
				_QBMACLblText2.Text = listQb[1].MachineMac;
				return;
			}

			if (listQb.Count == 1)
			{
				_QBJMSNOLblText1.Text = listQb[0].Qdjmssh;
				_QBMACLblText1.Text = listQb[0].MachineMac;
			}
		}

		public bool CopyDZBSTZInfo()
		{
			try
			{
				string jmsno = _QBJMSNOLbl.Text;
				string jmsno1 = _QBJMSNOLblText1.Text;
				string jmsno2 = _QBJMSNOLblText2.Text;
				string jmsno3 = _QBJMSNOLblText3.Text;
				string jmsno4 = _QBJMSNOLblText4.Text;
				string jmsno5 = _QBJMSNOLblText5.Text;
				string dzbid = _QBMACLbl.Text;
				string dzbid1 = _QBMACLblText1.Text;
				string dzbid2 = _QBMACLblText2.Text;
				string dzbid3 = _QBMACLblText3.Text;
				string dzbid4 = _QBMACLblText4.Text;
				string dzbid5 = _QBMACLblText5.Text;
				// Header "X", value "a" and four empty labels give the first line "X:a;;;;;".
				string shareInfo = jmsno + ":" + jmsno1 + ";" + jmsno2 + ";" + jmsno3 + ";" + jmsno4 + ";" + jmsno5 + ";\n" + dzbid + ":" + dzbid1 + ";" + dzbid2 + ";" + dzbid3 + ";" + dzbid4 + ";" + dzbid5 + ";";
				// Clipboard access needs an STA thread; any exception is logged below and reported
				// as false.
				System.Windows.Forms.Clipboard.SetDataObject(shareInfo);
				return true;
			}
			catch (Exception ex)
			{
				// The caller only gets false, and the message and stack trace go to the log.
				Log.Write2LogFiles("错误信息" + ex.Message + Environment.NewLine + ex.StackTrace);
				return false;
			}
		}
	}
}
