/*
 * Static string helpers that share no state and need no call order. They turn a comma-joined error
 * string into a label plus a count, format numbers to a fixed number of decimals, normalize text
 * by removing and replacing fixed characters, and test or reformat raw values. Several rely on
 * StringTable.ComFunctionStrings for their literal texts.
 */
using System;

namespace Alvorio.PingBiao.QingBiao
{
	public class ComFunction
	{
		/// <summary>
		/// Error kinds with explicit codes: the first four count up from 1, and the last two resume
		/// at 8 and 9, leaving 5 to 7 unused.
		/// </summary>
		public enum QingDanErrType
		{
			清单名称错误 = 1,
			项目特征错误,
			清单单位错误,
			清单数量错误,
			缺清单 = 8,
			多清单
		}

		/// <summary>
		/// Strips one trailing comma and compares the whole remaining string with fixed table
		/// entries. It returns the matched label, or an empty label when nothing matches, followed
		/// by 标 and the number of comma-separated parts; for input "x,y," the count is 2.
		/// </summary>
		public static string GetErrorType(string ErrorType)
		{
			string text = "";
			bool flag = ErrorType.EndsWith(",");
			if (flag)
			{
				ErrorType = ErrorType.Substring(0, ErrorType.Length - 1);
			}
			if (ErrorType == StringTable.ComFunctionStrings.Get(6))
			{
				text = StringTable.ComFunctionStrings.Get(172);
			}
			else if (ErrorType == StringTable.ComFunctionStrings.Get(24))
			{
				text = StringTable.ComFunctionStrings.Get(180);
			}
			else if (ErrorType == StringTable.ComFunctionStrings.Get(38))
			{
				text = StringTable.ComFunctionStrings.Get(188);
			}
			else if (ErrorType == StringTable.ComFunctionStrings.Get(48))
			{
				text = StringTable.ComFunctionStrings.Get(196);
			}
			else if (ErrorType == StringTable.ComFunctionStrings.Get(54))
			{
				text = StringTable.ComFunctionStrings.Get(202);
			}
			else if (ErrorType == StringTable.ComFunctionStrings.Get(68))
			{
				text = StringTable.ComFunctionStrings.Get(208);
			}
			else if (ErrorType == StringTable.ComFunctionStrings.Get(78))
			{
				text = StringTable.ComFunctionStrings.Get(214);
			}
			else if (ErrorType == StringTable.ComFunctionStrings.Get(88))
			{
				text = StringTable.ComFunctionStrings.Get(220);
			}
			else if (ErrorType == StringTable.ComFunctionStrings.Get(102))
			{
				text = StringTable.ComFunctionStrings.Get(228);
			}
			else if (ErrorType == StringTable.ComFunctionStrings.Get(112))
			{
				text = StringTable.ComFunctionStrings.Get(236);
			}
			else if (ErrorType == StringTable.ComFunctionStrings.Get(122))
			{
				text = StringTable.ComFunctionStrings.Get(244);
			}
			else if (ErrorType == StringTable.ComFunctionStrings.Get(128))
			{
				text = StringTable.ComFunctionStrings.Get(252);
			}
			else if (ErrorType == StringTable.ComFunctionStrings.Get(138))
			{
				text = StringTable.ComFunctionStrings.Get(258);
			}
			else if (ErrorType == StringTable.ComFunctionStrings.Get(144))
			{
				text = StringTable.ComFunctionStrings.Get(264);
			}
			else if (ErrorType == StringTable.ComFunctionStrings.Get(150))
			{
				text = StringTable.ComFunctionStrings.Get(270);
			}
			else if (ErrorType == StringTable.ComFunctionStrings.Get(158))
			{
				text = StringTable.ComFunctionStrings.Get(278);
			}
			return text + "标" + ErrorType.Split(new char[]
			{
				','
			}).Length.ToString();
		}

		/// <summary>
		/// Returns Value as text with XiaoShuCount decimals; an empty ToString result stays empty.
		/// </summary>
		public static string FormatXiaoShuCount(object Value, int XiaoShuCount)
		{
			string text = Value.ToString();
			// For a decimal with XiaoShuCount 2 the pattern is #0.##, which drops trailing zeros,
			// so 3m becomes "3" and 2.5m becomes "2.5" before the rounding or padding below.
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
				// Text that already has a decimal point, or any value when zero decimals are
				// wanted, is rounded half away from zero, so 2.5 with XiaoShuCount 0 gives 3; text
				// that Convert.ToDecimal cannot read throws here.
				bool flag3 = text.IndexOf('.') != -1 || XiaoShuCount == 0;
				if (flag3)
				{
					text = Convert.ToString(Math.Round(Convert.ToDecimal(text), XiaoShuCount, MidpointRounding.AwayFromZero));
				}
				else
				{
					// Whole-number text is padded instead, so "3" with XiaoShuCount 2 becomes
					// "3.00".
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

		/// <summary>
		/// Removes the circled digits ①②③, applies six fixed table replacements in order, then
		/// deletes every space and trims; null or empty input yields an empty string.
		/// </summary>
		public static string FormatSpecialStr(string StrValue)
		{
			bool flag = !string.IsNullOrEmpty(StrValue);
			string result;
			if (flag)
			{
				result = StrValue.Replace("①", "").Replace("②", "").Replace("③", "").Replace(StringTable.ComFunctionStrings.Get(350), StringTable.ComFunctionStrings.Get(356)).Replace(StringTable.ComFunctionStrings.Get(362), StringTable.ComFunctionStrings.Get(368)).Replace(StringTable.ComFunctionStrings.Get(374), StringTable.ComFunctionStrings.Get(380)).Replace(StringTable.ComFunctionStrings.Get(386), StringTable.ComFunctionStrings.Get(392)).Replace(StringTable.ComFunctionStrings.Get(398), StringTable.ComFunctionStrings.Get(404)).Replace(StringTable.ComFunctionStrings.Get(410), StringTable.ComFunctionStrings.Get(416)).Replace(" ", "").Trim();
			}
			else
			{
				result = "";
			}
			return result;
		}

		public static bool IsDBNullOrEmpty(object value)
		{
			// True for DBNull or for a value whose text form is empty.
			bool result = Convert.IsDBNull(value) || string.IsNullOrEmpty(value.ToString());
			return result;
		}

		/// <summary>
		/// Reparses numeric text so it comes back in double's default form, for example "3.50"
		/// becomes "3.5"; text that does not parse is returned unchanged.
		/// </summary>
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
