// Stand-in for the maker's PrinoVex.UIFramework library: product settings come from the
// program's own config file (appSettings).
using System.Configuration;

namespace PrinoVex.UIFramework
{
    public static class Settings
    {
        /// <summary>
        /// Returns the value of a product setting; throws for a key that the config file lacks.
        /// </summary>
        public static string GetSettingValue(string key)
        {
            string value = ConfigurationManager.AppSettings[key];
            if (value == null)
            {
                throw new ConfigurationErrorsException("Setting not found: " + key);
            }
            return value;
        }
    }
}
