/*
 * Checks what CatchError does with data already read from the sample controller: saving a zip and
 * opening it again, the grouped views of the error history, CSV export, switching the history
 * mode, sending mail, the EtherCAT text view, and the bit meanings of the additional registers.
 * Also checks the register and network description files and the help PDF. Grids are compared as
 * text rows, through Ui.Table for visible columns or the local Row helper for the grouped columns.
 * Ui.Answer is armed before each click that opens a file or message dialog. The XML and CSV tests
 * write their file into the current directory and delete it in finally, so a failed assertion does
 * not leave it behind for later tests.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CatchError.Tests
{
    /// <summary>What CatchError does with the data it read: files, views, mail, info.</summary>
    public class DataTests
    {
        /// <summary>
        /// The five grids in the order of the five tabs; the zip test compares them pairwise before
        /// saving and after reopening.
        /// </summary>
        static readonly string[] Grids = { "dataGridViewSystem", "dataGridViewEthercat", "dataGridViewECatKategorie", "dataGridView2Level", "dataGridViewNetwork" };

        /// <summary>
        /// Reads the four grouped-view columns by name, so the result does not depend on column
        /// order or visibility. FirstTime is hidden in the by-code view yet is still included here.
        /// </summary>
        static string Row(DataGridViewRow row)
        {
            return string.Join(";", new[] { "ErrorCode", "Count", "FirstTime", "LastTime" }.Select(c => row.Cells[c].Value));
        }

        /// <summary>
        /// Invokes the grid's protected OnColumnHeaderMouseClick through reflection. Row index -1
        /// denotes the header, so this sorts as a header click would, with no real mouse.
        /// </summary>
        static void ClickHeader(DataGridView grid, string column)
        {
            var args = new DataGridViewCellMouseEventArgs(grid.Columns[column].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { args });
        }

        [Fact]
        public void SavedZipOpensIntoTheFiveTabsAndTheControllerBox()
        {
            // A GUID name under the temp folder keeps runs apart; the zip and the names of its CSV
            // entries are derived from it.
            string name = Path.Combine(Path.GetTempPath(), "catcherror-tests", Guid.NewGuid().ToString("N"));
            string[][] tables;
            using (var ui = new Ui())
            {
                ui.TestConnection();
                ui.Click("get_errors");
                tables = Grids.Select(ui.Table).ToArray();
                // The full path is typed into the save dialog's file name box before Save is
                // clicked.
                Ui.Answer("Save", name + ".zip");
                ui.Click("save");
            }
            using (var zip = new ZipArchive(File.OpenRead(name + ".zip")))
            {
                string n = Path.GetFileName(name);
                // Entries must appear in exactly this order, with Info.txt first and each CSV
                // suffixed by the chosen file name.
                Assert.Equal(new[] { "Info.txt", "System_" + n + ".csv", "Ethercat_" + n + ".csv", "ECAT-Kategories_" + n + ".csv", "Level2CrashData_" + n + ".csv", "Miscellaneous_" + n + ".csv" },
                    zip.Entries.Select(e => e.Name));
            }
            DateTime saved = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The write time is pinned to a known value, so the last assertion can show that
            // opening the zip does not write to it.
            File.SetLastWriteTimeUtc(name + ".zip", saved);
            // A second, fresh window opens the zip and must restore the controller box, all five
            // grids row for row, and the EtherCAT text.
            using (var ui = new Ui())
            {
                Ui.Answer("Open", name + ".zip");
                ui.Click("btnOpen");
                Assert.Equal("JC-440MC", ui.Get<TextBox>("textBox2").Text);
                for (int i = 0; i < Grids.Length; i++)
                {
                    Assert.Equal(tables[i], ui.Table(Grids[i]));
                }
                Assert.Contains("Working counter error, group 1", ui.Get<TextBox>("EtherCatInfoCtrl").Text);
            }
            Assert.Equal(saved, File.GetLastWriteTimeUtc(name + ".zip"));
        }

        [Fact]
        public void HistoryViewsGroupByCodeAndByRunSortAndGoBack()
        {
            using (var ui = new Ui())
            {
                ui.TestConnection();
                ui.Click("get_errors");
                var grid = ui.Grid("dataGridViewSystem");

                // Ctrl+E groups the history by error code into one row per code, with count, first
                // and last time, ordered here by count from 5 down to 1. FirstTime is hidden in
                // this view.
                ui.Key(Keys.Control | Keys.E);
                Assert.Equal(new[] { "8193;5;1500;12000", "18193;4;5200;13000", "12304;3;2600;9900", "20482;2;9100;15000", "4096;1;0;0" },
                    grid.Rows.Cast<DataGridViewRow>().Select(Row));
                Assert.False(grid.Columns["FirstTime"].Visible);

                // Ctrl+Shift+E groups by run instead, giving 12 rows. Code 18193 then counts 3
                // within one run, from 5200 to 5350, instead of 4 overall.
                ui.Key(Keys.Control | Keys.Shift | Keys.E);
                Assert.Equal(12, grid.Rows.Count);
                Assert.Equal("8193;2;1500;1800", Row(grid.Rows[1]));
                Assert.Equal("18193;3;5200;5350", Row(grid.Rows[4]));
                // The first click on Count sorts ascending and puts that highest-count row last;
                // the second click sorts descending and puts it first.
                ClickHeader(grid, "Count");
                Assert.Equal("18193;3;5200;5350", Row(grid.Rows[11]));
                ClickHeader(grid, "Count");
                Assert.Equal("18193;3;5200;5350", Row(grid.Rows[0]));
                // FirstTime ascending brings the 4096 row with time 0 to the top; descending
                // brings the 20482 row at 15000.
                ClickHeader(grid, "FirstTime");
                Assert.Equal("4096;1;0;0", Row(grid.Rows[0]));
                ClickHeader(grid, "FirstTime");
                Assert.Equal("20482;1;15000;0", Row(grid.Rows[0]));

                // Escape returns to the raw history of 78 rows. Clicking its Value header is
                // expected to leave that list's first row where it was.
                ui.Key(Keys.Escape);
                Assert.Equal(78, grid.Rows.Count);
                Assert.Equal("0;4096", ui.Table("dataGridViewSystem")[0]);
                ClickHeader(grid, "Value");
                Assert.Equal("0;4096", ui.Table("dataGridViewSystem")[0]);
            }
        }

        [Fact]
        public void ExportCsvWritesTheGroupedListOrRefusesWithoutEntries()
        {
            string file = Path.Combine(Path.GetTempPath(), "catcherror-tests", Guid.NewGuid().ToString("N") + ".csv");
            using (var ui = new Ui())
            {
                var export = ui.Get<ToolStripMenuItem>("exportCsvToolStripMenuItem");
                // With nothing read yet, export is expected to refuse with a message box captioned
                // Export, answered OK, and to write no file.
                ui.Key(Keys.Control | Keys.E);
                var refused = Ui.Answer("OK");
                export.PerformClick();
                Assert.Equal("Export", refused.Caption);
                Assert.False(File.Exists(file));

                ui.TestConnection();
                ui.Click("get_errors");
                ui.Key(Keys.Control | Keys.E);
                Ui.Answer("Save", file);
                export.PerformClick();
                // The file holds a header and then the Ctrl+E rows in grid order, count 5 down to
                // 1, each carrying its parameter count.
                Assert.Equal(new[] { "FirstTime;LastTime;Count;ErrorCode;ParameterCount", "1500;12000;5;8193;2", "5200;13000;4;18193;0",
                    "2600;9900;3;12304;1", "9100;15000;2;20482;3", "0;0;1;4096;14" }, File.ReadAllLines(file));
            }
        }

        [Fact]
        public void CtrlPSwitchesTheHistoryThatGetErrorsReads()
        {
            using (var ui = new Ui())
            {
                ui.TestConnection();
                ui.Click("get_errors");
                // 78 rows come from the persistent history the sample starts in. Ctrl+P renames
                // the button, the next read gets the 26-row non-persistent history, and a second
                // Ctrl+P switches back.
                Assert.Equal(78, ui.Grid("dataGridViewSystem").Rows.Count);
                ui.Key(Keys.Control | Keys.P);
                Assert.Equal("get_errors", ui.Get<Button>("get_errors").Text);
                ui.Click("get_errors");
                Assert.Equal(26, ui.Grid("dataGridViewSystem").Rows.Count);
                ui.Key(Keys.Control | Keys.P);
                Assert.Equal("get_persistent_errors", ui.Get<Button>("get_errors").Text);
            }
        }

        [Fact]
        public void MailAddressEnablesSendMailWhichPutsTheZipIntoTheOutbox()
        {
            // The outbox folders are listed beforehand, so the single folder that Send creates can
            // be found afterwards by difference.
            string outbox = Path.Combine(Path.GetTempPath(), "Outlook-outbox");
            Directory.CreateDirectory(outbox);
            var before = Directory.GetDirectories(outbox);
            string[] log;
            using (var ui = new Ui())
            {
                var address = ui.Get<TextBox>("txtMailAdress");
                // Of the two typed addresses, only the longer, dotted one is expected to enable
                // sending.
                address.Text = "max";
                Assert.False(ui.Get<Button>("btnSendMail").Enabled);
                address.Text = "max.mustermann";
                Assert.True(ui.Get<Button>("btnSendMail").Enabled);
                ui.TestConnection();
                ui.Click("get_errors");
                // Before sending, the form shows a dialog with an Ok button; Answer clicks it, and
                // the test checks that the dialog was disposed.
                var note = Ui.Answer("Ok");
                ui.Click("btnSendMail");
                Assert.Equal("Zusatzinformationen", note.Caption);
                Assert.True(note.Form.IsDisposed);
                log = ui.Log;
            }
            string mail = Directory.GetDirectories(outbox).Except(before).Single();
            // The recipient is expected to be the typed name completed with a domain, and the
            // subject to name the controller type.
            Assert.Contains("To: max.mustermann@bucherautomation.com", File.ReadAllText(Path.Combine(mail, "mail.txt")));
            Assert.Contains("Subject: Error History JC-440MC", File.ReadAllText(Path.Combine(mail, "mail.txt")));
            // The attachment is found by pattern because the end of its name varies. The log must
            // name the same file directly under the temp folder, where it was saved before being
            // attached.
            string zip = Directory.GetFiles(mail, "ErrorHistory_JC-440MC_127.0.0.1_1_*.zip").Single();
            Assert.Contains("Saved Zip-File:" + Path.GetTempPath() + Path.GetFileName(zip), log);
            using (var archive = new ZipArchive(File.OpenRead(zip)))
            {
                // Six entries: Info.txt and the five CSV files, as in the save test.
                Assert.Equal(6, archive.Entries.Count);
            }
        }

        [Fact]
        public void InfoOnTheEtherCatTabSwitchesToTheDecodedText()
        {
            using (var ui = new Ui())
            {
                ui.TestConnection();
                ui.Click("get_errors");
                var tabs = ui.Get<TabControl>("tabCtrl");
                var info = ui.Get<ToolStripMenuItem>("infoToolStripMenuItem");
                var text = ui.Get<TextBox>("EtherCatInfoCtrl");
                // Index 1 is the EtherCAT tab. The info item there swaps the grid for the decoded
                // text, one entry per line.
                tabs.SelectedIndex = 1;
                info.PerformClick();
                Assert.True(text.Visible);
                Assert.False(ui.Grid("dataGridViewEthercat").Visible);
                string[] lines = text.Lines;
                Assert.EndsWith("EtherCAT master started", lines[0]);
                Assert.EndsWith("Slave 3 (EK1100) lost: link down", lines[1]);
                Assert.Equal(4, lines.Length);
                // Selecting another tab shows that tab's grid. A second info click on the EtherCAT
                // tab then brings the grid back.
                tabs.SelectedIndex = 2;
                Assert.True(ui.Grid("dataGridViewECatKategorie").Visible);
                tabs.SelectedIndex = 1;
                info.PerformClick();
                Assert.False(text.Visible);
                Assert.True(ui.Grid("dataGridViewEthercat").Visible);
            }
        }

        [Fact]
        public void AdditionalRegistersShowErrorBitsWithTheirMeaningsAndATooltip()
        {
            using (var ui = new Ui())
            {
                ui.TestConnection();
                ui.Click("get_errors");
                var grid = ui.Grid("dataGridViewECatKategorie");
                // Rows are keyed by the register number in the first cell, with the shown text
                // from the second cell.
                var rows = grid.Rows.Cast<DataGridViewRow>().ToDictionary(r => Convert.ToUInt32(r.Cells[0].Value), r => (string)r.Cells[1].Value);
                // The text of 200008 is its value as 32 binary digits in groups of four, followed
                // by one line per set bit. The binary value ends 1001 0001, so bits 0, 4 and 7 are
                // listed.
                Assert.Equal("0000 0000 0000 0000 0000 0000 1001 0001 \r\n\r\nBit 0: Init Flash(Quellcode: ERR_FLASH)\r\nBit 4: Fehler NVRegs(Quellcode: ERR_NVREGS)"
                    + "\r\nBit 7: Erweiterung Register 200009 und folgende(Summenbit)   (Quellcode: ERR_EXTENDED)", rows[200008]);
                // A bit line may carry no meaning, as bit 31 of 200011 does.
                Assert.EndsWith("\r\nBit 0:  SYSCOM_STAT_ASYNC\r\nBit 31:", rows[200011]);
                // 200012 is shown as its plain value, without bit lines.
                Assert.Equal("7", rows[200012]);

                // No mouse hover happens in a test, so the tooltip for 200009 is requested through
                // the grid's protected OnCellToolTipTextNeeded. The event args are built by
                // reflection because their constructor is not public.
                int row = rows.Keys.ToList().IndexOf(200009);
                // Mono's constructor: (toolTipText, rowIndex, columnIndex)
                var args = (DataGridViewCellToolTipTextNeededEventArgs)Activator.CreateInstance(typeof(DataGridViewCellToolTipTextNeededEventArgs),
                    BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new object[] { "", row, 1 }, null);
                typeof(DataGridView).GetMethod("OnCellToolTipTextNeeded", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { args });
                // The tooltip lists all 32 bit meanings, one per line.
                string[] bits = args.ToolTipText.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(32, bits.Length);
                Assert.Equal("Bit 31: SYSERR_LICENCE_VIOLATION", bits[31]);
            }
        }

        [Fact]
        public void CatchErrorRegistersXmlSetsTheErrorRegisterOfTheNamedController()
        {
            // The file is written to the current directory before the window is created.
            string xml = Path.Combine(Environment.CurrentDirectory, "CatchErrorRegisters.xml");
            File.WriteAllText(xml, "<CatchErrorRegisters>\n  <Controller Name=\"JC-360\" Register=\"1\" NumberofErrors=\"5\" />\n"
                + "  <Controller Name=\"JC-440MC\" Register=\"380129\" NumberofErrors=\"0\" />\n</CatchErrorRegisters>\n");
            try
            {
                using (var ui = new Ui())
                {
                    ui.TestConnection();
                    // ErrorRegister is expected to come from the entry whose Name matches the
                    // connected controller type, not from the first entry, and reading from it is
                    // then expected to log a history error.
                    Assert.Equal(380129u, ui.Get<uint>("ErrorRegister"));
                    ui.Click("get_errors");
                    Assert.Contains("Error while reading Error History", ui.Log);
                }
            }
            finally
            {
                File.Delete(xml);
            }
        }

        [Fact]
        public void NetworkRegCsvNamesTheMiscellaneousRegistersReadInRuns()
        {
            string csv = Path.Combine(Environment.CurrentDirectory, "NetworkReg.csv");
            // Lines are register;name. The line with no register is expected to be skipped, and
            // the rows come out sorted by register.
            File.WriteAllText(csv, "104151;packets out\n104150;packets in\nno register here\n104160;coll errors\n");
            try
            {
                using (var ui = new Ui())
                {
                    ui.TestConnection();
                    ui.Click("get_errors");
                    Assert.Equal(new[] { "104150;123;packets in", "104151;246;packets out", "104160;1353;coll errors" }, ui.Table("dataGridViewNetwork"));
                    // Adjacent registers are read as one run, 104150 to 104151, and a gap starts a
                    // new run, here 104160 alone.
                    Assert.Contains("Network Register 104150 - 104151, successfully read", ui.Log);
                    Assert.Contains("Network Register 104160 - 104160, successfully read", ui.Log);
                }
                // A line whose first field is not a number makes NetworkDescription.init throw
                // FormatException, unlike the line without a semicolon above, which is skipped.
                File.WriteAllText(csv, "packets in;104150\n");
                Assert.Throws<FormatException>(() => WindowsFormsApplication1.NetworkDescription.init(csv));
                File.WriteAllText(csv, "104150;packets in\n");
            }
            finally
            {
                File.Delete(csv);
            }
        }

        [Fact]
        public void HelpPdfLiesBesideTheProgram()
        {
            // The PDF is looked up beside the CatchError assembly and must start with the PDF
            // header.
            string help = Path.Combine(Path.GetDirectoryName(typeof(WindowsFormsApplication1.CatchError).Assembly.Location), "help.pdf");
            Assert.StartsWith("%PDF", File.ReadAllText(help));
        }
    }
}
