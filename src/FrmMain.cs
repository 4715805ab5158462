/*
 * Main window that scans the Thunderbird profiles folder on a background worker, lists each store
 * file the engine reports as a grid row, and lets the user tick rows to copy them into a chosen
 * folder or export the grid to CSV. The engine raises its update event from the scan, and
 * UpdateGridViewEvent hands each row over to the UI thread. Ticking a row records its file path in
 * a shared list that the Copy handler reads, and a shared stop flag lets the Stop button end a
 * copy between files. A full-version check gates copying and decides the caption and whether Buy
 * is shown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using PrinoVex.Gadgets;
using log4net;

namespace TORTEZA.PrinoVex.Recovery.ThunderbirdStoreLocator.UI
{
    public partial class FrmMain : Form
    {
        #region Variables

        /// <summary>
        /// Created in the static constructor, so it exists before any form instance;
        /// ConfigurationManager logs through it too.
        /// </summary>
        internal static ILog m_objLogFile;
        ThunderbirdEngine m_objThunderbirdEngine;
        /// <summary>
        /// Holds the app-data path from the engine, then the Profiles folder beneath it that the
        /// worker scans.
        /// </summary>
        string m_strAppDataPath;
        BackgroundWorker m_objBackGrndWorker;
        DataTable m_objDtTbl;
        /// <summary>
        /// Full paths of ticked rows, created on the first tick; null or empty makes Copy ask the
        /// user to select files.
        /// </summary>
        ArrayList m_strArrLst;
        /// <summary>
        /// Written by Stop, cleared when a copy begins and checked before each file is copied.
        /// </summary>
        bool m_blStopFlg;
        #endregion Variables

        #region CTOR's

        static FrmMain()
        {
            m_objLogFile = LogManager.GetLogger("ThunderbirdStoreLocator");
        }

        public FrmMain()
        {
            m_strAppDataPath = string.Empty;
            m_objDtTbl = new DataTable();
            InitializeComponent();
            // Configures log4net from the application's XML configuration, after the static
            // constructor already obtained the logger object.
            log4net.Config.XmlConfigurator.Configure();
            m_objLogFile.Info("\n******************************************************\n");
            m_objLogFile.Info(ConfigurationManager.Brand + " " + ConfigurationManager.Title);
            m_objLogFile.Info("Date :" + DateTime.Now.ToString());
            m_objLogFile.Info("\n******************************************************\n");

            dataGridView.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 8,
                                        System.Drawing.FontStyle.Bold);
            m_objThunderbirdEngine = new ThunderbirdEngine();
            // Subscribed before the worker starts at the end of the constructor, so every file the
            // scan reports reaches the grid.
            m_objThunderbirdEngine.m_objUpdateGdVEvt += new ThunderbirdEngine.UpdateGridView(UpdateGridViewEvent);
            m_strAppDataPath = m_objThunderbirdEngine.GetAppDataPath();

            if (string.IsNullOrEmpty(m_strAppDataPath) == false)
            {
                m_objLogFile.Debug("Found %appdata% path :" + m_strAppDataPath);
            }
            else
            {
                m_objLogFile.Debug("Path not found %appdata% " + m_strAppDataPath);
            }
            // Scan root: "D:\Data" becomes "D:\Data\Thunderbird\Profiles"; an empty app-data path
            // leaves just "\Thunderbird\Profiles", rooted at the current drive.
            m_strAppDataPath = m_strAppDataPath + "\\Thunderbird\\Profiles";
            m_objBackGrndWorker = new BackgroundWorker();
            m_objBackGrndWorker.DoWork += new DoWorkEventHandler(GetProfilesDataFiles);
            m_objBackGrndWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_objBackGrndWorker_RunWorkerCompleted);
            // The splash blocks the constructing thread for two seconds before the scan starts,
            // and the form is not yet shown; rows found before the grid has a window handle wait
            // in UpdateGridViewEvent.
            doSplash();
            m_objBackGrndWorker.RunWorkerAsync();
        }
        #endregion CTOR's

        #region Methods
        /// <summary>
        /// Shows the splash, forces one paint with Update because nothing pumps messages during the
        /// sleep, then closes it; a failure is logged and startup continues.
        /// </summary>
        private void doSplash()
        {
            try
            {
                Splash obj_splash = new Splash();
                obj_splash.Show();
                obj_splash.Opacity = 1;
                obj_splash.Update();
                Thread.Sleep(2000);
                obj_splash.Close();
            }
            catch (Exception ex)
            {
                m_objLogFile.Fatal(ex.Message);
                m_objLogFile.Fatal(ex.StackTrace);
            }
        }


        /// <summary>
        /// Runs on the worker thread, where the engine walks the folder and raises its update
        /// event. Exceptions are logged here, so the completed handler runs the same way after a
        /// failed scan.
        /// </summary>
        private void GetProfilesDataFiles(object sender, DoWorkEventArgs e)
        {
            try
            {
                m_objThunderbirdEngine.GetProfilesDataFiles(m_strAppDataPath);
            }

            catch (Exception exx)
            {
                m_objLogFile.Fatal(" Class : FrmMain , Fun : GetProfileFiles()");
                m_objLogFile.Fatal(" " + exx.Message);
                m_objLogFile.Fatal(" " + exx.StackTrace);
            }
        }

        /// <summary>
        /// Runs when the scan ends, files found or not, and puts the status bar and Stop button
        /// into their idle state.
        /// </summary>
        private void m_objBackGrndWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                label_Status.Text = "Ready";
                toolStripBtn_Stop.Enabled = false;
            }
            catch (Exception exx)
            {
                m_objLogFile.Error(exx.Message);
                m_objLogFile.Error(exx.StackTrace);
            }
        }

        /// <summary>
        /// Lets UpdateGridViewEvent re-invoke itself on the UI thread.
        /// </summary>
        private delegate void UpdateGridViewDelegate(EntryFoundArgs e);
        /// <summary>
        /// Called by the engine for each found file. On the worker thread it waits for the grid
        /// handle, calls itself synchronously on the UI thread through Invoke and returns; that
        /// UI-thread call finds InvokeRequired false and adds the row, so the worker waits until
        /// each row is in the grid.
        /// </summary>
        private void UpdateGridViewEvent(EntryFoundArgs e)
        {
            try
            {
                // A row found before the window has its handle waits for it; until then
                // InvokeRequired is false and the row could not be marshalled.
                while (this.dataGridView.IsHandleCreated == false && Thread.CurrentThread.IsBackground)
                    Thread.Sleep(10);
                if (this.dataGridView.InvokeRequired)
                {
                    UpdateGridViewDelegate objDelegate = new UpdateGridViewDelegate(UpdateGridViewEvent);
                    this.dataGridView.Invoke(objDelegate, new object[] { e });
                }
                // Keeps the worker from adding the row itself after Invoke already added it on the
                // UI thread.
                if (Thread.CurrentThread.IsBackground)
                    return;
                // Column order: unticked box, account name, profile path, file path, size.
                dataGridView.Rows.Add(new object[] {false, e.AccountName, e.ProfilePath, e.FileName, e.Size});
            }
            catch (Exception exx)
            {
                m_objLogFile.Error("Class : FrmMain , Fun : UpdateGridViewEvent");
                m_objLogFile.Error(" " + exx.Message);
                m_objLogFile.Error(" " + exx.StackTrace);
            }
        }

        /// <summary>
        /// Link-column clicks open Explorer with the clicked path selected; clicks on the first
        /// column toggle the tick and keep m_strArrLst in step with the ticked rows.
        /// </summary>
        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = null;
            try
            {
                if (dataGridView.Columns[e.ColumnIndex] is DataGridViewLinkColumn && e.RowIndex != -1) //Only link columns open the location in Explorer
                {
                    // The cell holds a path, so Explorer's /select switch highlights that item in
                    // its parent folder.
                    object oPath = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    if (oPath != null)
                    {
                        // Waits up to 20 milliseconds for Explorer before returning.
                        Microsoft.VisualBasic.Interaction.Shell("explorer.exe /select, \"" + oPath.ToString() + "\"", Microsoft.VisualBasic.AppWinStyle.NormalFocus, true, 20);
                    }
                }
                else if (e.ColumnIndex == 0)
                {
                    if (m_strArrLst == null)
                    {
                        // Created lazily; Copy treats null the same as an empty list.
                        m_strArrLst = new ArrayList();
                    }
                   
                    dgv = (DataGridView)sender;
                    // The grid is read-only, so the box never changes by itself and this handler
                    // flips it; each row was added with false, so the bool cast holds.
                    if ((bool)dgv.CurrentCell.Value == true)
                    {
                        dgv.CurrentCell.Value = false;
                        // ArrayList.Remove drops the first equal path and does nothing if it is
                        // absent.
                        m_strArrLst.Remove(dgv.Rows[e.RowIndex].Cells["FileName"].Value.ToString());
                    }
                    else
                    {
                        dgv.CurrentCell.Value = true;
                        // The FileName cell holds the full path that Copy later reads.
                        m_strArrLst.Add(dgv.Rows[e.RowIndex].Cells["FileName"].Value.ToString());
                    }
                }
            }
            catch (Exception exx)
            {
                m_objLogFile.Error("Class : FrmMain , Fun : dataGridView_CellContentClick");
                m_objLogFile.Error(" " + exx.Message);
                m_objLogFile.Error(" " + exx.StackTrace);
            }
        }

        /// <summary>
        /// Needs the full version and at least one ticked row, then asks for a destination folder;
        /// cancelling the dialog leaves everything unchanged. Each ticked file goes into a
        /// subfolder of the destination named after the file's own parent folder, and a file that
        /// fails is logged while the loop moves on to the next.
        /// </summary>
        private void toolStripBtn_Copy_Click(object sender, EventArgs e)
        {
            string chooseFileDestDir = string.Empty;
            string sDestPath = string.Empty;
            string sParentDir = string.Empty;
            string sTempPath = string.Empty;
            bool blCopyFailed = false;
            try
            {
                if (Util.IsFullVersion() == false)
                {
                    Util.ShowAlert(ConfigurationManager.Brand, ConfigurationManager.Title,
                                                        Messages.PURCHASE_FULL_VERSION, Choice.OK, IconType.INFORMATION);
                    return;
                }
                if ((m_strArrLst == null) || (m_strArrLst.Count == 0))
                {
                    Util.ShowAlert(ConfigurationManager.Brand, ConfigurationManager.Title,
                                                        Messages.SELECT_FILE_TO_COPY, Choice.OK, IconType.INFORMATION);
                    return;
                }
                FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    chooseFileDestDir = dlg.SelectedPath;
                    dlg.Dispose();
                }
                else
                {
                    dlg.Dispose();
                    return;
                }

                // While copying, Stop and About Us are the only enabled buttons; DoEvents in the
                // loop keeps them and the grid responsive.
                pictureBox_Prg.Visible = true;
                toolStripBtn_Stop.Enabled = true;
                toolStripBtn_ExportAsCSV.Enabled = false;
                toolStripBtn_Copy.Enabled = false;
                toolStripBtn_Buy.Enabled = false;
                toolStripBtn_Exit.Enabled = false;
                toolStripBtn_Support.Enabled = false;
                toolStripBtn_Help.Enabled = false;

                // A click on Stop made before copying began is not taken for this copy.
                m_blStopFlg = false;
                // Ticking a file while copying runs changes the list, so the loop walks a copy.
                foreach (string str in m_strArrLst.ToArray())
                {
                    try
                    {
                        // Handles a click on Stop before each file; Stop ends the copying.
                        Application.DoEvents();
                        if (m_blStopFlg == true)
                        {
                            label_Status.Text = "Copying stopped";
                            pictureBox_Prg.Visible = false;
                            break;
                        }
                        label_Status.Text = "Copying " + str;
                        // Example: "C:\P\a.default\Mail\Local Folders\Inbox" gives sTempPath
                        // "C:\P\a.default\Mail\Local Folders" and sParentDir "\Local Folders" with
                        // its leading backslash, so for folder "D:\Out" the target becomes
                        // "D:\Out\Local Folders\Inbox". A path with no backslash makes Remove(-1)
                        // throw, which the catch below records as a failed file.
                        sTempPath = str.Remove(str.LastIndexOf('\\'));
                        sParentDir = sTempPath.Substring(sTempPath.LastIndexOf('\\'));
                        sDestPath = chooseFileDestDir + sParentDir;
                        if (!Directory.Exists(sDestPath))
                        {
                            // CreateDirectory also creates any missing parent folders.
                            Directory.CreateDirectory(sDestPath);
                        }
                        sDestPath += str.Substring(str.LastIndexOf("\\"));
                        // The engine performs the copy; an exception from it marks this file as
                        // failed.
                        m_objThunderbirdEngine.Copy(str, sDestPath);

                    }
                    catch (Exception exx)
                    {
                        blCopyFailed = true;
                        m_objLogFile.Error(" Class : FrmMain , Fun : toolStripBtn_Copy_Click");
                        m_objLogFile.Error(exx.Message);
                        m_objLogFile.Error(exx.StackTrace);
                    }
                }
            // After Stop, the "Copying stopped" status set in the loop stays.
            if (m_blStopFlg == false)
            {
                label_Status.Text = "Copying finished";
            }
            // Restores the buttons disabled before the loop, whether copying finished or stopped.
            pictureBox_Prg.Visible = false;
            toolStripBtn_Stop.Enabled = false;
            toolStripBtn_ExportAsCSV.Enabled = true;
            toolStripBtn_Copy.Enabled = true;
            toolStripBtn_Buy.Enabled = true;
            toolStripBtn_Exit.Enabled = true;
            toolStripBtn_Support.Enabled = true;
            toolStripBtn_Help.Enabled = true;
            // A file that failed is reported even after Stop; a stopped copy is not reported as
            // complete.
            if (blCopyFailed || m_blStopFlg == false)
            {
                Util.ShowAlert(ConfigurationManager.Brand, ConfigurationManager.Title,
                                                        blCopyFailed ? Messages.COPY_FAILED : Messages.COPY_COMPLETE, Choice.OK, IconType.INFORMATION);
            }
            }
            catch (Exception exx)
            {
                m_objLogFile.Error(" Class : FrmMain , Fun : toolStripBtn_Copy_Click");
                m_objLogFile.Error(exx.Message);
                m_objLogFile.Error(exx.StackTrace);
            }
        }

        /// <summary>
        /// Sets the caption from Brand, Title and AppVersion with a Full or Demo suffix; the full
        /// version hides Buy and toolStripSeparator4, the separator in front of it.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                if (Util.IsFullVersion())
                {
                    this.Text = ConfigurationManager.Brand + " " + ConfigurationManager.Title + " " + ConfigurationManager.AppVersion +
                                                                            " (Full version)";
                    toolStripBtn_Buy.Visible = false;
                    toolStripSeparator4.Visible = false;
                }
                else
                {
                    this.Text = ConfigurationManager.Brand + " " + ConfigurationManager.Title + " " + ConfigurationManager.AppVersion +
                                                                            " (Demo version)";
                }
            }
            catch (Exception exx)
            {
                m_objLogFile.Error(" Class : FrmMain , Fun : FrmMain_Load");
                m_objLogFile.Error(" " + exx.Message);
                m_objLogFile.Error(" " + exx.StackTrace);
            }
        }

        /// <summary>
        /// Only raises the flag; the copy loop sees it before the next file, so a file already
        /// being copied completes first.
        /// </summary>
        private void toolStripBtn_Stop_Click(object sender, EventArgs e)
        {
            try
            {
                m_blStopFlg = true;
            }
            catch (Exception exx)
            {
                m_objLogFile.Error(exx.Message);
                m_objLogFile.Error(exx.StackTrace);
            }
        }

        /// <summary>
        /// Builds a DataTable from the grid without its checkbox column and writes it to the chosen
        /// CSV path through Util.CreateCSVFile.
        /// </summary>
        private void toolStripBtn_ExportAsCSV_Click(object sender, EventArgs e)
        {
            label_Status.Text = "Saving csv file";
            DataTable dtCSV = null;
            string strPath = string.Empty;
            try
            {
                SaveFileDialog sdialog = new SaveFileDialog();
                sdialog.AddExtension = true;
                sdialog.DefaultExt = "CSV";
                sdialog.Filter = "CSV Files|*.csv";
                sdialog.RestoreDirectory = true;
                sdialog.Title = "Save";

                if (sdialog.ShowDialog() == DialogResult.OK)
                {
                    pictureBox_Prg.Visible = true;
                    strPath = sdialog.FileName;                   
                    dtCSV = new DataTable();
                    Object[] singleArr;
                    foreach (DataGridViewColumn col in dataGridView.Columns)
                    {
                        // The checkbox column has an empty header, so it gets no CSV column and
                        // the table ends with four columns.
                        if (col.HeaderText != "")
                        {
                            dtCSV.Columns.Add(col.HeaderText);
                        }
                    }
                    // One array serves every row: five grid columns give four slots, and cell i+1
                    // goes into slot i, so false, account, profile, file, size becomes account,
                    // profile, file, size; Rows.Add copies the values into a new row, so each row
                    // keeps its own.
                    singleArr = new object[dataGridView.Columns.Count - 1];
                    foreach (DataGridViewRow row in dataGridView.Rows)
                    {
                        for (int i = 0; i < (row.Cells.Count - 1); i++)
                        {
                            singleArr[i] = row.Cells[i+1].Value;
                        }
                        dtCSV.Rows.Add(singleArr);
                    }
                    Util.CreateCSVFile(dtCSV, strPath, true);
                    label_Status.Text = "Ready";
                    pictureBox_Prg.Visible = false;
                    Util.ShowAlert(ConfigurationManager.Brand, ConfigurationManager.Title,
                                                        Messages.SAVE_AS_CSV_SUCCESSFULL, Choice.OK, IconType.INFORMATION);
                }
                else
                {
                    // Cancelling the dialog only resets the status.
                    label_Status.Text = "Ready";
                }
            }
            catch (Exception exx)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : toolStripBtn_CSV_Click");
                m_objLogFile.Error(" " + exx.Message);
                m_objLogFile.Error(" " + exx.StackTrace);
            }
        }

        private void toolStripBtn_Support_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts Internet Explorer with the configured support address as its argument;
                // any failure to start it is logged.
                Process.Start("IEXPLORE.EXE", ConfigurationManager.OnlineSupportSite);
            }
            catch (Exception exx)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : toolStripBtn_Support_Click");
                m_objLogFile.Error(" " + exx.Message);
                m_objLogFile.Error(" " + exx.StackTrace);
            }
        }

        private void toolStripBtn_Buy_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as Support, with the purchase address.
                Process.Start("IEXPLORE.EXE", ConfigurationManager.BuyOnlineSite);
            }
            catch (Exception exx)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : toolStripBtn_Support_Click");
                m_objLogFile.Error(" " + exx.Message);
                m_objLogFile.Error(" " + exx.StackTrace);
            }
        }

        private void toolStripBtn_Help_Click(object sender, EventArgs e)
        {
            try
            {
                // HelpFile is relative to the executable's folder; starting the document path
                // opens it with its associated program.
                string strPath = Path.Combine(Application.StartupPath, ConfigurationManager.HelpFile);                
                Process.Start(strPath);
            }
            catch (Exception exx)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : toolStripBtn_Help_Click");
                m_objLogFile.Error(" " + exx.Message);
                m_objLogFile.Error(" " + exx.StackTrace);
            }
        }

        private void toolStripBtn_Exit_Click(object sender, EventArgs e)
        {
            try
            {
                // Goes through FrmMain_FormClosing, which can cancel the close.
                this.Close();
            }
            catch (Exception exx)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : toolStripBtn_Exit_Click");
                m_objLogFile.Error(" " + exx.Message);
                m_objLogFile.Error(" " + exx.StackTrace);
            }
        }

        /// <summary>
        /// Asks for confirmation on every close, from Exit, the title bar or elsewhere, since the
        /// close reason is not checked; No cancels it. If the alert throws, the exception is logged
        /// and the form closes.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if((Util.ShowAlert(ConfigurationManager.Title, Messages.CLOSE_CONFIRM, Choice.YESNO))==DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception exx)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : toolStripBtn_CSV_Click");
                m_objLogFile.Error(" " + exx.Message);
                m_objLogFile.Error(" " + exx.StackTrace);
            }
        }

        private void toolStripBtn_AboutUs_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes a fixed version string "1.0", not the configured AppVersion shown in the
                // caption.
                Util.ShowAboutUs(ConfigurationManager.CompanyName,
                                    ConfigurationManager.Title,
                                    "1.0",
                                    ConfigurationManager.OnlineSupportSite);
                
            }
            catch (Exception exx)
            {
                m_objLogFile.Error(exx.Message);
                m_objLogFile.Error(exx.StackTrace);
            }
        }

        #endregion Methods
    }
}
