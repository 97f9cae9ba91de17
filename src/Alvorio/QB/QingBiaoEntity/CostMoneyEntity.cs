/*
 * Plain holder for two cost amounts kept as strings, one under the QingBiao name and one under the
 * Alvorio name, with no validation or conversion.
 */
namespace Alvorio.QB.QingBiaoEntity
{
	public class CostMoneyEntity
	{
		private string costQingBiaoMoney;

		private string costAlvorioMoney;

		public string CostQingBiaoMoney
		{
			get
			{
				return costQingBiaoMoney;
			}
			set
			{
				costQingBiaoMoney = value;
			}
		}

		public string CostAlvorioMoney
		{
			get
			{
				return costAlvorioMoney;
			}
			set
			{
				costAlvorioMoney = value;
			}
		}
	}
}
