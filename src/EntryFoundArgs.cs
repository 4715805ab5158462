/*
 * Carries one store file found by the engine's scan to the main form, which turns it into a grid
 * row of account name, profile path, file path and size, all as text.
 */
using System;

namespace TORTEZA.PrinoVex.Recovery.ThunderbirdStoreLocator.UI
{
    class EntryFoundArgs : EventArgs
    {
        private string m_strAccName;

        public string AccountName
        {
            get { return m_strAccName; }
            set { m_strAccName = value; }
        }

        private string m_strProfilePath;

        public string ProfilePath
        {
            get { return m_strProfilePath; }
            set { m_strProfilePath = value; }
        }

        /// <summary>
        /// Used as a full path: copying splits it at backslashes.
        /// </summary>
        private string m_strFilename;

        public string FileName
        {
            get { return m_strFilename; }
            set { m_strFilename = value; }
        }

        private string m_strSize;

        public string Size
        {
            get { return m_strSize; }
            set { m_strSize = value; }
        }
    }
}
