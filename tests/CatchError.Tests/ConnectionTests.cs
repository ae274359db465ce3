/*
 * Drives a shown CatchError window through Ui to check connecting over Ethernet, serial and CAN,
 * reading the error history with its extra tables, and clearing it. Each test builds a fresh Ui,
 * which copies the sample controller files into a new folder, so a file edited with Ui.Controller
 * or File.WriteAllText affects only that test. On the Ethernet path get_errors starts disabled,
 * and only a successful Ui.TestConnection enables it; choosing serial enables it at once. A dialog
 * raised by a click is handled by calling Ui.Answer before that click, because the click blocks in
 * the dialog's modal loop until the answer timer closes it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Jet32DotNet;
using Xunit;

namespace CatchError.Tests
{
    /// <summary>Connecting, reading and clearing, on the sample controllers through the driver stand-in.</summary>
    public class ConnectionTests
    {
        /// <summary>
        /// Each connection button shows its own panel and renumbers the step labels. Ethernet
        /// inserts a data-selection step, so reading becomes step 3 and saving step 4. The EtherCAT
        /// menu item is expected only after a connection test with a numeric IP, and it should
        /// vanish again when an IP part stops being a number or another connection is picked.
        /// </summary>
        [Fact]
        public void EachConnectionShowsItsPanelAndTheEcatMenuOnlyForANumericIp()
        {
            using (var ui = new Ui())
            {
                // Available is checked rather than Visible, because a menu item's Visible stays
                // false while its drop-down is closed, whereas Available follows what the form
                // set.
                var ecat = ui.Get<ToolStripMenuItem>("ecatToolStripMenuItem");
                ui.Click("CAN");
                Assert.True(ui.Get<Panel>("panel1").Visible);
                Assert.Equal("2. Reading Errors", ui.Get<Label>("lblStepReadErrors").Text);
                ui.Click("serial");
                Assert.True(ui.Get<Panel>("panel2").Visible);
                Assert.False(ui.Get<Panel>("panel1").Visible);
                Assert.Equal("3. File or Mail", ui.Get<Label>("lblStepSaveErrorFile").Text);
                Assert.False(ecat.Available);
                ui.Click("Ethernet");
                Assert.True(ui.Get<Panel>("panel4").Visible);
                Assert.Equal("3. Select Data", ui.Get<Label>("lblStepReadErrors").Text);
                Assert.Equal("4. File or Mail", ui.Get<Label>("lblStepSaveErrorFile").Text);
                Assert.False(ecat.Available);
                ui.TestConnection();
                Assert.True(ecat.Available);
                // Typing a non-number into one IP box is expected to hide the item at once, with
                // no new connection test.
                ui.Get<TextBox>("textBoxIP2").Text = "x";
                Assert.False(ecat.Available);
                ui.Click("CAN");
                Assert.False(ecat.Available);
            }
        }

        /// <summary>
        /// A connection test over Ethernet is expected to fill in the controller type, the history
        /// mode and the serial number, to rename get_errors for the persistent history, and to
        /// enable both read and clear.
        /// </summary>
        [Fact]
        public void TestConnectionShowsControllerHistoryModeAndSerialNumber()
        {
            using (var ui = new Ui())
            {
                Assert.False(ui.Get<Button>("get_errors").Enabled);
                ui.TestConnection();
                Assert.Equal("JC-440MC", ui.Get<TextBox>("textBox2").Text);
                Assert.Equal("Error History Mode: Persitent", ui.Get<Label>("lblState").Text);
                Assert.Equal("get_persistent_errors", ui.Get<Button>("get_errors").Text);
                Assert.Equal("44012345678A", ui.Get<TextBox>("txtSerialNb").Text);
                Assert.True(ui.Get<Button>("get_errors").Enabled);
                Assert.True(ui.Get<Button>("clear_errors").Enabled);
            }
        }

        [Fact]
        public void Register100500WarnsAndOffersItsReset()
        {
            using (var ui = new Ui())
            {
                // The register line is appended before the first connection, so the controller
                // already holds 3 in register 100500 when the test connects.
                ui.Controller("127.0.0.1", "100500 3");
                // Answer is armed first because the warning is a modal dialog; it clicks OK and
                // records the caption for the assertion below.
                var dialog = Ui.Answer("OK");
                ui.TestConnection();
                Assert.Equal("Set Register", dialog.Caption);
                Assert.Equal("Reg_100500=3", ui.Get<TextBox>("txtSerialNb").Text);
                Assert.Equal(Color.Red, ui.Get<TextBox>("txtSerialNb").BackColor);
                // No Answer is pending here, so this second test must complete without the warning
                // appearing again, and it shows the serial number.
                ui.Click("btnEthernetTest");
                Assert.Equal("44012345678A", ui.Get<TextBox>("txtSerialNb").Text);
            }
        }

        [Fact]
        public void NoControllerShowsNoConnectionAndLogsTheDriverError()
        {
            using (var ui = new Ui())
            {
                File.Delete(Path.Combine(ui.Controllers, "127.0.0.1"));
                ui.TestConnection();
                Assert.Equal("No Connection!", ui.Get<TextBox>("textBox2").Text);
                Assert.False(ui.Get<Button>("get_errors").Enabled);
                ui.Click("CAN");
                // A CAN read at node 7 then fails as well, and the driver's error code and text
                // are expected in the log, with the log box turned red.
                ui.Get<TextBox>("textBox1").Text = "7";
                ui.Click("get_errors");
                Assert.Contains("Error 0x20001001: No controller at this address", ui.Log);
                Assert.Equal(Color.Red, ui.Get<ListBox>("listBox1").BackColor);
            }
        }

        [Fact]
        public void GetErrorsOverEthernetFillsAllFiveTabs()
        {
            using (var ui = new Ui())
            {
                ui.TestConnection();
                ui.Click("get_errors");
                Assert.Equal(78, ui.Grid("dataGridViewSystem").Rows.Count);
                Assert.Equal(32, ui.Grid("dataGridViewEthercat").Rows.Count);
                Assert.Contains("EtherCAT master started", ui.Get<TextBox>("EtherCatInfoCtrl").Text);
                Assert.Contains("Slave 3 (EK1100) lost: link down", ui.Get<TextBox>("EtherCatInfoCtrl").Text);
                // 100500, 100701-100712, 100613-100614, 200008-200012, four single registers, 500004000 + 20 (500002334)
                Assert.Equal(45, ui.Grid("dataGridViewECatKategorie").Rows.Count);
                Assert.Contains("500004020;1060", ui.Table("dataGridViewECatKategorie"));
                Assert.Equal(1000, ui.Grid("dataGridView2Level").Rows.Count);
                Assert.Contains("989007;78", ui.Table("dataGridView2Level"));
                Assert.Equal(37, ui.Grid("dataGridViewNetwork").Rows.Count);
                Assert.Contains("104151;246;packets out (driver)", ui.Table("dataGridViewNetwork"));
                // The log names the register range of each block read together with the part of
                // the data it belongs to.
                Assert.Contains("GetRegister 000380029 - 000380107 \t Error History, successfully read", ui.Log);
                Assert.Contains("Network Register 910690 - 910693, successfully read", ui.Log);
                // GreenYellow on the log box marks a read that completed without error, as opposed
                // to the red after a failed read.
                Assert.Equal(Color.GreenYellow, ui.Get<ListBox>("listBox1").BackColor);
            }
        }

        [Fact]
        public void GetErrorsOverSerialAndCanReadsLevel2DataByControllerType()
        {
            using (var ui = new Ui())
            {
                // Serial needs no connection test; the read itself fills in the controller type
                // box.
                ui.Click("serial");
                Assert.True(ui.Get<Button>("get_errors").Enabled);
                ui.Click("get_errors");
                Assert.Equal("JC-940MC", ui.Get<TextBox>("textBox2").Text);
                Assert.Equal(25, ui.Grid("dataGridViewSystem").Rows.Count);
                Assert.Equal(1000, ui.Grid("dataGridView2Level").Rows.Count);

                // Level 2 data depends on the controller type: the serial controller yields 1000
                // rows and the CAN node 200. The CAN node has no EtherCAT rows at all.
                ui.Click("CAN");
                ui.Get<TextBox>("textBox1").Text = "2";
                ui.Click("get_errors"); // node 2 answers only at 250000 baud, the default "250k"
                Assert.Equal("JC-360", ui.Get<TextBox>("textBox2").Text);
                Assert.Equal(30, ui.Grid("dataGridViewSystem").Rows.Count);
                Assert.Equal(0, ui.Grid("dataGridViewEthercat").Rows.Count);
                Assert.Equal(200, ui.Grid("dataGridView2Level").Rows.Count);
                Assert.Contains("989190;191", ui.Table("dataGridView2Level"));
            }
        }

        [Fact]
        public void ClearErrorsYesEmptiesTheHistoryNoClearsTheLog()
        {
            using (var ui = new Ui())
            {
                ui.TestConnection();
                ui.Click("get_errors");
                Assert.Equal(78, ui.Grid("dataGridViewSystem").Rows.Count);
                // Yes in the confirmation clears the controller's history, so the next read finds
                // no rows on the first two tabs.
                Ui.Answer("Yes");
                ui.Click("clear_errors");
                ui.Click("get_errors");
                Assert.Equal(0, ui.Grid("dataGridViewSystem").Rows.Count);
                Assert.Equal(0, ui.Grid("dataGridViewEthercat").Rows.Count);

                // No leaves the history untouched but empties the log list, and the form is then
                // expected to have a client height of 420.
                Ui.Answer("No");
                ui.Click("clear_errors");
                Assert.Empty(ui.Log);
                Assert.Equal(420, ui.Form.ClientSize.Height);
            }
        }

        [Fact]
        public void EcatDiagLowLevelSetsItsRegistersAndTicksTheItem()
        {
            using (var ui = new Ui())
            {
                ui.TestConnection();
                var item = ui.Get<ToolStripMenuItem>("ecatDiagLowLevelToolStripMenuItem");
                // Clicking the item is expected to tick it and to write 1 into two controller
                // registers.
                item.PerformClick();
                Assert.True(item.Checked);
                // A second, direct driver connection to the same address reads those registers,
                // independently of the form.
                int hInterface = Ui.Connect("127.0.0.1");
                int value = 0;
                Jet32.Jet32GetRegister(hInterface, 500200776, ref value);
                Assert.Equal(1, value);
                Jet32.Jet32GetRegister(hInterface, 500200788, ref value);
                Assert.Equal(1, value);
            }
        }

        [Fact]
        public void NonPersistentReadingStopsAtAnAllZeroPagePersistentReadsOn()
        {
            using (var ui = new Ui())
            {
                // Each history gets one page holding 1 to 64, a page of 64 zeros, then five more
                // values: 64 + 64 + 5 = 133 values.
                string page = string.Join(" ", Enumerable.Range(1, 64));
                string zeros = string.Join(" ", Enumerable.Repeat(0, 64));
                File.WriteAllText(Path.Combine(ui.Controllers, "127.0.0.1"), "type 49\n380000 8\n"
                    + "persistent " + page + " " + zeros + " 1 2 3 4 5\nnonpersistent " + page + " " + zeros + " 1 2 3 4 5\n");
                ui.TestConnection();
                ui.Click("get_errors");
                // The persistent history, which the form reads first, goes past the zero page and
                // returns all 133 values.
                Assert.Equal(133, ui.Grid("dataGridViewSystem").Rows.Count);
                // Ctrl+P switches to the non-persistent history, which stops after the zero page:
                // 64 + 64 = 128 rows, and the trailing five are never read.
                ui.Key(Keys.Control | Keys.P);
                ui.Click("get_errors");
                Assert.Equal(128, ui.Grid("dataGridViewSystem").Rows.Count);
            }
        }

        [Fact]
        public void BlockReadEndingOnA64RegisterBoundaryReadsEveryRegister()
        {
            using (var ui = new Ui())
            {
                // Going by the count in the Ethernet test, where 20 gives registers 500004000 to
                // 500004020, 63 stretches the block to 500004063. That makes 64 registers, one
                // full 64-register read, and the last one carries 77 so a missed final register
                // would show.
                ui.Controller("127.0.0.1", "500002334 63\n500004063 77");
                ui.TestConnection();
                ui.Click("get_errors");
                var table = ui.Table("dataGridViewECatKategorie");
                Assert.Equal(64, table.Count(r => r.StartsWith("5000040")));
                Assert.Contains("500004063;77", table);
                Assert.Contains("GetRegister 500004000 - 500004063 \t successfully read", ui.Log);
                Assert.Equal(Color.GreenYellow, ui.Get<ListBox>("listBox1").BackColor);
            }
        }
    }
}
