/*
 * Tests that drive the main window on the shared UI thread, each against a fresh temporary root
 * holding a profiles tree built by MakeFile. ShowAndScan sets the environment, reads the settings,
 * builds and shows FrmMain, then waits for the status label to read "Ready", so Find and Button
 * work only after it has run. FakeProgram puts recording scripts first on PATH, and WaitForLines
 * gathers the calls they log. Dispose restores PATH and deletes the root, so each test starts from
 * an empty tree.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using TORTEZA.PrinoVex.Recovery.ThunderbirdStoreLocator.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ThunderbirdStoreLocator.Tests
{
    /// <summary>
    /// Drives the main window as the program builds it: settings read first, the app data
    /// folder pointed (through XDG_CONFIG_HOME, as Mono reads it) at a profiles tree made here.
    /// </summary>
    public class FrmMainTests : IClassFixture<UiThread>, IDisposable
    {
        private readonly UiThread m_objUiThread;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own root and trees
        /// never mix.
        /// </summary>
        private readonly string m_strRoot = Path.Combine(Path.GetTempPath(), "tsl-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved at construction so that Dispose can undo the PATH change made by FakeProgram.
        /// </summary>
        private readonly string m_strPath = Environment.GetEnvironmentVariable("PATH");
        /// <summary>
        /// Assigned by ShowAndScan; Find and Button search this form, so they fail before it has
        /// run.
        /// </summary>
        private FrmMain m_objForm;

        public FrmMainTests(UiThread objUiThread)
        {
            m_objUiThread = objUiThread;
            // Made even when no file is added, so that Dispose's recursive delete succeeds and the
            // missing-profiles test sees a root with no Thunderbird folder.
            Directory.CreateDirectory(m_strRoot);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", m_strPath);
            Directory.Delete(m_strRoot, true);
        }

        /// <summary>
        /// Writes iBytes zero bytes, creating parent folders as needed; for example, 512 bytes
        /// later shows in the grid as 512 / 1024 = "0.50 KB".
        /// </summary>
        private string MakeFile(string strRelative, int iBytes)
        {
            string strPath = Path.Combine(m_strRoot, "Thunderbird", "Profiles", strRelative);
            Directory.CreateDirectory(Path.GetDirectoryName(strPath));
            File.WriteAllBytes(strPath, new byte[iBytes]);
            return strPath;
        }

        private string Profiles
        {
            // Joined with backslashes, the way ThunderbirdEngine joins paths, so that expected
            // grid values match exactly.
            get { return m_strRoot + "\\Thunderbird\\Profiles"; }
        }

        private T Find<T>(string strName) where T : Control
        {
            // Searches nested controls; Single throws when a name matches no control or several,
            // so a renamed control fails the test here.
            return (T)m_objForm.Controls.Find(strName, true).Single();
        }

        private ToolStripItem Button(string strName)
        {
            return Find<ToolStrip>("toolStripBtn").Items[strName];
        }

        /// <summary>
        /// Raises on the grid the events of a real click in the middle of a cell, in their order.
        /// </summary>
        private static void ClickCell(DataGridView objGrid, int iRow, int iColumn)
        {
            Rectangle objCell = objGrid.GetCellDisplayRectangle(iColumn, iRow, false);
            // The point is in the grid's client coordinates: the cell's left edge plus half its
            // width, and its top edge plus half its height.
            MouseEventArgs objMouse = new MouseEventArgs(MouseButtons.Left, 1, objCell.X + objCell.Width / 2, objCell.Y + objCell.Height / 2, 0);
            foreach (string strEvent in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
            {
                // The handlers are protected, so they are reached by reflection; Invoke dispatches
                // virtually, so the grid's own overrides run.
                typeof(Control).GetMethod(strEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objGrid, new object[] { objMouse });
            }
        }

        /// <summary>
        /// Puts first on PATH a program of that name that writes its arguments to a file, whose
        /// path it returns.
        /// </summary>
        private string FakeProgram(string strName)
        {
            string strBin = Path.Combine(m_strRoot, "bin"), strCalls = Path.Combine(m_strRoot, strName + ".calls");
            Directory.CreateDirectory(strBin);
            // "$*" joins all arguments with spaces and >> appends, so each call adds one line to
            // the calls file.
            File.WriteAllText(Path.Combine(strBin, strName), "#!/bin/sh\nprintf '%s\\n' \"$*\" >> '" + strCalls + "'\n");
            // Without the execute bit, starting the program by name would not run the script.
            Process.Start("chmod", "+x " + Path.Combine(strBin, strName)).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", strBin + Path.PathSeparator + m_strPath);
            return strCalls;
        }

        private static string[] WaitForLines(string strFile, int iCount)
        {
            Stopwatch objWatch = Stopwatch.StartNew();
            // Stops once the file exists with iCount lines, or after 10 seconds; on timeout the
            // final read still happens, and a file that was never written makes it throw.
            while ((File.Exists(strFile) == false || File.ReadAllLines(strFile).Length < iCount) && objWatch.Elapsed.TotalSeconds < 10)
            {
                Thread.Sleep(50);
            }
            // The programs run side by side, so their lines come in any order.
            return File.ReadAllLines(strFile).OrderBy(l => l, StringComparer.Ordinal).ToArray();
        }

        private DataGridView ShowAndScan()
        {
            // Set before the form is built, so the app data folder the scan starts from lies under
            // this test's root.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_strRoot);
            // Called in the same order as in Program.Main, before the window exists.
            ConfigurationManager.ReadConfigFile();
            m_objForm = new FrmMain();
            // The scan of a small tree ends before the window is first shown.
            Thread.Sleep(500);
            m_objForm.Show();
            Stopwatch objWatch = Stopwatch.StartNew();
            // DoEvents lets the worker's completion messages run on this thread; the 30-second
            // limit turns a stuck scan into a failed assertion instead of a hang.
            while (Find<Label>("label_Status").Text != "Ready" && objWatch.Elapsed.TotalSeconds < 30)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return Find<DataGridView>("dataGridView");
        }

        [Fact]
        public void Start_DemoTitleFromSettingsAndBuyShown()
        {
            m_objUiThread.Run(() =>
            {
                ShowAndScan();

                // The demo suffix appears because IsFullVersion always returns false.
                Assert.Equal("PrinoVex Thunderbird Store Locator 1.0 (Demo version)", m_objForm.Text);
                Assert.True(Button("toolStripBtn_Buy").Available);
                Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.HelpFile)));
            });
        }

        [Fact]
        public void Scan_ListsEveryDataFileOfEveryProfile()
        {
            m_objUiThread.Run(() =>
            {
                MakeFile("abc.default/Mail/pop.example.com/Inbox", 512);
                MakeFile("abc.default/Mail/pop.example.com/Inbox.sbd/Work", 2048);
                MakeFile("abc.default/ImapMail/imap.example.org/INBOX.msf", 100);
                MakeFile("xyz.work/Mail/Local Folders/Trash", 0);
                // prefs.js lies directly in the profile, outside Mail and ImapMail, so it must not
                // appear among the four rows.
                MakeFile("xyz.work/prefs.js", 10);

                DataGridView objGrid = ShowAndScan();

                string[] strRows = objGrid.Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value)))
                    .OrderBy(r => r, StringComparer.Ordinal).ToArray();
                string strAbc = Profiles + "\\abc.default", strXyz = Profiles + "\\xyz.work";
                // Ordinal order puts "L" before lowercase letters, and '.' before '|'; 100 bytes
                // gives 100 / 1024 = 0.0977, shown as "0.10 KB".
                Assert.Equal(new[]
                {
                    "False|Local Folders|" + strXyz + "|" + strXyz + "\\Mail\\Local Folders\\Trash|0.00 KB",
                    "False|imap.example.org|" + strAbc + "|" + strAbc + "\\ImapMail\\imap.example.org\\INBOX.msf|0.10 KB",
                    "False|pop.example.com|" + strAbc + "|" + strAbc + "\\Mail\\pop.example.com\\Inbox.sbd\\Work|2.00 KB",
                    "False|pop.example.com|" + strAbc + "|" + strAbc + "\\Mail\\pop.example.com\\Inbox|0.50 KB",
                }, strRows);
                Assert.False(Button("toolStripBtn_Stop").Enabled);
            });
        }

        [Fact]
        public void Scan_MissingProfilesFolderGivesEmptyGridAndLoggedError()
        {
            m_objUiThread.Run(() =>
            {
                // No file is made, so the Profiles folder is missing and the engine throws during
                // the scan.
                DataGridView objGrid = ShowAndScan();

                Assert.Equal("Ready", Find<Label>("label_Status").Text);
                Assert.Empty(objGrid.Rows);
                // The log must record the failure at FATAL level, with a message containing the
                // test root.
                Assert.Contains(ReadLog().Split('\n'), l => l.Contains("FATAL") && l.Contains(m_strRoot));
            });
        }

        [Fact]
        public void TickFiles_OneClickTicksAndAddsSecondUnticksAndRemoves()
        {
            m_objUiThread.Run(() =>
            {
                string strFile = Profiles + "\\p.default\\Mail\\a\\Inbox";
                MakeFile("p.default/Mail/a/Inbox", 1);
                DataGridView objGrid = ShowAndScan();
                // The private list of ticked paths is read by reflection to check what a click
                // adds or removes.
                FieldInfo objList = typeof(FrmMain).GetField("m_strArrLst", BindingFlags.NonPublic | BindingFlags.Instance);

                ClickCell(objGrid, 0, 0);
                Assert.Equal(true, objGrid.Rows[0].Cells[0].Value);
                Assert.Equal(new[] { strFile }, ((ArrayList)objList.GetValue(m_objForm)).Cast<string>());

                ClickCell(objGrid, 0, 0);
                Assert.Equal(false, objGrid.Rows[0].Cells[0].Value);
                Assert.Empty((ArrayList)objList.GetValue(m_objForm));
            });
        }

        [Fact]
        public void OpenLocation_LinkClickSelectsThePathInExplorer()
        {
            // The script and the file are made outside the UI thread; the assertion runs after Run
            // returns, because the calls come from separate processes.
            string strCalls = FakeProgram("explorer.exe");
            MakeFile("p.default/Mail/a/Inbox", 1);
            m_objUiThread.Run(() =>
            {
                DataGridView objGrid = ShowAndScan();
                // Column 2 holds the profile path and column 3 the file name; each opens the
                // explorer with /select.
                ClickCell(objGrid, 0, 2);
                ClickCell(objGrid, 0, 3);
            });

            Assert.Equal(new[] { "/select, " + Profiles + "\\p.default", "/select, " + Profiles + "\\p.default\\Mail\\a\\Inbox" },
                         WaitForLines(strCalls, 2));
        }

        [Fact]
        public void SupportAndBuy_OpenTheirSettingsAddressesInInternetExplorer()
        {
            string strCalls = FakeProgram("IEXPLORE.EXE");
            m_objUiThread.Run(() =>
            {
                ShowAndScan();
                Button("toolStripBtn_Support").PerformClick();
                Button("toolStripBtn_Buy").PerformClick();
            });

            // Support is clicked first, but the lines are sorted, and "buy" comes before
            // "support".
            Assert.Equal(new[] { "https://www.example.com/buy", "https://www.example.com/support" }, WaitForLines(strCalls, 2));
        }

        [Fact]
        public void ReadConfigFile_MissingSettingLeavesOnlyThatFieldNull()
        {
            string strConfig = Path.Combine(m_strRoot, "NoBrand.config");
            File.WriteAllText(strConfig, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
                .Replace("<add key=\"BrandName\" value=\"PrinoVex\" />", ""));
            // A separate domain with its own config keeps the static settings of the test domain
            // untouched.
            AppDomain objDomain = AppDomain.CreateDomain("NoBrand", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = strConfig
            });
            try
            {
                // DoCallBack runs ReadSettings inside the other domain; the results come back
                // through SetData and GetData.
                objDomain.DoCallBack(ReadSettings);
                // ReadConfigFile still returns true while Brand stays null, and Title and
                // OnlineSupportSite are still read.
                Assert.Equal(true, objDomain.GetData("Flag"));
                Assert.Null(objDomain.GetData("Brand"));
                Assert.Equal("Thunderbird Store Locator", objDomain.GetData("Title"));
                Assert.Equal("https://www.example.com/support", objDomain.GetData("OnlineSupport"));
            }
            finally
            {
                AppDomain.Unload(objDomain);
            }
        }

        private static void ReadSettings()
        {
            AppDomain.CurrentDomain.SetData("Flag", ConfigurationManager.ReadConfigFile());
            AppDomain.CurrentDomain.SetData("Brand", ConfigurationManager.Brand);
            AppDomain.CurrentDomain.SetData("Title", ConfigurationManager.Title);
            AppDomain.CurrentDomain.SetData("OnlineSupport", ConfigurationManager.OnlineSupportSite);
        }

        [Fact]
        public void EngineCopy_CopiesAndOverwrites()
        {
            string strSource = MakeFile("p/Mail/a/Inbox", 300);
            string strDestination = Path.Combine(m_strRoot, "Inbox.copy");
            // The three-byte destination exists beforehand, so a length of 300 afterwards shows
            // that it was overwritten.
            File.WriteAllText(strDestination, "old");

            new ThunderbirdEngine().Copy(strSource, strDestination);

            Assert.Equal(300, new FileInfo(strDestination).Length);
        }

        private static string ReadLog()
        {
            string strLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ThunderbirdStoreLocator.log");
            // FileShare.ReadWrite lets the file be read while the logger may still hold it open
            // for writing.
            using (StreamReader objReader = new StreamReader(new FileStream(strLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return objReader.ReadToEnd();
            }
        }
    }
}
