/*
 * Plain holder for a user amount and a QingBiao amount, both kept as strings and stored without
 * checks.
 */
namespace Alvorio.QB.QingBiaoEntity
{
	public class UserMoneyEntity
	{
		private string userMoney;

		private string qingBiaoMoney;

		public string UserMoney
		{
			get
			{
				return userMoney;
			}
			set
			{
				userMoney = value;
			}
		}

		public string QingBiaoMoney
		{
			get
			{
				return qingBiaoMoney;
			}
			set
			{
				qingBiaoMoney = value;
			}
		}
	}
}
