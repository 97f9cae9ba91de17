using System;

namespace Alvorio.PingBiao.QingBiao
{
	public class ComFunction
	{
		public enum QingDanErrType
		{
			清单名称错误 = 1,
			项目特征错误,
			清单单位错误,
			清单数量错误,
			缺清单 = 8,
			多清单
		}

		public static string GetErrorType(string ErrorType)
		{
			string text = "";
			bool flag = ErrorType.EndsWith(",");
			if (flag)
			{
				ErrorType = ErrorType.Substring(0, ErrorType.Length - 1);
			}
			if (ErrorType == StringTable.efp81lYQDylqghB7Ct.jf(6))
			{
				text = StringTable.efp81lYQDylqghB7Ct.jf(172);
			}
			else if (ErrorType == StringTable.efp81lYQDylqghB7Ct.jf(24))
			{
				text = StringTable.efp81lYQDylqghB7Ct.jf(180);
			}
			else if (ErrorType == StringTable.efp81lYQDylqghB7Ct.jf(38))
			{
				text = StringTable.efp81lYQDylqghB7Ct.jf(188);
			}
			else if (ErrorType == StringTable.efp81lYQDylqghB7Ct.jf(48))
			{
				text = StringTable.efp81lYQDylqghB7Ct.jf(196);
			}
			else if (ErrorType == StringTable.efp81lYQDylqghB7Ct.jf(54))
			{
				text = StringTable.efp81lYQDylqghB7Ct.jf(202);
			}
			else if (ErrorType == StringTable.efp81lYQDylqghB7Ct.jf(68))
			{
				text = StringTable.efp81lYQDylqghB7Ct.jf(208);
			}
			else if (ErrorType == StringTable.efp81lYQDylqghB7Ct.jf(78))
			{
				text = StringTable.efp81lYQDylqghB7Ct.jf(214);
			}
			else if (ErrorType == StringTable.efp81lYQDylqghB7Ct.jf(88))
			{
				text = StringTable.efp81lYQDylqghB7Ct.jf(220);
			}
			else if (ErrorType == StringTable.efp81lYQDylqghB7Ct.jf(102))
			{
				text = StringTable.efp81lYQDylqghB7Ct.jf(228);
			}
			else if (ErrorType == StringTable.efp81lYQDylqghB7Ct.jf(112))
			{
				text = StringTable.efp81lYQDylqghB7Ct.jf(236);
			}
			else if (ErrorType == StringTable.efp81lYQDylqghB7Ct.jf(122))
			{
				text = StringTable.efp81lYQDylqghB7Ct.jf(244);
			}
			else if (ErrorType == StringTable.efp81lYQDylqghB7Ct.jf(128))
			{
				text = StringTable.efp81lYQDylqghB7Ct.jf(252);
			}
			else if (ErrorType == StringTable.efp81lYQDylqghB7Ct.jf(138))
			{
				text = StringTable.efp81lYQDylqghB7Ct.jf(258);
			}
			else if (ErrorType == StringTable.efp81lYQDylqghB7Ct.jf(144))
			{
				text = StringTable.efp81lYQDylqghB7Ct.jf(264);
			}
			else if (ErrorType == StringTable.efp81lYQDylqghB7Ct.jf(150))
			{
				text = StringTable.efp81lYQDylqghB7Ct.jf(270);
			}
			else if (ErrorType == StringTable.efp81lYQDylqghB7Ct.jf(158))
			{
				text = StringTable.efp81lYQDylqghB7Ct.jf(278);
			}
			return text + "标" + ErrorType.Split(new char[]
			{
				','
			}).Length.ToString();
		}

		public static string FormatXiaoShuCount(object Value, int XiaoShuCount)
		{
			string text = Value.ToString();
			bool flag = Value is decimal && XiaoShuCount > 0;
			if (flag)
			{
				string text2 = "#0.";
				for (int i = 0; i < XiaoShuCount; i++)
				{
					text2 += "#";
				}
				text = ((decimal)Value).ToString(text2);
			}
			bool flag2 = text == "";
			string result;
			if (flag2)
			{
				result = "";
			}
			else
			{
				bool flag3 = text.IndexOf('.') != -1 || XiaoShuCount == 0;
				if (flag3)
				{
					text = Convert.ToString(Math.Round(Convert.ToDecimal(text), XiaoShuCount, MidpointRounding.AwayFromZero));
				}
				else
				{
					bool flag4 = text != "";
					if (flag4)
					{
						text += ".";
						for (int j = 0; j < XiaoShuCount; j++)
						{
							text += "0";
						}
					}
					else
					{
						text += "0.";
						for (int k = 0; k < XiaoShuCount; k++)
						{
							text += "0";
						}
					}
				}
				result = text;
			}
			return result;
		}

		public static string FormatSpecialStr(string StrValue)
		{
			bool flag = !string.IsNullOrEmpty(StrValue);
			string result;
			if (flag)
			{
				result = StrValue.Replace("①", "").Replace("②", "").Replace("③", "").Replace(StringTable.efp81lYQDylqghB7Ct.jf(350), StringTable.efp81lYQDylqghB7Ct.jf(356)).Replace(StringTable.efp81lYQDylqghB7Ct.jf(362), StringTable.efp81lYQDylqghB7Ct.jf(368)).Replace(StringTable.efp81lYQDylqghB7Ct.jf(374), StringTable.efp81lYQDylqghB7Ct.jf(380)).Replace(StringTable.efp81lYQDylqghB7Ct.jf(386), StringTable.efp81lYQDylqghB7Ct.jf(392)).Replace(StringTable.efp81lYQDylqghB7Ct.jf(398), StringTable.efp81lYQDylqghB7Ct.jf(404)).Replace(StringTable.efp81lYQDylqghB7Ct.jf(410), StringTable.efp81lYQDylqghB7Ct.jf(416)).Replace(" ", "").Trim();
			}
			else
			{
				result = "";
			}
			return result;
		}

		public static bool IsDBNullOrEmpty(object value)
		{
			bool result = Convert.IsDBNull(value) || string.IsNullOrEmpty(value.ToString());
			return result;
		}

		public static string GetQuantity(string StrValue)
		{
			double num = 0.0;
			bool flag = double.TryParse(StrValue, out num);
			string result;
			if (flag)
			{
				result = num.ToString();
			}
			else
			{
				result = StrValue;
			}
			return result;
		}
	}
}
