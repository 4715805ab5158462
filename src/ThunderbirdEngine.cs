using System;
using System.IO;

namespace TORTEZA.PrinoVex.Recovery.ThunderbirdStoreLocator.UI
{
    /// <summary>
    /// Finds the mail data files of the Thunderbird profiles and reports each one through
    /// m_objUpdateGdVEvt; paths are joined with backslashes, as FrmMain joins them.
    /// </summary>
    class ThunderbirdEngine
    {
        internal delegate void UpdateGridView(EntryFoundArgs e);
        internal event UpdateGridView m_objUpdateGdVEvt;

        /// <summary>
        /// The user's roaming application data folder.
        /// </summary>
        internal string GetAppDataPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }

        /// <summary>
        /// Reports every file below each account folder of each profile's Mail and ImapMail
        /// folders; a missing profiles folder throws.
        /// </summary>
        internal void GetProfilesDataFiles(string strProfilesPath)
        {
            foreach (string strProfile in Directory.GetDirectories(strProfilesPath))
            {
                string strProfilePath = strProfilesPath + "\\" + Path.GetFileName(strProfile);
                foreach (string strMailFolder in new string[] { "\\Mail", "\\ImapMail" })
                {
                    if (Directory.Exists(strProfilePath + strMailFolder) == false)
                    {
                        continue;
                    }
                    foreach (string strAccount in Directory.GetDirectories(strProfilePath + strMailFolder))
                    {
                        string strAccName = Path.GetFileName(strAccount);
                        ReportFiles(strAccName, strProfilePath, strProfilePath + strMailFolder + "\\" + strAccName);
                    }
                }
            }
        }

        private void ReportFiles(string strAccName, string strProfilePath, string strFolder)
        {
            foreach (string strFile in Directory.GetFiles(strFolder))
            {
                EntryFoundArgs objArgs = new EntryFoundArgs();
                objArgs.AccountName = strAccName;
                objArgs.ProfilePath = strProfilePath;
                objArgs.FileName = strFolder + "\\" + Path.GetFileName(strFile);
                objArgs.Size = (new FileInfo(strFile).Length / 1024.0).ToString("0.00") + " KB";
                if (m_objUpdateGdVEvt != null)
                {
                    m_objUpdateGdVEvt(objArgs);
                }
            }
            // Sub-folders such as Inbox.sbd hold the data files of nested mail folders.
            foreach (string strSubFolder in Directory.GetDirectories(strFolder))
            {
                ReportFiles(strAccName, strProfilePath, strFolder + "\\" + Path.GetFileName(strSubFolder));
            }
        }

        /// <summary>
        /// Copies one data file, overwriting the destination.
        /// </summary>
        internal void Copy(string strSource, string strDestination)
        {
            File.Copy(strSource, strDestination, true);
        }
    }
}
