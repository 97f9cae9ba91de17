/*
 * Reads per-request ASP.NET session values and extracts a port number from the EFSqlServer
 * connection string.
 */
namespace SessionConfig
{
	internal class ConfigHelper
	{
		/// <summary>
		/// Returns the session entry for key o as text, or the key itself when there is none.
		/// </summary>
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
			// Captures 3 to 5 digits after Port= or after the comma in server=host,1433; with no
			// match the group is empty, so the method returns an empty string.
			System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("(?:Port\\s*=\\s*|server\\s*=[^;,]*,\\s*)(?<Port>\\d{3,5})", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.Singleline);
			System.Text.RegularExpressions.Match match = regex.Match(connectionString);
			if (match.Groups.Count > 0)
			{
				text = match.Groups["Port"].Value;
			}
			return text;
		}
	}
}
