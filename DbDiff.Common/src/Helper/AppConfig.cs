/*
 * Reads a string from the application settings, falling back to a given default.
 */
using System.Configuration;

namespace DbDiff.Common.Helper
{
    internal static class AppConfig
    {
        public static string GetValue(string key, string defaultValue)
        {
            string val;

            try
            {
                AppSettingsReader settings = new AppSettingsReader();
                val = (string)settings.GetValue(key, typeof (string));
            }
            catch
            {
                // Any exception, a missing key included, yields defaultValue.
                val = defaultValue;
            }
            return val;
        }
    }
}
