namespace TalmeLia.QingBiao.Control.Component
{
	public partial class QBResultBSJC : DSkin.Controls.DSkinUserControl
	{
	}
}
