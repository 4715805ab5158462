/*
 * Loads eight product settings by key from the UI framework's settings store into static fields
 * that the main form reads for its caption, alerts, toolbar links, help file and About box. Each
 * key is read in its own try block, so a key that fails to load is logged and leaves only its own
 * field null while the others still load. The fields stay null until ReadConfigFile runs, and the
 * form's constructor logs Brand and Title while its Load handler builds the caption from them, so
 * the method needs to run before the form is created for those values to appear.
 */
using System;

namespace TORTEZA.PrinoVex.Recovery.ThunderbirdStoreLocator.UI
{
    class ConfigurationManager
    {
        #region Internal Member

        /// <summary>
        /// Product name from the "Product Name" key; used as the alert title and in the window
        /// caption.
        /// </summary>
        internal static string Title;
        internal static string AppVersion;
        internal static string Website;
        internal static string CompanyName;
        /// <summary>
        /// Opened in Internet Explorer by the Buy button, which the Load handler hides in the full
        /// version.
        /// </summary>
        internal static string BuyOnlineSite;
        /// <summary>
        /// Opened by the Support button and also passed to the About box.
        /// </summary>
        internal static string OnlineSupportSite;
        /// <summary>
        /// Help file name from the "Help File" key, taken relative to the application's startup
        /// folder when Help is clicked.
        /// </summary>
        internal static string HelpFile;
        internal static string Brand;

        #endregion Internal Member

        #region Methods

        /// <summary>
        /// This Method is to read the product setting values
        /// </summary>
        internal static bool ReadConfigFile()
        {
            // Returns true even when settings failed to load, since every inner catch absorbs its
            // exception; false comes only from an exception thrown inside one of those catch
            // blocks, such as from logging.
            bool flag = false;

            try
            {
                try
                {
                    // Keys must match the settings store exactly, including the space in "Product
                    // Name" and "Help File" and none in "BrandName".
                    Title = global::PrinoVex.UIFramework.Settings.GetSettingValue("Product Name");
                }
                catch (Exception exx)
                {
                    FrmMain.m_objLogFile.Error("class ConfigurationManager , Fun : ReadConfigFile");
                    FrmMain.m_objLogFile.Error("Could not read Title");
                    FrmMain.m_objLogFile.Debug(exx.Message);
                }

                try
                {
                    Brand = global::PrinoVex.UIFramework.Settings.GetSettingValue("BrandName");
                }
                catch (Exception exx)
                {
                    FrmMain.m_objLogFile.Error("class ConfigurationManager , Fun : ReadConfigFile");
                    FrmMain.m_objLogFile.Error("Could not read BrandName");
                    FrmMain.m_objLogFile.Debug(exx.Message);
                }

                try
                {
                    AppVersion = global::PrinoVex.UIFramework.Settings.GetSettingValue("Version");
                }
                catch (Exception exx)
                {
                    FrmMain.m_objLogFile.Error("class ConfigurationManager , Fun : ReadConfigFile");
                    FrmMain.m_objLogFile.Error("Could not read Version");
                    FrmMain.m_objLogFile.Debug(exx.Message);
                }

                try
                {
                    Website = global::PrinoVex.UIFramework.Settings.GetSettingValue("Website");
                }
                catch (Exception exx)
                {
                    FrmMain.m_objLogFile.Error("class ConfigurationManager , Fun : ReadConfigFile");
                    FrmMain.m_objLogFile.Error("Could not read Website");
                    FrmMain.m_objLogFile.Debug(exx.Message);
                }

                try
                {
                    HelpFile = global::PrinoVex.UIFramework.Settings.GetSettingValue("Help File");
                }
                catch (Exception exx)
                {
                    FrmMain.m_objLogFile.Error("class ConfigurationManager , Fun : ReadConfigFile");
                    FrmMain.m_objLogFile.Error("Could not read Help File");
                    FrmMain.m_objLogFile.Debug(exx.Message);
                }

                try
                {
                    CompanyName = global::PrinoVex.UIFramework.Settings.GetSettingValue("CompanyName");
                }
                catch (Exception exx)
                {
                    FrmMain.m_objLogFile.Error("class ConfigurationManager , Fun : ReadConfigFile");
                    FrmMain.m_objLogFile.Error("Could not read CompanyName");
                    FrmMain.m_objLogFile.Debug(exx.Message);
                }

                try
                {
                    BuyOnlineSite = global::PrinoVex.UIFramework.Settings.GetSettingValue("BuyOnline");
                }
                catch (Exception exx)
                {
                    FrmMain.m_objLogFile.Error("class ConfigurationManager , Fun : ReadConfigFile");
                    FrmMain.m_objLogFile.Error("Could not read BuyOnline");
                    FrmMain.m_objLogFile.Debug(exx.Message);
                }

                try
                {
                    OnlineSupportSite = global::PrinoVex.UIFramework.Settings.GetSettingValue("OnlineSupport");
                }
                catch (Exception exx)
                {
                    FrmMain.m_objLogFile.Error("class ConfigurationManager , Fun : ReadConfigFile");
                    FrmMain.m_objLogFile.Error("Could not read OnlineSupport");
                    FrmMain.m_objLogFile.Debug(exx.Message);
                }

                // Reached once all eight reads have been tried, whatever their outcome.
                flag = true;
            }
            catch (Exception exx)
            {
                FrmMain.m_objLogFile.Error("class ConfigurationManager , Fun : ReadConfigFile");
                FrmMain.m_objLogFile.Debug(exx.Message);
            }

            return flag;
        }

        #endregion Methods
    }
}
