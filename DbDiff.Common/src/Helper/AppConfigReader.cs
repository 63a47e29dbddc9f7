using System.Configuration;

namespace DbDiff.Common.Helper
{
	/// <summary>
	/// Reads string settings from the application configuration file.
	/// </summary>
	internal static class AppConfigReader
	{
		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="defaultValue">The default value.</param>
		/// <returns></returns>
		public static string GetValue(string key, string defaultValue)
		{
			string returnValue;
			// AppSettingsReader throws when the key is absent, and this catch also covers any
			// other failure, so the caller always gets defaultValue instead.
			try
			{
				AppSettingsReader settingsReader = new AppSettingsReader();
				returnValue = (string)settingsReader.GetValue(key, typeof(string));
			}
			catch
			{
				returnValue = defaultValue;
			}
			return returnValue;
		}
	}
}
