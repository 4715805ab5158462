using System;
using System.IO;
using System.Windows.Forms;
using PrinoVex.Gadgets;

namespace TORTEZA.PrinoVex.Recovery.ThunderbirdStoreLocator.UI
{
    static class Program
    {
        /// <summary>
        /// Reads the product settings, allows one running instance, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Configured before the settings are read, so that their errors reach the log too.
            log4net.Config.XmlConfigurator.Configure();
            ConfigurationManager.ReadConfigFile();
            // A lock on a file, unlike a named Mutex, is seen by other processes under Mono too.
            using (FileStream objLockFile = new FileStream(Path.Combine(Path.GetTempPath(), "ThunderbirdStoreLocator.lock"),
                                                           FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                try
                {
                    objLockFile.Lock(0, 1);
                }
                catch (IOException)
                {
                    Util.ShowAlert(ConfigurationManager.Brand, ConfigurationManager.Title,
                                   Messages.ANOTHER_APP_RUNNING_INFO, Choice.OK, IconType.INFORMATION);
                    return;
                }
                Application.Run(new FrmMain());
            }
        }
    }
}
