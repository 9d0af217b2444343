/*
 * Exposes four application settings as static read-only strings, each looked up by a fixed key in
 * ConfigurationManager.AppSettings on every get, with nothing stored in this class.
 */
using System.Configuration;
using System.Windows.Forms;

namespace Model.DB
{
    public class ConfigAppCode
    {
        /// <summary>
        /// Returns null when the "Language" key is absent, as AppSettings does for any missing key;
        /// the other three properties behave the same way.
        /// </summary>
        public static string LANGUAGE
        {
            get
            {
                return ConfigurationManager.AppSettings["Language"];

            }
        }
        public static string SOFTNAME
        {
            get
            {
                return ConfigurationManager.AppSettings["SoftName"];
            }
        }
        public static string EDITION
        {
            get
            {
                return ConfigurationManager.AppSettings["Edition"];
            }
        }
        public static string COMPANY_NAME
        {
            get
            {
                return ConfigurationManager.AppSettings["CompanyName"];
            }
        }
    }
}
