namespace SessionConfig
{
	internal class ConfigHelper
	{
		public static string GetSessionValue(string o)
		{
			string result = "";
			if (System.Web.HttpContext.Current.Session[o] != null)
			{
				result = System.Web.HttpContext.Current.Session[o].ToString();
			}
			else
			{
				result = o;
			}
			return result;
		}

		public static string ExtractConnectionValue()
		{
			string text = "";
			string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["EFSqlServer"].ConnectionString;
			System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("<add\\s+name=\"EFSqlServer\"\\s+.*?\\s+connectionString=\"\\s*server=(?:.*?(?=Port=1433)|.*?(?=UID)|.*?(?=\"))[^\\d]*(\\d{3,5})\\s*(\\S*)\\s*?\"\\s*/>", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.Singleline);
			System.Text.RegularExpressions.Match match = regex.Match(connectionString);
			if (match.Groups.Count > 0)
			{
				text = match.Groups["Port"].Value;
			}
			return text;
		}
	}
}
