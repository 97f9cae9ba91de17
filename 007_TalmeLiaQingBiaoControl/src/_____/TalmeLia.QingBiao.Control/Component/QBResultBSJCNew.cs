using DSkin.Controls;
using DSkin.DirectUI;
using Alvorio.QB.QingBiaoModel;
using TalmeLia.QingBiao.Control.Template;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;

namespace TalmeLia.QingBiao.Control.Component
{
	public partial class QBResultBSJCNew : DSkinUserControl
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private DSkinTreeViewNode getTreeViewChildNode(DSkinTreeViewNode wjjyNode)
		{
			List<QingBiao_Set_DQCheckInfoMx> list = ((QingBiao_Set)ah()).showDQCheckInfo;
			if (w == null)
			{
				w = y;
			}
			List<QingBiao_Set_DQCheckInfoMx> checkInfos = list.Where(w).ToList();
			for (int i = 0; i < JHC2y3Vde89dKOh2tPb(checkInfos); i++)
			{
				QingBiao_Set_DQCheckInfoMx item2 = checkInfos[i];
				string tableName = qMh4NdVNvRt3nAgH7kN(v20AmTV9DeBS78SITPN(item2)) ? "" : (string)v20AmTV9DeBS78SITPN(item2);
				string text = (string)WJEQaEVvmeModcTkGoB(item2);
				if (!ai(item2) || !Kl6jQTq6LtkTdhK9tC(EFY4UEVTcwJb6uyQhOZ(item2), a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(614)))
				{
					continue;
				}
				TableDic.Add(text, tableName);
				if (resultFrom == 1 && Kl6jQTq6LtkTdhK9tC(text, a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(626)) && onj9t8VUocYYV5sk3s8(tableName) > 0)
				{
					DSkinTreeViewNode item3 = new DSkinTreeViewNode();
					PstItX75EpDyt3mesi(item3, oospdYVp3xH4acLldNR(new object[]
					{
						text,
						a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(644),
						onj9t8VUocYYV5sk3s8(tableName),
						a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(650)
					}));
					sIG3OD5GXwlyUkf19F(item3, 1);
					eYOfnEJSGxLJyQdruH(item3, z(typeof(BSJCTViewNodeErrorLightTemplate).TypeHandle));
					wjjyNode.Nodes.Add(item3);
				}
				else if (resultFrom == 1 && Kl6jQTq6LtkTdhK9tC(text, a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(656)) && onj9t8VUocYYV5sk3s8(tableName) < 1)
				{
					DSkinTreeViewNode tPMChx3 = new DSkinTreeViewNode();
					PstItX75EpDyt3mesi(tPMChx3, text);
					sIG3OD5GXwlyUkf19F(tPMChx3, 1);
					eYOfnEJSGxLJyQdruH(tPMChx3, z(typeof(BSJCTViewNodeRightLightTemplate).TypeHandle));
					wjjyNode.Nodes.Add(tPMChx3);
				}
				else if (onj9t8VUocYYV5sk3s8(tableName) > 0)
				{
					DSkinTreeViewNode tPMChRr = new DSkinTreeViewNode();
					PstItX75EpDyt3mesi(tPMChRr, oospdYVp3xH4acLldNR(new object[]
					{
						text,
						a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(674),
						onj9t8VUocYYV5sk3s8(tableName),
						a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(680)
					}));
					sIG3OD5GXwlyUkf19F(tPMChRr, 1);
					eYOfnEJSGxLJyQdruH(tPMChRr, z(typeof(BSJCTViewNodeErrorDarkTemplate).TypeHandle));
					wjjyNode.Nodes.Add(tPMChRr);
				}
				else
				{
					DSkinTreeViewNode tPMChx5 = new DSkinTreeViewNode();
					PstItX75EpDyt3mesi(tPMChx5, text);
					sIG3OD5GXwlyUkf19F(tPMChx5, 1);
					eYOfnEJSGxLJyQdruH(tPMChx5, z(typeof(BSJCTViewNodeRightDarkTemplate).TypeHandle));
					wjjyNode.Nodes.Add(tPMChx5);
				}
			}
			return wjjyNode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ChangeTBTZResult(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
		{
			getTBTZ((string)gRk3KgVmbMjRgHCrREX(fChN43VgUbwkTP5sREy(e)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getTBTZ(string tzStr)
		{
			try
			{
				if (!qMh4NdVNvRt3nAgH7kN(tzStr) && Kl6jQTq6LtkTdhK9tC(tzStr, a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(686)))
				{
					qjNdsZVlHt6unSAoSk4(XMMCTextLbl, kaUiADV35KQTf5ggg4q(aj(mDaDptVhE3ykZHrClMs())));
					qjNdsZVlHt6unSAoSk4(ZBDLTextLbl, XVMyqgVPpXh7gD9CcvG(aj(mDaDptVhE3ykZHrClMs())));
					qjNdsZVlHt6unSAoSk4(BDBMTextLbl, kwF6TdV7ok0jtCPqp0T(aj(mDaDptVhE3ykZHrClMs())));
					qjNdsZVlHt6unSAoSk4(TBDWTextLbl, Dpe4c4VacDRHqOd5DAw(aj(mDaDptVhE3ykZHrClMs())));
					qjNdsZVlHt6unSAoSk4(TBZJTextLbl, vxou91VJEndf7uk4KA2(aj(mDaDptVhE3ykZHrClMs())));
					if (Kl6jQTq6LtkTdhK9tC(AikBkgVSDIiAUVITVAD(XMMCTextLbl), a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(698)))
					{
						LSdj8uV5piD2j4t8kAV(XMMCTextLbl, false);
						LSdj8uV5piD2j4t8kAV(XMMCLbl, false);
						qAIGwCVLGlAcw6jwUle(QDXXGridList, new Point(9, 25));
					}
					if (Kl6jQTq6LtkTdhK9tC(AikBkgVSDIiAUVITVAD(ZBDLTextLbl), a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(706))
						|| Kl6jQTq6LtkTdhK9tC(AikBkgVSDIiAUVITVAD(BDBMTextLbl), a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(714))
						|| Kl6jQTq6LtkTdhK9tC(AikBkgVSDIiAUVITVAD(TBDWTextLbl), a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(722))
						|| Kl6jQTq6LtkTdhK9tC(AikBkgVSDIiAUVITVAD(TBZJTextLbl), a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(730)))
					{
						LSdj8uV5piD2j4t8kAV(ZBDLTextLbl, false);
						ZBDLLbl.Visible = false;
						LSdj8uV5piD2j4t8kAV(BDBMTextLbl, false);
						BDBMLbl.Visible = false;
						LSdj8uV5piD2j4t8kAV(TBDWTextLbl, false);
						LSdj8uV5piD2j4t8kAV(TBDWLbl, false);
						LSdj8uV5piD2j4t8kAV(TBZJTextLbl, false);
						TBZJLbl.Visible = false;
						qAIGwCVLGlAcw6jwUle(QDXXGridList, new Point(9, 19));
					}
					UwiOHpVDW5ZhoKhiZRD(QDXXGridList, ((QingBiao_Data_TbTz_Qdxx)aj(mDaDptVhE3ykZHrClMs())).listTbTz_QingDanMessage);
					QDXXGridList = (DSkinGridList)wNHKWOV8O102Q3ysGGQ(formHelper, QDXXGridList, false);
					JA0CS2eFSD5P8NU781(formHelper, QDXXTabPage, eHGycA17UgSihDWxcV(BSJCRightTabCtr), BSJCRightTabCtr);
					return;
				}
				if (pOx646VqR9oOHNrR8ed(((QingBiao_Date)mDaDptVhE3ykZHrClMs()).listBidFeature) > 0)
				{
					qjNdsZVlHt6unSAoSk4(BSBDBMLblText, U1ZYfvV0405sDMqsKQO(((QingBiao_Date)mDaDptVhE3ykZHrClMs()).listBidFeature[0]));
					qjNdsZVlHt6unSAoSk4(BSBDMCLblText, iU0vlnVXc8vcLj6JLZM(((QingBiao_Date)mDaDptVhE3ykZHrClMs()).listBidFeature[0]));
					qjNdsZVlHt6unSAoSk4(BSJQTZMLblText, oOIPQgVO94EXUsga5PU(((QingBiao_Date)mDaDptVhE3ykZHrClMs()).listBidFeature[0]));
					qjNdsZVlHt6unSAoSk4(BSJSDWLblText, ak(((QingBiao_Date)mDaDptVhE3ykZHrClMs()).listBidFeature[0]));
					qjNdsZVlHt6unSAoSk4(BSSCSJLblText, jVnp8EVce5sVqtumw6R(((QingBiao_Date)mDaDptVhE3ykZHrClMs()).listBidFeature[0]));
					qjNdsZVlHt6unSAoSk4(BSTBDWLblText, nnXX01VQfrdBUkxdsrw(((QingBiao_Date)mDaDptVhE3ykZHrClMs()).listBidFeature[0]));
					qjNdsZVlHt6unSAoSk4(BSWYBSFLblText, al(((QingBiao_Date)mDaDptVhE3ykZHrClMs()).listBidFeature[0]));
					qjNdsZVlHt6unSAoSk4(BSXMMCLblText, nSPV80VWKNY251uOrby(((QingBiao_Date)mDaDptVhE3ykZHrClMs()).listBidFeature[0]));
					qjNdsZVlHt6unSAoSk4(BSZBDLLblText, yCNDAIVfVaZ8LStkvtT(((QingBiao_Date)mDaDptVhE3ykZHrClMs()).listBidFeature[0]));
				}
				else
				{
					qjNdsZVlHt6unSAoSk4(BSBDBMLblText, a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(738));
					qjNdsZVlHt6unSAoSk4(BSBDMCLblText, a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(746));
					qjNdsZVlHt6unSAoSk4(BSJQTZMLblText, a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(754));
					qjNdsZVlHt6unSAoSk4(BSJSDWLblText, a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(762));
					qjNdsZVlHt6unSAoSk4(BSSCSJLblText, a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(770));
					qjNdsZVlHt6unSAoSk4(BSTBDWLblText, a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(778));
					qjNdsZVlHt6unSAoSk4(BSWYBSFLblText, a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(786));
					qjNdsZVlHt6unSAoSk4(BSXMMCLblText, a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(794));
					qjNdsZVlHt6unSAoSk4(BSZBDLLblText, a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(802));
				}
				JA0CS2eFSD5P8NU781(formHelper, BSXXTabPage, eHGycA17UgSihDWxcV(BSJCRightTabCtr), BSJCRightTabCtr);
			}
			catch (Exception exception)
			{
				d49TSyCpEFl0Q5SMlp(RREQMSo9CmFVvGV96i(a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(810), HoNgytAWBvq3eLA20x(exception), ZyFMs7bA8bChU7Kx9f(), fsSeF8Ma6g40PjBeaO(exception)));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ChangeWJJYResult(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
		{
			string text = (string)gRk3KgVmbMjRgHCrREX(fChN43VgUbwkTP5sREy(e));
			if (!qMh4NdVNvRt3nAgH7kN(text))
			{
				text = ((text.IndexOf(a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(832)) <= -1) ? text : YGvI4IVy2VTB1QkpxhR(text, 0, xjf3V5VkJpxsUA1cJ7h(text, a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(838))));
				ShowWJJYResult(TableDic[text], text);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowWJJYResult(string tableName, string mc)
		{
			Color color = uApueCguRRHj36xwRF(169, 187, 239);
			FHUKuCGeSUClGA0DO7(OLcHR7sqCKtWSCM0aU(gdmhiaYmf6QfINjLDZ(WJJYGridList)), color);
			ag(OLcHR7sqCKtWSCM0aU(gdmhiaYmf6QfINjLDZ(WJJYGridList)), 1);
			wBLTObVKplhrgpjwoLP(OLcHR7sqCKtWSCM0aU(gdmhiaYmf6QfINjLDZ(WJJYGridList)), color);
			if (onj9t8VUocYYV5sk3s8(tableName) <= 0)
			{
				SetCorrectLblLocation(mc);
				JA0CS2eFSD5P8NU781(formHelper, CorrectTabPage, eHGycA17UgSihDWxcV(BSJCRightTabCtr), BSJCRightTabCtr);
				return;
			}
			WJJYGridList.Columns.Clear();
			QBItemResult itemResult = new QBItemResult();
			if (!am(ae()))
			{
				itemResult = (QBItemResult)akO6pWV6lxOSR9PqpIa(tableName, color, WJJYGridList);
			}
			else
			{
				itemResult = (QBItemResult)sBF1lpVFlJCJRhlH7SB(tableName, color, WJJYGridList);
			}
			foreach (DSkinGridListColumn itemEM in itemResult.listColumn)
			{
				WJJYGridList.Columns.Add(itemEM);
			}
			YRE6IrVVFB69UdtR0RV(WJJYGridList, true);
			WJJYGridList.DataSource = an(itemResult);
			WJJYGridList = (DSkinGridList)wNHKWOV8O102Q3ysGGQ(formHelper, WJJYGridList, false);
			JA0CS2eFSD5P8NU781(formHelper, WJJYTabPage, eHGycA17UgSihDWxcV(BSJCRightTabCtr), BSJCRightTabCtr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetCorrectLblLocation(string lblMsg)
		{
			CorrectLbl.Text = aFQ45a4a7i6sADbpBG(lblMsg, a.jlu9VlUx8l7734CVMZ.ZZjUuhaX4(844));
			Size size2 = ZJ4GibVjVhTMBcxBL0A(CorrectTabPage);
			int x = (size2.Width - ZJ4GibVjVhTMBcxBL0A(CorrectLbl).Width) / 2;
			qAIGwCVLGlAcw6jwUle(CorrectLbl, new System.Drawing.Point(x, ChP82VVt7Mnv1rOolba(CorrectLbl).Y));
		}
	}
}
