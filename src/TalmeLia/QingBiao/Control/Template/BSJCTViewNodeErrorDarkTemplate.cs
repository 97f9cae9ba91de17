/*
 * Renders one tree node in an error style and manages selection highlighting. On load it copies
 * the bound node's text and name onto the label. On click it walks every group's child nodes: it
 * highlights this template through JudgeCheckItem, and for each other child it sets the background
 * to white and hides its "BordenLbl" side bar.
 */
using System.Drawing;
using DSkin.Controls;
using DSkin.DirectUI;

namespace TalmeLia.QingBiao.Control.Template
{
	public partial class BSJCTViewNodeErrorDarkTemplate : DSkinTreeViewNodeTemplate
	{
		public BSJCTViewNodeErrorDarkTemplate()
		{
			InitializeComponent();
			errColor = Color.FromArgb(240, 47, 102);
			rightColor = Color.FromArgb(61, 146, 245);
			errBackColor = Color.FromArgb(255, 247, 249);
			rightBackColor = Color.FromArgb(244, 248, 255);
		}

		public BSJCTViewNodeErrorDarkTemplate(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			errColor = Color.FromArgb(240, 47, 102);
			rightColor = Color.FromArgb(61, 146, 245);
			errBackColor = Color.FromArgb(255, 247, 249);
			rightBackColor = Color.FromArgb(244, 248, 255);
		}

		private void BSJCTreeChildRightViewNodeTemplate_Load(object sender, System.EventArgs e)
		{
			DSkinTreeViewNode node = (DSkinTreeViewNode)Node;
			BSJCRightLbl.Text = node.Text;
			BSJCRightLbl.Name = node.Name;
		}

		private void BSJCTViewNodeErrTemplate_MouseClick(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
		{
			DSkinTreeViewNodeTemplate template = sender as DSkinTreeViewNodeTemplate;
			DSkinTreeViewNode currentNode = (DSkinTreeViewNode)template.Node;
			DSkinTreeViewNode parentNode = (DSkinTreeViewNode)currentNode.ParentNode;
			// Assumes the clicked node sits two levels deep, under a group node whose parent is
			// the tree view itself.
			DSkinTreeView treeView = (DSkinTreeView)parentNode.ParentNode;

			foreach (DSkinTreeViewNode groupNode in treeView.Nodes)
			{
				foreach (DSkinTreeViewNode childNode in groupNode.Nodes)
				{
					// Children are matched by text, so any child sharing the clicked node's text
					// also triggers the highlight instead of being reset.
					if (currentNode.Text == childNode.Text)
					{
						JudgeCheckItem();
					}
					else
					{
						((DuiBaseControl)childNode.Item).Controls[0].BackColor = Color.White;
						// Each node item's first control is expected to be its template.
						DSkinTreeViewNodeTemplate childTemplate = (DSkinTreeViewNodeTemplate)((DuiBaseControl)childNode.Item).Controls[0];
						foreach (object control in childTemplate.Controls)
						{
							DuiLabel label = control as DuiLabel;
							if (label != null && label.Name == "BordenLbl")
							{
								label.Visible = false;
							}
						}
					}
				}
			}
		}

		private void JudgeCheckItem()
		{
			BordenLbl.Visible = true;
			// The designer sets the label to the error color, so this branch holds unless that
			// color is changed elsewhere.
			if (BSJCRightLbl.ForeColor == errColor)
			{
				BordenLbl.BackColor = errColor;
				BackColor = errBackColor;
			}
			else
			{
				BordenLbl.BackColor = rightColor;
				BackColor = rightBackColor;
			}
		}
	}
}
