/*
 * Reads diagnostic registers from a controller over serial, CAN or Ethernet through the Jet32 API,
 * shows them in five tabs, and saves them, or mails them through Outlook, as a zip of CSV files
 * that can be opened again. A connection button sets Connectionselected, getInterfaceParam turns
 * that panel's fields into a connection structure on every connect, and GetData reads each checked
 * data group into its own dictionary or list before the Update methods bind those to the grids.
 * createZip writes the same collections out and openZipArchive reads them back in, so a controller
 * read and a loaded archive end up in the same state. The history register address and size can be
 * replaced from an XML file whenever the controller name in textBox2 changes, and the history mode
 * register is written before each history read and restored afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using System.Xml;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// All reading, writing and mailing runs synchronously on the UI thread; the log list, progress
    /// bar and grids are repainted with explicit Update calls so progress shows while a handler is
    /// still running.
    /// </summary>
    public class CatchError : Form
    {

        /// <summary>
        /// These numeric values are written as they are to controller register 380001 before a
        /// history read (see GetHistoryRegister), so changing them changes what the controller
        /// receives.
        /// </summary>
        public enum eHistoryMode { hmPersistent = 10, hmNonPersistent = 11 };

        /// <summary>
        /// Only read by infoToolStripMenuItem_Click: when true, switching the EtherCAT tab to its
        /// text view also shows EthercatInfoWarning.
        /// </summary>
        private bool EtherCatInfoIncomplete = false;
        private const string EthercatInfoWarning = "Data Incomplete to much entries!";

        /// <summary>
        /// Set by the Ethernet, CAN and serial buttons; getInterfaceParam picks the connection
        /// structure from it on every connect, so each read, test and register write uses whichever
        /// button was pressed last.
        /// </summary>
        private Connection Connectionselected;
        /// <summary>
        /// Where the chosen settings panel is moved to; OnLoad sets it to (15, 127).
        /// </summary>
        private System.Drawing.Point startpt;
        /// <summary>
        /// Sort state of the grouped history grid: the column is empty and the order None until a
        /// FirstTime or Count header is clicked, and both are reset whenever SystemDataEval or
        /// SystemDataEvalMore rebuilds the list.
        /// </summary>
        private SortOrder _systemGridSortOrder;
        private string _systemGridSortColumn = string.Empty;
        /// <summary>
        /// True while dataGridViewSystem shows HistEntry rows (after Ctrl+E or Ctrl+Shift+E) and
        /// false after Escape; header sorting, the context menu and CSV export act only while it is
        /// true.
        /// </summary>
        private bool entryListVisible { get; set; }

        /// <summary>
        /// Controller identity written into Info.txt by createZip: ControllerSerialNb,
        /// Platinenversion and Platinenoption come from GetSerialNumber, ControllerIp from
        /// getInterfaceParam on an Ethernet connect.
        /// </summary>
        public string ControllerSerialNb { get; set; }
        public string ControllerIp { get; set; }
        public string Platinenversion { get; set; }
        public string Platinenoption { get; set; }
        /// <summary>
        /// Number of history words GetHistoryRegister chose to read on its last call; GetData uses
        /// it only for the end address in its log text.
        /// </summary>
        public int nCountEntries { get; set; }

        /// <summary>
        /// GetControllerHistoryMode sets both properties to the mode the controller reports, and
        /// Ctrl+P flips only HistMode, so GetData reads with HistMode and afterwards writes
        /// OrgHistMode back to register 380001.
        /// </summary>
        public eHistoryMode HistMode { get; set; } = eHistoryMode.hmNonPersistent;//The controller is in this state
        public eHistoryMode OrgHistMode { get; set; } = eHistoryMode.hmNonPersistent;//The controller was up switching on display, if not identical, release controller set mode = OrgHistMode

        //Control Size
        uint ErrorRegister = 380029;//Address of array with current Error History
        /// <summary>
        /// Replaced, together with ErrorRegister, from CatchErrorRegisters.xml when textBox2 names
        /// a listed controller; a value of 0 makes GetHistoryRegister return false without reading
        /// anything.
        /// </summary>
        int NumberOfErrors = 59999; //Size of array i.e. how many entries are stored
        /// <summary>
        /// The part of txtMailAdress before the first '@'; SendEmail appends a fixed domain, so
        /// only the local part typed by the user matters.
        /// </summary>
        string mailreceiver = "";
        /// <summary>
        /// Free text from MailDialog, appended to the body of the next mail.
        /// </summary>
        string additionalMailTxt = "";
        /// <summary>
        /// Client width and heights: heightMin shows only the connection and button area, heightMax
        /// also shows flowLayoutPanel1 with the tabs, log list and progress bar.
        /// </summary>
        private int width = 720;
        private int heightMax = 830;
        private int heightMin = 420;

        #region error descriptions

        /// <summary>
        /// Texts for register 200008, one per bit: the array index is the bit number, so
        /// getInfoPerBit and the tooltip rely on exactly 32 entries in bit order, and inserting or
        /// removing one shifts every later bit.
        /// </summary>
        private string[] err200008 = new string[]
        {
                /*00 JVM_ERROR*/          "Bit 0: Init Flash(Quellcode: ERR_FLASH)",
                /*01 JX3_BUS_ERROR*/      "Bit 1: Fehler JX3-Bus(Quellcode: ERR_JX3_BUS)",
                /*02 JX2_BUS_ERROR*/      "Bit 2: Fehler JX2-Bus(Quellcode: ERR_JX2_BUS)",
                /*03 PUBSUB_BUS_ERROR*/   "Bit 3: PubSub Fehler(Quellcode: ERR_JETETHER_BUS)",
                /*04 NVREG_ERROR*/        "Bit 4: Fehler NVRegs(Quellcode: ERR_NVREGS)",
                /*05 ... reserviert*/     "Bit 5: ist für die FMC(displays reserviert)",
                /*06 ...           */      "Bit 6: ",
                /*07 EXTEND_ERROR*/       "Bit 7: Erweiterung Register 200009 und folgende(Summenbit)   (Quellcode: ERR_EXTENDED)",
                /*08 ILLEGAL_JUMP*/       "Bit 8: ungültiger Sprung(Quellcode: ILLEGAL_JUMP)",
                /*09 ILLEGAL_CALL 9*/     "Bit 9: ungültiger Call(Quellcode: ILLEGAL_CALL)",
                /*10 ILLEGAL_INDEX 10*/   "Bit 10: ungültiger Index(Quellcode: ILLEGAL_INDEX)",
                /*11 ILLEGAL_OPCODE 11*/  "Bit 11: ungültiger Opcode(Quellcode: ILLEGAL_OPCODE)",
                /*12 DIVIDE_BY_ZERO 12*/  "Bit 12: Division durch Null(Quellcode: DIVIDE_BY_ZERO)",
                /*13 STACK_OVERFLOW 13*/  "Bit 13: Stack - Überlauf(Quellcode: STACK_OVERFLOW)",
                /*14 STACK_UNDERFLOW 14*/ "Bit 14: Stack - Unterlauf(Quellcode: STACK_UNDERFLOW)",
                /*15 STACK_CORRUPTED 15*/ "Bit 15: Stack ungültig(Quellcode: STACK_CORRUPTED)",
                /*16 LOAD_APP_ERROR 16*/  "Bit 16: Fehler beim Laden des Anwenderprogramms(Quellcode: BitsSet(strIntpData.ulErrors[0], BIT16); // Error LoadApplication)",
                /*17 ACCESS_VIOLATION 17*/"Bit 17: Speicherschutzverletzung(Quellcode: ACCESS_VIOLATION)",
                /*18 Reserved */          "Bit 18:",
                /*19 Reserved */		    "Bit 19:",
                /*20 Reserved */          "Bit 20:",
                /*21 Reserved */          "Bit 21:",
                /*22 Reserved */          "Bit 22:",
                /*23 Reserved */          "Bit 23:",
                /*24  SYSERR_CONTIMEOUT */"Bit 24: Zykluszeitüberschreitung(Quellcode: BitsSet(strIntpData.ulErrors[0], BIT24);)",
                /*25 SYSERR_TASKLOCKTIMEOUT 24*/ "Bit 25: Tasklock Timeout(Quellcode: BitsSet(strIntpData.ulErrors[0], BIT25))",
                /*26 */"Bit 26:",
                /*27 */"Bit 27:",
                /*28 */"Bit 28:",
                /*29 */"Bit 29:",
                /*30 */"Bit 30:",
                /*31 SYSERR_JVM_UNKNOWN 31*/ "Bit 31: unbekannter Fehler(Quellcode: BitsSet(strIntpData.ulErrors[0], BIT31))",
        };
        /// <summary>
        /// Bit texts for register 200009, indexed by bit number like err200008; entries holding
        /// only a bit label still appear when their bit is set, because getInfoPerBit skips only
        /// empty strings.
        /// </summary>
        private string[] err200009 = new string[]
        {
                /*32*/"Bit 0:  ",
                /*33*/"Bit 1:  SYSERR_BUSSYSTEM",
                /*34*/"Bit 2:  SYSERR_DEVICEMANAGER",
                /*35*/"Bit 3:  SYSERR_MODCONFIG",
                /*36*/"Bit 4:  SYSERR_RPC",
                /*37*/"Bit 5:  SYSERR_JETVM",
                /*38*/"Bit 6:  SYSERR_HCOMX",
                /*39*/"Bit 7:  SYSERR_XCOM",
                /*40*/"Bit 8:  ",
                /*41*/"Bit 9:  ",
                /*42*/"Bit 10: SYSERR_NETNODESTATUS",
                /*43*/"Bit 11: ",
                /*44*/"Bit 12: SYSERR_JETIPSCAN",
                /*45*/"Bit 13: ",
                /*46*/"Bit 14: ",
                /*47*/"Bit 15: ",
                /*48*/"Bit 16: SYSERR_NETCONSISTENCY",
                /*49*/"Bit 17: ",
                /*50*/"Bit 18: ",
                /*51*/"Bit 19: SYSERR_JVM_HEAPMALLOC",
                /*52*/"Bit 20: SYSERR_INTERNALOSMALLOC",
                /*53*/"Bit 21: SYSERR_INTERNALOSMALLOCJVM",
                /*54*/"Bit 22: SYSERR_LOGGER_ACTIVE",
                /*55*/"Bit 23: ",
                /*56*/"Bit 24: SYSERR_IPCONFLICT_IF0",
                /*57*/"Bit 25: SYSERR_IPCONFLICT_IF1",
                /*58*/"Bit 26: SYSERR_IPCONFLICT_IF2",
                /*59*/"Bit 27: ",
                /*60*/"Bit 28: ",
                /*61*/"Bit 29: SYSERR_SNTP_CLIENT",
                /*62*/"Bit 30: SYSERR_DEVMGR_REGS",
                /*63*/"Bit 31: SYSERR_LICENCE_VIOLATION",
        };
        /// <summary>
        /// Bit texts for register 200010, indexed by bit number.
        /// </summary>
        private string[] err200010 = new string[]
        {
                /*64*/"Bit 0:  ",
                /*65*/"Bit 1:  SYSERR2_MOTIONCONTROL",
                /*66*/"Bit 2:  SYSERR2_JCF_SV1",
                /*67*/"Bit 3:  SYSERR2_NVMACHINEDATA",
                /*68*/"Bit 4:  SYSERR2_ETH_PACKET_BUFFER",
                /*69*/"Bit 5:  ",
                /*70*/"Bit 6:  ",
                /*71*/"Bit 7:  SYSERR2_FILESYSTEM",
                /*72*/"Bit 8:  ",
                /*73*/"Bit 9:  ",
                /*74*/"Bit 10: ",
                /*75*/"Bit 11: ",
                /*76*/"Bit 12: ",
                /*77*/"Bit 13: ",
                /*78*/"Bit 14: ",
                /*79*/"Bit 15: ",
                /*80*/"Bit 16: SYSERR2_ECAT_INIT",
                /*81*/"Bit 17: SYSERR2_ECAT_NOTIFY",
                /*82*/"Bit 18: SYSERR2_ECAT_CYCLE",
                /*83*/"Bit 19: ",
                /*84*/"Bit 20: ",
                /*85*/"Bit 21: ",
                /*86*/"Bit 22: ",
                /*87*/"Bit 23: ",
                /*88*/"Bit 24: SYSERR2_OPCUA_SERVER",
                /*89*/"Bit 25: SYSERR2_OPCUA_CLIENT",
                /*90*/"Bit 26: ",
                /*91*/"Bit 27: ",
                /*92*/"Bit 28:  SYSERR2_VMJCLIC_ERR1",
                /*93*/"Bit 29:",
                /*94*/"Bit 30:",
                /*95*/"Bit 31:",
        };
        /// <summary>
        /// Bit texts for register 200011, indexed by bit number; no bit above 13 has a name.
        /// </summary>
        private string[] err200011 = new string[]
        {
                /*96*/"Bit 0:  SYSCOM_STAT_ASYNC",
                /*97*/"Bit 1:  SYSCOM_STAT_RESIDLE",
                /*98*/"Bit 2:  SYSCOM_STAT_JIPSCAN",
                /*99*/"Bit 3:  SYSCOM_STAT_TS_RESUME",
                /*100*/"Bit 4:  ",
                /*101*/"Bit 5:  ",
                /*102*/"Bit 6:  ",
                /*103*/"Bit 7:  ",
                /*104*/"Bit 8:  SYSCOM_STAT_JS_BLOCKED",
                /*105*/"Bit 9:  SYSCOM_STAT_NVMD",
                /*106*/"Bit 10: ",
                /*107*/"Bit 11: ",
                /*108*/"Bit 12: ",
                /*109*/"Bit 13: SYSCOM_STAT_BUSY",
                /*110*/"Bit 14:",
                /*111*/"Bit 15:",
                /*112*/"Bit 16:",
                /*113*/"Bit 17:",
                /*114*/"Bit 18:",
                /*115*/"Bit 19:",
                /*116*/"Bit 20:",
                /*117*/"Bit 21:",
                /*118*/"Bit 22:",
                /*119*/"Bit 23:",
                /*120*/"Bit 24:",
                /*121*/"Bit 25:",
                /*122*/"Bit 26:",
                /*123*/"Bit 27:",
                /*124*/"Bit 28:",
                /*125*/"Bit 29:",
                /*126*/"Bit 30:",
                /*127*/"Bit 31:",
        };
        #endregion

        /// <summary>
        /// Grouped history rows shown in dataGridViewSystem and exported by ExportEntryListToCsv;
        /// SortEntryList replaces the list with a new sorted copy, so no reference to an earlier
        /// instance stays current.
        /// </summary>
        private List<HistEntry> entryList = new List<HistEntry>();
        /// <summary>
        /// Working map from error code to its row, used only inside SystemDataEval to merge
        /// repeated codes.
        /// </summary>
        private Dictionary<uint, HistEntry> entryDict = new Dictionary<uint, HistEntry>();
        /// <summary>
        /// Raw history words keyed by position 0..N-1, filled by GetHistoryRegister or from the
        /// System CSV; besides record parsing, positions 3-8 serve as the base date in
        /// getEtherCatInfoText and positions 12-16 form the deviceId used in file names.
        /// </summary>
        private Dictionary<uint, int> SystemErrorsDict = new Dictionary<uint, int>();
        /// <summary>
        /// Raw EtherCAT words keyed by position, read with mode 40; getEtherCatInfoText turns their
        /// bytes into the text view.
        /// </summary>
        private Dictionary<uint, int> EthercatErrorsDict = new Dictionary<uint, int>();
        /// <summary>
        /// Register address to value text for the Additional Reg. tab; it is also the source of the
        /// serial number, the board fields and the size of the 500004000 block.
        /// </summary>
        private Dictionary<uint, string> AdditionalKategoriesDict = new Dictionary<uint, string>();
        /// <summary>
        /// Display copy of AdditionalKategoriesDict in which 200008-200011 hold decoded bit text;
        /// the tooltip handler maps a grid row to a key by its position in this dictionary's key
        /// order, so the grid must stay bound to this dictionary.
        /// </summary>
        private Dictionary<uint, string> AdditionalKategoriesDictView = new Dictionary<uint, string>();
        /// <summary>
        /// Level 2 block keyed by absolute register address, starting at 989000.
        /// </summary>
        private Dictionary<uint, int> Level2CrashRegisterDict = new Dictionary<uint, int>();
        /// <summary>
        /// All NetworkDescription entries after the last read or zip load, in segment order; this
        /// is what the Miscellaneous tab and CSV show.
        /// </summary>
        private List<NetworkDescription> NetworkList = new List<NetworkDescription>();
        /// <summary>
        /// Inclusive address ranges read for the Additional Reg. group, in list order; the end of
        /// the 500004000 entry is ignored at read time and taken from register 500002334 instead.
        /// </summary>
        private List<Tuple<uint, uint>> RegisterAreas = new List<Tuple<uint, uint>>();
        private int[] ReadErrors = new int[100000];

        //**********************************************************************************
        // Constructors
        //**********************************************************************************
        List<List<NetworkDescription>> NetworkLists;

        /// <summary>
        /// Builds the register segments for the Miscellaneous group once, preselects all five data
        /// groups, keeps mail disabled until a matching address is typed, and sets the Additional
        /// Reg. ranges.
        /// </summary>
        public CatchError()
        {
            InitializeComponent();
            // Sorting comes first because getListSegments only joins registers that sit next to
            // each other in the list.
            var l = NetworkDescription.init("NetworkReg.csv");
            NetworkLists = getListSegments(l.OrderBy(o => o.register).ToList());
            chkSystemData.Checked = true;
            chkEthercatInfo.Checked = true;
            chkLevel2Crash.Checked = true;
            chkAdditionalReg.Checked = true;
            chkNetwork.Checked = true;
            btnSendMail.Enabled = false;
            // Order matters: GetData reads these ranges in list order, and 500002334 is read
            // before the 500004000 entry so that its value can set that block's length.
            RegisterAreas.Add(Tuple.Create<uint, uint>(100701, 100712));
            RegisterAreas.Add(Tuple.Create<uint, uint>(200008, 200012));
            RegisterAreas.Add(Tuple.Create<uint, uint>(500002102, 500002102));
            RegisterAreas.Add(Tuple.Create<uint, uint>(500002321, 500002321));
            RegisterAreas.Add(Tuple.Create<uint, uint>(500002334, 500002334));
            RegisterAreas.Add(Tuple.Create<uint, uint>(500002340, 500002340));
            RegisterAreas.Add(Tuple.Create<uint, uint>(500004000, 500004999));
            // Attached here rather than in InitializeComponent; without this line the bit-list
            // tooltips on the Additional Reg. grid do not appear.
            dataGridViewECatKategorie.CellToolTipTextNeeded += dataGridViewECatKategorie_CellToolTipTextNeeded;
        }

        /// <summary>
        /// Splits a register-sorted list into runs of consecutive addresses so each run can be read
        /// with block reads; for example registers 10, 11, 12, 20, 21 give [10, 11, 12] and [20,
        /// 21], and a repeated register starts a new run.
        /// </summary>
        private List<List<NetworkDescription>> getListSegments(List<NetworkDescription> l)
        {
            List<List<NetworkDescription>> outList = new List<List<NetworkDescription>>();
            List<NetworkDescription> forInList = null;
            uint last = 0;
            foreach (var e in l)
            {
                uint actual = e.register;
                if ((actual-1) != last) //not successiv
                {
                    forInList = new List<NetworkDescription>();
                    outList.Add(forInList);
                }
                // Guards the Add while no run has been opened yet.
                if (forInList != null) 
                {
                    forInList.Add(e);
                }
                last = actual;
            }
            return outList;
        }

        /// <summary>
        /// For column 1 of the Additional Reg. grid, shows every bit text of the table matching the
        /// row's register (200008-200011), one per line; other registers get an empty tooltip and
        /// other columns are left alone.
        /// </summary>
        private void dataGridViewECatKategorie_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            int rows = AdditionalKategoriesDictView.Count;
            if (e.RowIndex < 0 || e.RowIndex > rows)
            {
                return;
            }
            // The row index maps to the key at the same position because the grid is bound to
            // AdditionalKategoriesDictView.ToArray(), which enumerates in the same key order.
            uint key = AdditionalKategoriesDictView.Keys.ToArray()[e.RowIndex];
            if (e.ColumnIndex == 1)
            {
                String s = "";
                switch (key)
                {
                    case 200008:
                        foreach (var v in err200008)
                        {
                            s += v + "\r\n";
                        }
                        break;
                    case 200009:
                        foreach (var v in err200009)
                        {
                            s += v + "\r\n";
                        }
                        break;
                    case 200010:
                        foreach (var v in err200010)
                        {
                            s += v + "\r\n";
                        }
                        break;
                    case 200011:
                        foreach (var v in err200011)
                        {
                            s += v + "\r\n";
                        }
                        break;
                    default:
                        s="";
                        break;
                }
                e.ToolTipText = s;
            }
        }


        /// <summary>
        /// Writes archName + ".zip", overwriting an existing file, with Info.txt and one CSV per
        /// checked data group, taken from the current collections whether they came from a
        /// controller read or from an opened zip.
        /// </summary>
        private void createZip(string archName)
        {
            using (FileStream zipFile = new FileStream(archName+".zip", FileMode.Create))
            {
                using (var archive = new ZipArchive(zipFile, ZipArchiveMode.Update))
                {
                    String version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    {
                        String fileName = "Info.txt";
                        var zippedFile = archive.CreateEntry(fileName, CompressionLevel.Optimal);
                        using (var streamInfo = zippedFile.Open())
                        {
                            using (StreamWriter writerInfo = new StreamWriter(streamInfo))
                            {
                                // Info.txt holds the tool version, the controller name with
                                // deviceId, connection and board fields, a blank line, then every
                                // log line present at this moment; readSystemInfo later reads back
                                // only the Device line.
                                writerInfo.WriteLine("Tool=CatchError_" + version);
                                String deviceId = (SystemErrorsDict.Count() > 16) ? String.Format("{0}.{1}.{2}.{3}_{4}", SystemErrorsDict[12], SystemErrorsDict[13], SystemErrorsDict[14], SystemErrorsDict[15], SystemErrorsDict[16]) : "";
                                writerInfo.WriteLine("Device=" + textBox2.Text + " " + deviceId);
                                writerInfo.WriteLine("Controller_Ip=" + ControllerIp);
                                writerInfo.WriteLine("Controller_Serial_Number=" + ControllerSerialNb);
                                writerInfo.WriteLine("Controller_Platinenversion=" + Platinenversion);
                                writerInfo.WriteLine("Controller_Platinenoption=" + Platinenoption);
                                writerInfo.WriteLine("");
                                foreach (var item in listBox1.Items)
                                {
                                    writerInfo.WriteLine(item.ToString());
                                }
                                // Logged after the loop above, so this line itself is not in
                                // Info.txt.
                                addListBoxInfo("Added File: Info.txt to Zip");
                            }
                        }
                    }
                    if (chkSystemData.Checked)
                    {
                        // File 1 - Error History Register
                        string fileName = "System_" + Path.GetFileName(archName) + ".csv";
                        // The name prefixes System_, Ethercat_, ECAT-Kategories_, Level2CrashData_
                        // and Miscellaneous_ are how openZipArchive recognises each entry, so
                        // renaming one stops saved archives from loading that group.
                        var zippedFile = archive.CreateEntry(fileName, CompressionLevel.Optimal);
                        using (var streamSystem = zippedFile.Open())
                        {
                            using (StreamWriter writerErrorHist= new StreamWriter(streamSystem))
                            {
                                // WriteErrorLog2Stream closes the writer, and with it the entry
                                // stream, before the using blocks dispose them.
                                WriteErrorLog2Stream(writerErrorHist, SystemErrorsDict);
                                addListBoxInfo("Added File: " + fileName + " to Zip");
                            }
                        }
                    }
                    // The Ethercat entry is written after the System entry; openZipArchive reads
                    // in archive order, so the System words are loaded before the EtherCAT text,
                    // which takes its base date from them, is rebuilt.
                    if (chkEthercatInfo.Checked)
                    { 
                        // File 2 - Ethercat Error Register
                        string fileName = "Ethercat_" + Path.GetFileName(archName) + ".csv";
                        var zippedFile = archive.CreateEntry(fileName, CompressionLevel.Optimal);
                        using (var streamEthercat = zippedFile.Open())
                        {
                            using (StreamWriter writerEthercat = new StreamWriter(streamEthercat))
                            {
                                WriteErrorLog2Stream(writerEthercat, EthercatErrorsDict);
                                addListBoxInfo("Added File: " + fileName + " to Zip");
                            }
                        }
                    }
                    if (chkAdditionalReg.Checked)
                    { 
                        // File Additional Kategorie
                        string fileName = "ECAT-Kategories_" + Path.GetFileName(archName) + ".csv";
                        var zippedFile = archive.CreateEntry(fileName, CompressionLevel.Optimal);
                        using (var streamEthercat = zippedFile.Open())
                        {
                            using (StreamWriter writerEthercat = new StreamWriter(streamEthercat))
                            {
                                WriteErrorLog2Stream(writerEthercat,  AdditionalKategoriesDict);
                                addListBoxInfo("Added File: " + fileName + " to Zip");
                            }
                        }
                    }
                    if (chkLevel2Crash.Checked)
                    {
                        // File level 2 crash buffer
                        string fileName2 = "Level2CrashData_" + Path.GetFileName(archName) + ".csv";
                        var archivedFile2 = archive.CreateEntry(fileName2, CompressionLevel.Optimal);
                        using (var streamLevel2 = archivedFile2.Open())
                        {
                            using (StreamWriter writerLevel2 = new StreamWriter(streamLevel2))
                            {
                                WriteErrorLog2Stream(writerLevel2, Level2CrashRegisterDict);
                                addListBoxInfo("Added File: " + fileName2 + " to Zip");
                            }
                        }
                    }
                    // Miscellaneous is the only group written with three fields per line:
                    // register, value text and description.
                    if (chkNetwork.Checked)
                    {
                        // File Network Register
                        string fileName = "Miscellaneous_" + Path.GetFileName(archName) + ".csv";
                        var zippedFile = archive.CreateEntry(fileName, CompressionLevel.Optimal);
                        using (var streamNetwork = zippedFile.Open())
                        {
                            using (StreamWriter writerNetwork = new StreamWriter(streamNetwork))
                            {
                                WriteErrorLog2Stream(writerNetwork, NetworkList);
                                addListBoxInfo("Added File: " + fileName + " to Zip");
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Zips the current data into the temp folder, attaches it to a new Outlook mail addressed
        /// to mailreceiver at a fixed domain with high importance, shows the mail window and sends
        /// it; the zip file is left in the temp folder.
        /// </summary>
        private void SendEmail()
        {
            // Hyphens replace colons so the timestamp is legal in a file name.
            String timeStamp = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
            String deviceId = (SystemErrorsDict.Count() > 16) ? String.Format("{0}.{1}.{2}.{3}_{4}", SystemErrorsDict[12], SystemErrorsDict[13], SystemErrorsDict[14], SystemErrorsDict[15], SystemErrorsDict[16]) : "";
            // createZip appends ".zip" to this path, and the attachment below adds the same
            // suffix.
            String outfileName = System.IO.Path.GetTempPath() + @"ErrorHistory_" + textBox2.Text + "_" + deviceId + "_" + timeStamp;

            Outlook.Application application = new Outlook.Application();
            if (application == null)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(this, "Mail versenden nicht möglich!", "Notification", buttons, MessageBoxIcon.Asterisk);
                return;
            }

            Outlook.MailItem email = application.CreateItem(Outlook.OlItemType.olMailItem);
            email.Subject = "Error History " + textBox2.Text;
            string adress = mailreceiver + "@bucherautomation.com";
            email.To = adress;
            email.Body = "--Automated generated mail--\r\n\r\n- attachment Error History \r\n\r\n " + additionalMailTxt;
            createZip(outfileName);
            email.Attachments.Add(@outfileName+".zip", Type.Missing, Type.Missing, Type.Missing);
            addListBoxInfo("Saved Zip-File:" + outfileName + ".zip");
            email.Importance = Outlook.OlImportance.olImportanceHigh;
            // Display(false) opens the mail window without blocking; Send follows at once.
            email.Display(false);
            email.Send();
            addListBoxInfo("Send History to " + adress);
        }


        //**********************************************************************************
        //  Form Load
        //**********************************************************************************
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event, so CatchError_Load (which shrinks the window and
            // disables controls) runs before the tooltips and tab titles below are set.
            base.OnLoad(e);

            ToolTip toolTip1 = new ToolTip();
            ToolTip toolTip2 = new ToolTip();
            ToolTip toolTip3 = new ToolTip();
            ToolTip toolTip4 = new ToolTip();
            ToolTip toolTip5 = new ToolTip();
            ToolTip toolTip6 = new ToolTip();
            ToolTip toolTip7 = new ToolTip();
            ToolTip toolTip8 = new ToolTip();

            toolTip1.SetToolTip(this.get_errors, "established connection to the controller and reads the Errors from the Error Register");
            toolTip2.SetToolTip(this.clear_errors, "delets the displayed errors and the errors on the controller, if selected");
            toolTip3.SetToolTip(this.Ethernet, "set the IP-Adress of the controller");
            toolTip4.SetToolTip(this.serial, "change Parameters, if different");
            toolTip5.SetToolTip(this.CAN, "set NodeID and baudrate if different");
            toolTip7.SetToolTip(this.save, "Saves the Errors in a .csv file");
            toolTip8.SetToolTip(this.textBox2, "Indicates the connected Controller");



            // Tab titles in tab index order; SelectedIndex 1 is what infoToolStripMenuItem_Click
            // treats as the EtherCAT tab.
            tabCtrl.SelectedIndex = 0;
            tabCtrl.TabPages[0].Text = "Error History";
            tabCtrl.TabPages[1].Text = "EtherCat Info";
            tabCtrl.TabPages[2].Text = "Additional Reg.";
            tabCtrl.TabPages[3].Text = "Level 2 Data";
            tabCtrl.TabPages[4].Text = "Miscellaneous";

            Version.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            label11.Text = "Mail to\nBUCHERautomation";
            startpt = new System.Drawing.Point();
            startpt.X = 15;
            startpt.Y = 127;
        }


        /// <summary>
        /// Ethernet function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ethernet_Click(object sender, EventArgs e)
        {
            // Ethernet has the extra IP test step, so the later step labels are numbered 3 and 4;
            // this handler does not enable the read and clear buttons, btnEthernetTest_Click does
            // so after a successful connect.
            panel1.Visible = false;
            panel2.Visible = false;
            panel4.Visible = true;
            panel4.Location = startpt;
            Ethernet.BackColor = System.Drawing.Color.LawnGreen;
            CAN.UseVisualStyleBackColor = true;
            serial.UseVisualStyleBackColor = true;

            lblStepReadErrors.Text = "3. Select Data";
            lblStepSaveErrorFile.Text = "4. File or Mail";

            Connectionselected = Connection.Ethernet;
            CheckEcatMenuVisibility();
        }

        /// <summary>
        /// CAN function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CAN_Click(object sender, EventArgs e)
        {
            // CAN shows the Node-ID and baud panel; typing a Node-ID (textBox1_TextChanged)
            // enables the read and clear buttons, and the ECAT menu is hidden because it belongs
            // to Ethernet.
            panel1.Visible = true;
            panel2.Visible = false;
            panel4.Visible = false;
            panel1.Location = startpt;
            CAN.BackColor = System.Drawing.Color.LawnGreen;
            Ethernet.UseVisualStyleBackColor = true;
            serial.UseVisualStyleBackColor = true;

            lblStepReadErrors.Text = "2. Reading Errors";
            lblStepSaveErrorFile.Text = "3. File or Mail";


            Connectionselected = Connection.CAN;
            ecatToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// Serial function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serial_Click(object sender, EventArgs e)
        {
            // Serial has no test step, so the read and clear buttons and the controller box are
            // enabled at once.
            panel1.Visible = false;
            panel2.Visible = true;
            panel4.Visible = false;
            panel2.Location = startpt;
            serial.BackColor = System.Drawing.Color.LawnGreen;
            CAN.UseVisualStyleBackColor = true;
            Ethernet.UseVisualStyleBackColor = true;

            Connectionselected = Connection.serial;
            lblStepReadErrors.Text = "2. Reading Errors";
            lblStepSaveErrorFile.Text = "3. File or Mail";
            get_errors.Visible = true;
            clear_errors.Visible = true;
            get_errors.Enabled = true;
            clear_errors.Enabled = true;
            textBox2.Visible = true;
            label9.Visible = true;
            chkLevel2Crash.Visible = true;
            ecatToolStripMenuItem.Visible = false;
        }
        /// <summary>
        /// Load function calls at first open
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CatchError_Load(object sender, EventArgs e)
        {
            // Starts collapsed to heightMin with no settings panel and all data controls disabled
            // until a connection type is chosen.
            ClientSize = new System.Drawing.Size(width, heightMin);
            panel1.Visible = false;
            panel2.Visible = false;
            panel4.Visible = false;
            flowLayoutPanel1.Visible = false;
            ecatToolStripMenuItem.Visible = false;
            disableCtrl();
        }

        /// <summary>
        /// Excel sheets appear in the OLE DB schema with a trailing "$", so the name is compared
        /// with that suffix added.
        /// </summary>
        private static bool CheckIfSheetNameExists(string sheetName, DataTable dtSchema)
        {
            foreach (DataRow dataRow in dtSchema.Rows)
            {
                if (sheetName + "$" == dataRow["TABLE_NAME"].ToString())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Connection String for xlxs
        /// </summary>
        const string CONNECTION_STRING = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=<FILENAME>;Extended Properties=\"Excel 8.0;HDR=Yes;\";";

        /// <summary>
        /// Groups the raw history into one row per error code. Each record is [code, parameter
        /// count n, time, n parameters], n + 3 words. Example words 7,1,100,55, 9,0,150,
        /// 7,1,200,66: code 7 at 0 (time 100), code 9 at 4, code 7 again at 7, giving 7 (Count 2,
        /// FirstTime 100, LastTime 200) and 9 (Count 1). Rows are sorted by Count, highest first.
        /// </summary>
        private void SystemDataEval()
        {
            entryList.Clear();
            entryDict.Clear();
            for (uint i = 0; i < SystemErrorsDict.Count; i++)
            {
                // Stops once fewer than three words remain, so a trailing partial record is
                // ignored.
                if ((i + 2) >= SystemErrorsDict.Count)
                {
                    break;
                }
                UInt32 errorCode = (uint)SystemErrorsDict[i];
                int paramCount = SystemErrorsDict[i + 1];
                int firstTime = SystemErrorsDict[i + 2];
                // A zero code is skipped, still jumping over its parameter words.
                if (errorCode == 0) 
                {
                    i += (uint)(paramCount + 2);
                    continue;
                }
                if (entryDict.ContainsKey(errorCode))
                {
                    entryDict[errorCode].Count++;
                    // LastTime becomes the time of the latest occurrence in read order; FirstTime
                    // and ParamerterCount stay from the first one.
                    entryDict[errorCode].LastTime = firstTime;
                }
                else
                {
                    entryDict[errorCode] = new HistEntry(){ ErrorCode=(int)errorCode, ParamerterCount = paramCount, FirstTime = firstTime};
                }
                // Moves to the next record: together with the loop's i++ this advances paramCount
                // + 3 words.
                i += (uint)(paramCount + 2);
            }
            entryList = entryDict.Values.OrderByDescending(e => e.Count).ToList();
            dataGridViewSystem.DataSource = entryList.ToArray();
            _systemGridSortColumn = string.Empty;
            _systemGridSortOrder = SortOrder.None;
            // Binding a new array rebuilds the grid columns, so sort modes and glyphs are applied
            // again after every rebind.
            SetupSystemGridSorting();
        }

        /// <summary>
        /// Like SystemDataEval but keeps read order and merges only back-to-back repeats: codes 7,
        /// 7, 9, 7 give rows 7 (Count 2), 9, 7.
        /// </summary>
        private void SystemDataEvalMore()
        {
            entryList.Clear();
            for (uint i = 0; i < SystemErrorsDict.Count; i++)
            {
                if ((i + 2) >= SystemErrorsDict.Count)
                {
                    break;
                }
                int errorCode = SystemErrorsDict[i];
                int paramCount = SystemErrorsDict[i + 1];
                int firstTime = SystemErrorsDict[i + 2];
                if (errorCode == 0)
                {
                    i += (uint)(paramCount + 2);
                    continue;
                }
                if (entryList.Count > 0 && entryList[entryList.Count-1].ErrorCode == errorCode)
                {
                    entryList[entryList.Count - 1].Count++;
                    entryList[entryList.Count - 1].LastTime = firstTime;
                }
                else
                {
                    entryList.Add(new HistEntry() { ErrorCode = errorCode, ParamerterCount = paramCount, FirstTime = firstTime });
                }
                i += (uint)(paramCount + 2);
            }
            dataGridViewSystem.DataSource = entryList.ToArray();
            _systemGridSortColumn = string.Empty;
            _systemGridSortOrder = SortOrder.None;
            SetupSystemGridSorting();
        }
        /// <summary>
        /// Shows the raw position/value pairs; Escape returns here from the grouped views.
        /// </summary>
        private void UpdateSystemDataTable()
        {
            dataGridViewSystem.DataSource = SystemErrorsDict.ToArray();
        }

        /// <summary>
        /// Only FirstTime and Count are sortable, and only programmatically: the grid never sorts
        /// itself, dataGridViewSystem_ColumnHeaderMouseClick re-sorts entryList and rebinds.
        /// </summary>
        private void SetupSystemGridSorting()
        {
            foreach (DataGridViewColumn column in dataGridViewSystem.Columns)
            {
                bool allowSorting = column.Name == "FirstTime" || column.Name == "Count";
                column.SortMode = allowSorting ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
                column.HeaderCell.SortGlyphDirection = column.Name == _systemGridSortColumn
                    ? _systemGridSortOrder : SortOrder.None;
            }
        }

        /// <summary>
        /// Reorders entryList by the current column and direction; with no column chosen the list
        /// is left as it is.
        /// </summary>
        private void SortEntryList()
        {
            if (_systemGridSortColumn == "FirstTime")
            {
                entryList = _systemGridSortOrder == SortOrder.Ascending
                    ? entryList.OrderBy(e => e.FirstTime).ToList()
                    : entryList.OrderByDescending(e => e.FirstTime).ToList();
            }
            else if (_systemGridSortColumn == "Count")
            {
                entryList = _systemGridSortOrder == SortOrder.Ascending
                    ? entryList.OrderBy(e => e.Count).ToList()
                    : entryList.OrderByDescending(e => e.Count).ToList();
            }
        }


        /// <summary>
        /// Clicking the active column flips its direction; clicking the other sortable column
        /// starts ascending. Example: Count gives ascending, Count again descending, then FirstTime
        /// ascending. Ignored in the raw view.
        /// </summary>
        private void dataGridViewSystem_ColumnHeaderMouseClick(Object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!entryListVisible)
            {
                return;
            }
            string newColumn = dataGridViewSystem.Columns[e.ColumnIndex].Name;
            if (newColumn != "FirstTime" && newColumn != "Count")
            {
                return;
            }

            if (_systemGridSortColumn == newColumn)
            {
                _systemGridSortOrder = _systemGridSortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            }
            else
            {
                _systemGridSortColumn = newColumn;
                _systemGridSortOrder = SortOrder.Ascending;
            }

            SortEntryList();

            dataGridViewSystem.DataSource = entryList.ToArray();
            SetupSystemGridSorting();

        }

        /// <summary>
        /// Rebuilds the EtherCAT text from EthercatErrorsDict and SystemErrorsDict, so the System
        /// words need to be loaded first for correct dates.
        /// </summary>
        private void UpdateEthercatDataTable()
        {
            EtherCatInfo = getEtherCatInfoText(); 
            EtherCatInfoCtrl.Text = EtherCatInfo;
            dataGridViewEthercat.DataSource = EthercatErrorsDict.ToArray();
        }

        /// <summary>
        /// Copies every register to the display dictionary, replacing 200008-200011 with their
        /// binary and bit text; it never removes keys, so callers clear
        /// AdditionalKategoriesDictView first.
        /// </summary>
        private void UpdateAdditionalData()
        {
            foreach(var pair in AdditionalKategoriesDict)
            {
                if (pair.Key >= 200008 && pair.Key <= 200011)
                {
                    AdditionalKategoriesDictView[pair.Key] = getInfoPerBit((int)pair.Key, pair.Value);
                }
                else 
                {
                    AdditionalKategoriesDictView[pair.Key]=pair.Value;
                }
            }
            dataGridViewECatKategorie.DataSource = AdditionalKategoriesDictView.ToArray();
        }

        private void UpdateLevel2Data()
        {
            dataGridView2Level.DataSource = Level2CrashRegisterDict.ToArray();
        }

        private void UpdateNetworkData()
        {
            // Projects to three named fields so the grid shows only register, value and
            // description columns.
            dataGridViewNetwork.DataSource = NetworkList.Select(x => new { x.register, x.strvalue, x.description }).ToList();
        }

        /// <summary>
        /// Left-pads to nine digits for aligned log lines, e.g. 100500 gives "000100500"; longer
        /// numbers are unchanged.
        /// </summary>
        private string GetUnifiedString(uint num) 
        {
            return num.ToString().PadLeft(9, '0');
        }

        /// <summary>
        /// 
        /// </summary>
        private void GetData()
        {
            // Reads every checked data group over one connection and then rebinds the matching
            // views; the views are rebound even if the connection fails, then showing whatever the
            // collections held before.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            resetListBoxInfo();
            ClientSize = new System.Drawing.Size(width, heightMax);
            // Expands to heightMax so the log and progress bar are visible during the read.
            flowLayoutPanel1.Visible = true;

            // The Jet32 API need INTERFACEPARAM structure
            Solnolia.Jet32DotNet.Jet32.INTERFACEPARAMWDotNet param = getInterfaceParam();

            int hInterface = 0;
            Solnolia.Jet32DotNet.Jet32.CONNECTINFODotNet paramConnectInfo = new Solnolia.Jet32DotNet.Jet32.CONNECTINFODotNet();
            paramConnectInfo.dwSize = (uint)Marshal.SizeOf(paramConnectInfo);

            if (Convert.ToBoolean(Solnolia.Jet32DotNet.Jet32.Jet32ConnectExW(ref param, ref hInterface, ref paramConnectInfo)))
            {
                // Controller is connected
                // Set the communication timeout
                setTimeOut(hInterface);
                addListBoxInfo("Established connection to controller");

                // The second element of 'paramConnectInfo' is the "idController" (idController = 0 idModule = 0)
                System.Text.StringBuilder sbs = new System.Text.StringBuilder();
                Solnolia.Jet32DotNet.Jet32.Jet32GetNoOfControllersLoaded();
                Solnolia.Jet32DotNet.Jet32.Jet32GetControllerName(paramConnectInfo.idController, sbs);
                string cname = sbs.ToString();
                
                // Setting textBox2 raises textBox2_TextChanged, which may load ErrorRegister and
                // NumberOfErrors for this controller from CatchErrorRegisters.xml before the
                // history reads below use them.
                textBox2.Text = cname;
                progressBar1.Minimum = 0;
                // The read helpers reset progressBar1's range themselves; this value only applies
                // until the first of them runs.
                progressBar1.Maximum = (NumberOfErrors == 0) ? 0 : 60000;
     
                if (chkSystemData.Checked)
                {
                    SystemErrorsDict.Clear();
                    // HistMode (10 or 11) is written to register 380001 inside GetHistoryRegister
                    // before reading.
                    if (GetHistoryRegister(ref hInterface, ref SystemErrorsDict, (int)HistMode))
                    {
                        addListBoxInfo("GetRegister " + GetUnifiedString(ErrorRegister) + " - " + GetUnifiedString((uint)((ulong)ErrorRegister + (ulong)nCountEntries)) 
                            + " \t Error History, successfully read");
                    }
                    else 
                    {
                        addListBoxInfo("Error while reading Error History", false);
                    }
                    // Writes the mode found at test-connection time back to register 380001,
                    // undoing a Ctrl+P switch on the controller side.
                    Solnolia.Jet32DotNet.Jet32.Jet32SetRegisterEx(hInterface, 380001, 0, 0, (int)OrgHistMode);
                }
                if (chkEthercatInfo.Checked)
                {
                    EthercatErrorsDict.Clear();
                    // EtherCAT data is read only when the controller name contains "440", "420" or
                    // "5"; any name with the digit 5 passes the last test.
                    if (cname.Contains("440") || cname.Contains("420") || cname.Contains("5"))
                    {
                        // Mode 40 is written to register 380001 and the same paged read then fills
                        // EthercatErrorsDict.
                        if (GetHistoryRegister(ref hInterface, ref EthercatErrorsDict, 40))
                        {
                            addListBoxInfo("GetRegister " + GetUnifiedString(ErrorRegister) + " - " + GetUnifiedString((uint)((ulong)ErrorRegister + (ulong)nCountEntries)) 
                                + " \t Ethercat Info, successfully read");
                        }
                        else 
                        {
                            addListBoxInfo("Error while reading Ethercat Error History", false);
                        }
                            Solnolia.Jet32DotNet.Jet32.Jet32SetRegisterEx(hInterface, 380001, 0, 0, (int)OrgHistMode);
                        listBox1.Update();
                    }
                }
                if (chkAdditionalReg.Checked)
                {
                    AdditionalKategoriesDict.Clear();
                    AdditionalKategoriesDictView.Clear();
                    // These single reads feed GetSerialNumber and are not logged; 100701-100712
                    // carries the packed serial text decoded there.
                    GetRegisterBlock(ref hInterface, ref AdditionalKategoriesDict, 100500, 100500);
                    GetRegisterBlock(ref hInterface, ref AdditionalKategoriesDict, 100701, 100712);
                    GetRegisterBlock(ref hInterface, ref AdditionalKategoriesDict, 100613, 100614);

                    uint nBlockSize = 0;
                    foreach (var t in RegisterAreas)
                    {
                        if (t.Item1 == 500004000)
                        {
                            if (AdditionalKategoriesDict.ContainsKey(500002334))
                            {
                                // The register value is stored as text, so it is parsed back; e.g.
                                // "25" reads 500004000 through 500004025, 26 registers. When
                                // 500002334 was not read the size stays 0 and the block is
                                // skipped.
                                nBlockSize = Convert.ToUInt32(AdditionalKategoriesDict[500002334]);
                            }
                            Tuple<uint, uint> blockStartEnd = Tuple.Create<uint, uint>(500004000, 500004000 + nBlockSize);
                            if (nBlockSize > 0)
                            {
                                bool ret = GetRegisterBlock(ref hInterface, ref AdditionalKategoriesDict, blockStartEnd.Item1, blockStartEnd.Item2);
                                addListBoxInfo(ret ? "GetRegister " + GetUnifiedString(blockStartEnd.Item1) + " - " + GetUnifiedString(blockStartEnd.Item2) + " \t successfully read"
                                    : "Error Reading Register " + GetUnifiedString(blockStartEnd.Item1) + " -  " + GetUnifiedString(blockStartEnd.Item2) + "!", ret);
                            }
                        }
                        else
                        {
                            bool ret = GetRegisterBlock(ref hInterface, ref AdditionalKategoriesDict, t.Item1, t.Item2);
                            addListBoxInfo(ret ? "GetRegister " + GetUnifiedString(t.Item1) + " - " + GetUnifiedString(t.Item2) + " \t successfully read"
                                : "Error Reading Register " + GetUnifiedString(t.Item1) + " -  " + GetUnifiedString(t.Item2) + "!", ret);
                        }
                    }
                    // false only displays the serial number, without the prompt to reset 100500.
                    GetSerialNumber(false);
                }
                if (chkLevel2Crash.Checked)
                {
                    Level2CrashRegisterDict.Clear();
                    // The read is inclusive: 989000 + 199 gives 200 registers for names containing
                    // "JC-36", otherwise 1000.
                    int nLength = textBox2.Text.Contains("JC-36") ? 199 : 999;
                    progressBar1.Minimum = 0;
                    progressBar1.Maximum = nLength;
                    bool ret = GetRegisterBlock(ref hInterface, ref Level2CrashRegisterDict, 989000, (uint)(989000 + nLength));
                    addListBoxInfo(ret ? "GetRegister " + GetUnifiedString(989000) + " - " + GetUnifiedString((uint)(989000 + nLength)) + " \t Level 2 Data, successfully read"
                        : "Error Reading Register " + GetUnifiedString(989000) + " - " + GetUnifiedString((uint)(989000 + nLength)) + " \t Level 2 Data!",ret);
                }
                if (chkNetwork.Checked)
                {
                    Dictionary<uint, int> MiscDict = new Dictionary<uint, int>();
                    GetRegisterBlock(ref hInterface, ref MiscDict, 104178, 104178);
                    NetworkList.Clear();
                    // Each segment from getListSegments is consecutive, so it can be block-read
                    // and its entries updated in place before being appended to NetworkList.
                    for (int i = 0; i < NetworkLists.Count(); i++)
                    {
                        var list = NetworkLists[i];
                        uint startAdr = list.First().register;
                        uint endAdr = list.Last().register;
                        progressBar1.Minimum = 0;
                        progressBar1.Maximum = ((int)(endAdr - startAdr)> 0)? (int)(endAdr-startAdr) : 1;
                        bool ret = GetRegisterBlock(ref hInterface, ref list);
                        addListBoxInfo(ret ? String.Format("Network Register {0} - {1}, successfully read", startAdr, endAdr)
                          : String.Format("Error reading Network Register  {0} - {1}", startAdr, endAdr), ret);
                        NetworkList.AddRange(list);
                    }
                }
                // Only reached after a successful connect; the views below are updated in either
                // case.
                Solnolia.Jet32DotNet.Jet32.Jet32Disconnect(hInterface);
            }
            else
            {
                // Connect failed: the Jet32 error number is shown in hex with its text.
                uint errorNumber = Solnolia.Jet32DotNet.Jet32.Jet32GetLastError();
                System.Text.StringBuilder desc = new System.Text.StringBuilder(260);
                Solnolia.Jet32DotNet.Jet32.Jet32GetErrorDescriptionW(errorNumber, desc);
                addListBoxInfo("Error 0x" + errorNumber.ToString("X") + ": " + desc,false);
            }
            // The bar now counts the five view updates.
            progressBar1.Minimum = 0;
            progressBar1.Maximum = 5;
            if (chkSystemData.Checked)
            {
                UpdateSystemDataTable();
            }
            progressBar1.Value = 1;

            if (chkEthercatInfo.Checked)
            {
                UpdateEthercatDataTable();
            }
            progressBar1.Value = 2;
            if (chkAdditionalReg.Checked)
            {
                UpdateAdditionalData();
            }
            progressBar1.Value = 3;
            if (chkLevel2Crash.Checked)
            {
                UpdateLevel2Data();
            }
            progressBar1.Value = 4;
            if (chkNetwork.Checked)
            {
                UpdateNetworkData();
            }
            progressBar1.Value = 5;
            
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }


        /// <summary>
        /// Fills txtSerialNb, ControllerSerialNb and the board fields from
        /// AdditionalKategoriesDict. For names containing "JC-4" or "JC-9", a non-zero 100500 is
        /// shown in red instead of the serial number and the method returns early, leaving the
        /// other fields as they were.
        /// </summary>
        private void GetSerialNumber(bool showResetRegister = false)
        {
            if(textBox2.Text.Contains("JC-4") || textBox2.Text.Contains("JC-9"))
            { 
                if (AdditionalKategoriesDict.ContainsKey(100500))
                {
                    Double sum = Convert.ToUInt32(AdditionalKategoriesDict[100500]);
                    if (sum != 0) 
                    {
                        txtSerialNb.BackColor = System.Drawing.Color.Red;
                        txtSerialNb.Text = String.Format("Reg_100500={0}", sum);
                        // Only asked when showResetRegister is true (from btnEthernetTest_Click);
                        // setRegister opens its own connection to write 0 and read it back.
                        if (showResetRegister && DialogResult.OK == System.Windows.Forms.MessageBox.Show("You want to Set Register 100500 = 0 ?", "Set Register", MessageBoxButtons.OKCancel)) 
                        {
                            setRegister(100500, 100500,  0);
                        }
                        return;
                    }
                }
                else
                {
                    txtSerialNb.BackColor = System.Drawing.Color.Red;
                    txtSerialNb.Text = "";
                }
            }
            String s = "";
            // The serial text is packed from 100701 on: the low byte of 100701 is its length and
            // byte 2 its first character; each following register supplies bytes 0-2 as three more
            // characters. Example, length 7: one from 100701, three from 100702, three from
            // 100703. Byte order is BitConverter's, little-endian on Windows.
            if (AdditionalKategoriesDict.Count > 5 && AdditionalKategoriesDict.ContainsKey(100701))
            {
                int regval = 0;
                // Stored values are text, so they are parsed; a value that fails to parse counts
                // as 0.
                int.TryParse(AdditionalKategoriesDict[100701], out regval);
                int length = regval & 0xFF;
                byte[] bytes = BitConverter.GetBytes(regval);
                s += Convert.ToChar(bytes[2]);
                int i = 1;
                uint o = 1;
                while (i < length)
                {
                    int.TryParse(AdditionalKategoriesDict[100701 + (o++)], out regval);

                    byte[] bytes2 = BitConverter.GetBytes(regval);
                    for (int k = 0; k < 3; k++)
                    {
                        s += Convert.ToChar(bytes2[k]);
                        // Stops in the middle of a register once length characters are collected.
                        if (++i == length) break;
                    }
                }
            }
            ControllerSerialNb = s;
            // Resets the red highlight to the normal grey background.
            txtSerialNb.BackColor = System.Drawing.Color.FromArgb(255, 240, 240, 240);

            txtSerialNb.Text = ControllerSerialNb;
            if (AdditionalKategoriesDict.ContainsKey(100613))
            {
                Platinenversion = AdditionalKategoriesDict[100613];
            }
            if (AdditionalKategoriesDict.ContainsKey(100614))
            {
                Platinenoption = AdditionalKategoriesDict[100614];
            }
        }

        /// <summary>
        /// Reads each listed register on its own and stores the value as text in its entry; a
        /// failed register keeps its old value, is logged, and makes the result false while the
        /// rest are still read.
        /// </summary>
        private bool GetRegister(ref int hInterface, ref List<NetworkDescription> NetRegisters)
        {
            bool ret = true;
            int val = 0;
            int index = 0;
            foreach (var e in NetRegisters)
            {
                if (Convert.ToBoolean(Solnolia.Jet32DotNet.Jet32.Jet32GetRegisterEx(hInterface, e.register, 0, 0, ref val)))
                {
                    e.strvalue = val.ToString();
                    // index advances only on success and while the bar's Maximum allows it.
                    if (progressBar1.Maximum >= index + 1)
                    {
                        progressBar1.Value = index++;
                    }
                    progressBar1.Update();
                }
                else
                {
                    addErrorEntry(e.register);
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Single-register read of the inclusive range start..end into Registers keyed by address;
        /// the progress bar uses the absolute addresses as its range.
        /// </summary>
        private bool GetRegister(ref int hInterface, ref Dictionary<uint, int> Registers, uint start, uint end)
        {
            bool ret = true;
            progressBar1.Minimum = (int)start;
            progressBar1.Maximum = (int)end;
            int val = 0;
            for (uint i = start; i < end + 1; i++)
            {
                if (Convert.ToBoolean(Solnolia.Jet32DotNet.Jet32.Jet32GetRegisterEx(hInterface, i, 0, 0, ref val)))
                {
                    Registers[i] = val;
                    if (progressBar1.Maximum >= i)
                    {
                        progressBar1.Value = (int)i;
                    }
                    progressBar1.Update();
                }
                else
                {
                    addErrorEntry(i);
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Same as the integer version, but stores the values as text.
        /// </summary>
        private bool GetRegister(ref int hInterface, ref Dictionary<uint, string> Registers, uint start, uint end)
        {
            bool ret = true;
            progressBar1.Minimum = (int)start;
            progressBar1.Maximum = (int)end;
            int val = 0;
            for (uint i = start; i < end + 1; i++)
            {
                if (Convert.ToBoolean(Solnolia.Jet32DotNet.Jet32.Jet32GetRegisterEx(hInterface, i, 0, 0, ref val)))
                {
                    Registers[i] = val.ToString();
                    if (progressBar1.Maximum >= i)
                    {
                        progressBar1.Value = (int)i;
                    }
                    progressBar1.Update();
                }
                else
                {
                    addErrorEntry(i);
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads one run of consecutive registers with block reads of 64 and stores each value as
        /// text in the entry at the same position: entry j is register start + j, which holds
        /// because getListSegments builds only consecutive runs. Example: registers 100-229, length
        /// 130, give blocks from 100 and 164 and a remainder of 2 from 228.
        /// </summary>
        private bool GetRegisterBlock(ref int hInterface, ref List<NetworkDescription> NetRegisters)
        {
            bool ret = true;
            int[] vals = new int[64];

            uint start = NetRegisters.First().register;
            uint end = NetRegisters.Last().register;
            uint length = (uint)((end-start)>0 ? (int)(end - start)+1 : 1);
            progressBar1.Minimum = 0;
            progressBar1.Maximum = (int)length;
            uint ncount = length / 64;
            int index = (int)length % 64;
            uint i = 0;
            for (i = 0; i < ncount; i++)
            {
                // A failing block is logged by its first address; its entries keep their previous
                // values and the next block is still tried.
                if (Convert.ToBoolean(Solnolia.Jet32DotNet.Jet32.Jet32GetRegisterBlockEx(hInterface, 64, 1, start + i * 64, 0, 0, ref vals[0])))
                {
                    for (uint k = 0; k < 64; k++)
                    {
                        int j = (int)k + 64 * (int)i;
                        NetRegisters[j].strvalue = vals[k].ToString();
                        if (progressBar1.Maximum >= j)
                        {
                            progressBar1.Value = j;
                            progressBar1.Update();
                        }
                    }
                }
                else
                {
                    addErrorEntry(start + i * 64);
                    ret = false;
                }
            }
            // The remainder call starts after the last full block and fills entries from position
            // 64 × ncount on.
            if (Convert.ToBoolean(Solnolia.Jet32DotNet.Jet32.Jet32GetRegisterBlockEx(hInterface, index, 1, start + ncount * 64, 0, 0, ref vals[0])))
            {
                for (uint k = 0; k < index; k++)
                {
                    NetRegisters[(int)k + 64 * (int)ncount].strvalue = vals[k].ToString();
                    int j = (int)k + 1 + ((int)ncount * (int)i);
                    if (progressBar1.Maximum >= j)
                    {
                        progressBar1.Value = j;
                        progressBar1.Update();
                    }
                }
            }
            else
            {
                addErrorEntry(start + 64 * ncount);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Reads start..end inclusive into Registers keyed by absolute address, 64 registers per
        /// block call plus one call for the rest. Example: 989000-989999 is 1000 registers, so 15
        /// full blocks cover 960 and the final call reads 40 from 989960. Registers of a failed
        /// block are simply absent from the dictionary, which callers clear beforehand.
        /// </summary>
        private bool GetRegisterBlock(ref int hInterface, ref Dictionary<uint, int> Registers, uint start, uint end)
        {
            bool ret = true;
            // Equal to end - start + 1, including the single-register case where start equals end.
            uint length = (end - start == 0) ? 1 : end - start + 1;
            progressBar1.Minimum = 0;
            progressBar1.Maximum = (int)length;
            uint ncount = length / 64;
            int index = (int)length % 64;
            uint startCount = start + ncount * 64;
            int[] vals = new int[64];
            uint i = 0;
            for (i = 0; i < ncount; i++)
            {
                if (Convert.ToBoolean(Solnolia.Jet32DotNet.Jet32.Jet32GetRegisterBlockEx(hInterface, 64, 1, start + i * 64, 0, 0, ref vals[0])))
                {
                    for (uint k = 0; k < 64; k++)
                    {
                        uint index2 = (start + k + i * 64);
                        Registers[index2] = vals[k];
                        uint j = index2 - start;
                        if (progressBar1.Maximum >= j)
                        {
                            progressBar1.Value = (int)j;
                            progressBar1.Update();
                        }
                    }
                }
                else
                {
                    addErrorEntry(start + i * 64);
                    ret = false;
                }
            }
            // Remainder: reads the last length % 64 registers starting at startCount.
            if (Convert.ToBoolean(Solnolia.Jet32DotNet.Jet32.Jet32GetRegisterBlockEx(hInterface, index, 1, startCount, 0, 0, ref vals[0])))
            {
                for (uint k = 0; k < index; k++)
                {
                    Registers[startCount + k] = vals[k];
                    if (progressBar1.Maximum >= startCount + k)
                    {
                        progressBar1.Value = (int)(startCount + k);
                        progressBar1.Update();
                    }
                }
            }
            else
            {
                addErrorEntry(startCount);
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Same block read as the integer version but stores values as text, which
        /// AdditionalKategoriesDict holds.
        /// </summary>
        private bool GetRegisterBlock(ref int hInterface, ref Dictionary<uint, string> Registers, uint start, uint end)
        {
            bool ret = true;
            uint length = (end - start == 0) ? 1 : end - start + 1;
            progressBar1.Minimum = 0;
            progressBar1.Maximum = (int)length;
            uint ncount = length / 64;
            int index = (int)length % 64;
            uint startCount = start + ncount * 64;

            int[] vals = new int[64];
            uint i = 0;
            for (i = 0; i < ncount; i++)
            {
                if(Convert.ToBoolean(Solnolia.Jet32DotNet.Jet32.Jet32GetRegisterBlockEx(hInterface, 64, 1, start + i * 64, 0, 0, ref vals[0])))
                {
                    for (uint k = 0; k < 64; k++)
                    {
                        uint index2 = (start + k + i * 64);
                        Registers[index2] = vals[k].ToString();
                        int j = (int)(index2 - start);
                        if (progressBar1.Maximum >= j)
                        {
                            progressBar1.Value = j;
                            progressBar1.Update();
                        }
                    }
                }
                else
                {
                    addErrorEntry(start + i * 64);
                    ret = false;
                }
            }
            if (Convert.ToBoolean(Solnolia.Jet32DotNet.Jet32.Jet32GetRegisterBlockEx(hInterface, index, 1, startCount, 0, 0, ref vals[0])))
            {
                for (uint k = 0; k < index; k++)
                {
                    Registers[startCount + k] = vals[k].ToString();
                    if (progressBar1.Maximum >= startCount+k)
                    {
                        progressBar1.Value = (int)(startCount + k);
                        progressBar1.Update();
                    }
                }
            }
            else
            {
                addErrorEntry(startCount);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Logs the last Jet32 error for register regnb, turns the log red and expands the window;
        /// error number 0x2000105F is not logged at all.
        /// </summary>
        private void addErrorEntry(uint regnb)
        {
            uint errorNumber = Solnolia.Jet32DotNet.Jet32.Jet32GetLastError();
            if (errorNumber!= 0x2000105F ) 
            {
                StringBuilder sb = new StringBuilder(200);
                Solnolia.Jet32DotNet.Jet32.Jet32GetErrorDescriptionEx(errorNumber, sb, 200, 0);
                listBox1.Items.Add(String.Format("Error Reading Register: {0} ErrorNb: {1} ErrorMsg: {2} ", regnb, errorNumber, sb.ToString()));
                listBox1.BackColor = System.Drawing.Color.Red;
                ClientSize = new System.Drawing.Size(width, heightMax);
                flowLayoutPanel1.Visible = true;
            }
        }

        /// <summary>
        /// Reads one history into Registers keyed 0..N-1. Writes Mode to register 380001, takes the
        /// entry count from 380004 when bit 0x02 of 380000 is set, else from 380002, then pages
        /// through the data. Example: 150 entries read pages 0 and 1 in full (words 0-127) and 22
        /// words of page 2 (128-149). The mode register is left as written; GetData restores it.
        /// </summary>
        private bool GetHistoryRegister(ref int hInterface, ref Dictionary<uint, int> Registers, int Mode)
        {
            Solnolia.Jet32DotNet.Jet32.Jet32SetRegisterEx(hInterface, 380001, 0, 0, Mode);
            int NumberOfErrorEntries = 0;
            int numberOfNew = 0;
            int entryStatus = 0;
            Solnolia.Jet32DotNet.Jet32.Jet32GetRegister(hInterface, 380000, ref entryStatus);
            Solnolia.Jet32DotNet.Jet32.Jet32GetRegister(hInterface, 380002, ref numberOfNew);
            Solnolia.Jet32DotNet.Jet32.Jet32GetRegister(hInterface, 380004, ref NumberOfErrorEntries);
            progressBar1.Maximum = nCountEntries = 
                NumberOfErrorEntries = ((entryStatus & 0x02) == 2) ? NumberOfErrorEntries : numberOfNew;
            // Number of full pages and the words of the last partial page.
            int fullReadBlocks = NumberOfErrorEntries / 64;
            int rest = NumberOfErrorEntries % 64;

            int[] vals = new int[64];
            bool ret = true;

            int i = 0;
            progressBar1.Maximum = nCountEntries;
            if (NumberOfErrors != 0)
            {
                // Read full blocks of 64 Units
                for (i = 0; i < fullReadBlocks; i++)
                {
                    // Selects the page by writing its index to ErrorRegister; the block read
                    // always starts at ErrorRegister + 1.
                    Solnolia.Jet32DotNet.Jet32.Jet32SetRegisterEx(hInterface, ErrorRegister, Convert.ToInt32(false), 0, i);
                    if (Convert.ToBoolean(Solnolia.Jet32DotNet.Jet32.Jet32GetRegisterBlockEx(hInterface, 64, 1, ErrorRegister + 1, 0, 0, ref vals[0])))
                    {
                        int check = 0;
                        for (uint j = 0; j < 64; j++)
                        {
                            long idx = i * 64 + j;
                            Registers[(uint)idx] = vals[j];
                            check += vals[j];
                            if (progressBar1.Maximum >= idx)
                            {
                                progressBar1.Value = (int)idx;
                                progressBar1.Update();
                            }
                        }
                        // A full page summing to zero ends the read early with what has been
                        // collected; the test uses the HistMode field, not Mode, so the EtherCAT
                        // read (Mode 40) follows the same rule.
                        if (check == 0 && HistMode == eHistoryMode.hmNonPersistent)
                        {
                            // Exit loop there cannot be more errors to follow
                            return ret;
                        }
                    }
                    else
                    {
                        addErrorEntry(ErrorRegister + 1);
                        ret = false;
                    }
                }

                // Read remaining 1 - 63 units which don't exceed a block boundary to the next block
                if (rest > 0)
                {
                    // After the loop i equals fullReadBlocks, so this selects the page after the
                    // last full one and keeps only its first rest words.
                    Solnolia.Jet32DotNet.Jet32.Jet32SetRegisterEx(hInterface, ErrorRegister, Convert.ToInt32(false), 0, i);
                    if (Convert.ToBoolean(Solnolia.Jet32DotNet.Jet32.Jet32GetRegisterBlockEx(hInterface, 64, 1, ErrorRegister + 1, 0, 0, ref vals[0])))
                    {
                        for (uint j = 0; j < rest; j++)
                        {
                            long idx = i * 64 + j;
                            Registers[(uint)idx] = vals[j];
                            if (progressBar1.Maximum >= idx)
                            {
                                progressBar1.Value = (int)idx;
                                progressBar1.Update();
                            }
                        }
                    }
                    else
                    {
                        addErrorEntry(ErrorRegister + 1);
                        ret = false;
                    }
                }
            }
            else
            {
                // NumberOfErrors is 0: nothing is read and the caller logs a failure.
                Console.WriteLine("This controller is not defined");
                return false;
            }
            return ret;
        }



        /// <summary>
        /// ERRORS!!!!!!
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void get_errors_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            addListBoxInfo("SELECTED CONFIG:");
            if (chkSystemData.Checked)
            {
                addListBoxInfo("Error HistoryData Register: " + GetUnifiedString(0) + " - " + GetUnifiedString((uint)NumberOfErrors));
            }
            if (chkEthercatInfo.Checked)
            {
                addListBoxInfo("Error EtherCAT    Register: " + GetUnifiedString(0) + " - " + GetUnifiedString((uint)NumberOfErrors));
            }
            if (chkAdditionalReg.Checked)
            {
                foreach (var t in RegisterAreas)
                {
                    addListBoxInfo("Additional            Register: " + GetUnifiedString(t.Item1) + " - " + GetUnifiedString(t.Item2));
                }
            }
            if (chkLevel2Crash.Checked)
            {
                int nLength = textBox2.Text.Contains("JC-36") ? 200 : 1000;
                addListBoxInfo("Level2Data         Register: " + GetUnifiedString(989000) + " - " + GetUnifiedString((uint)(989000 + nLength)));
            }
            if (chkNetwork.Checked)
            {
                addListBoxInfo("Network Register");
            }
            // The progress bar and the locked group checkboxes last only for the duration of
            // GetData.
            progressBar1.Visible = true;
            chkEthercatInfo.Enabled = false;
            chkSystemData.Enabled = false;
            chkLevel2Crash.Enabled = false;
            chkAdditionalReg.Enabled = false;
            chkNetwork.Enabled = false;
            addListBoxInfo("");
            addListBoxInfo("EXECUTION LOG:");
            
            GetData();

            chkEthercatInfo.Enabled = true;
            chkSystemData.Enabled = true;
            chkLevel2Crash.Enabled = true;
            chkAdditionalReg.Enabled = true;
            chkNetwork.Enabled = true;
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Asks first. Yes writes 1 to ErrorRegister - 28 and waits for it in ErrorRegister - 29;
        /// with the default 380029 those are registers 380001 and 380000. No clears the log and
        /// collapses the window; Cancel does nothing.
        /// </summary>
        private void clear_errors_Click(object sender, EventArgs e)
        {
            String question = "Already saved the Current History??? You want to clear the stored Errors on the controller?";
            MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.YesNoCancel;
            String caption = "clear Errors";
            DialogResult result = System.Windows.Forms.MessageBox.Show(question, caption, buttons);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                if (!setRegister(ErrorRegister - 28,  ErrorRegister - 29, 1))
                {
                    // setRegister could not connect or did not see the value in time.
                    uint errorNumber = Solnolia.Jet32DotNet.Jet32.Jet32GetLastError();
                    System.Text.StringBuilder desc = new System.Text.StringBuilder(260);
                    Solnolia.Jet32DotNet.Jet32.Jet32GetErrorDescriptionW(errorNumber, desc);
                    addListBoxInfo("Error 0x" + errorNumber.ToString("X") + ": " + desc,false);
                }
            }
            else if (result == System.Windows.Forms.DialogResult.No)
            {
                listBox1.Items.Clear();
                ClientSize = new System.Drawing.Size(width, heightMin);
                flowLayoutPanel1.Visible = false;
            }
        }

        /// <summary>
        /// writes the register values to the stream
        /// </summary>
        /// <param name="dict"></param>
        private void WriteErrorLog2Stream(StreamWriter stream, Dictionary<uint, int> dict)
        {
            // Writes "key; value" lines with no header; the readers split on ';' and int.Parse
            // accepts the leading space. The stream is closed here, so nothing can be written to
            // it afterwards.
            foreach (var pair in dict)
            {
                stream.WriteLine(pair.Key.ToString() + "; " + pair.Value.ToString());
            }
            stream.Close();
        }
        /// <summary>
        /// Text values keep the space after the separator; readAdditional stores them with that
        /// leading space.
        /// </summary>
        private void WriteErrorLog2Stream(StreamWriter stream, Dictionary<uint, string> dict)
        {
            foreach (var pair in dict)
            {
                stream.WriteLine(pair.Key.ToString() + "; " + pair.Value);
            }
            stream.Close();
        }

        /// <summary>
        /// Three fields separated by ';' without spaces, matching what readNetwork splits.
        /// </summary>
        private void WriteErrorLog2Stream(StreamWriter stream, List<NetworkDescription> reglist)
        {
            foreach (var e in reglist)
            {
                stream.WriteLine(e.register.ToString() + ";" + e.strvalue + ";" + e.description);
            }
            stream.Close();
        }

        /// <summary>
        /// A header plus one line per HistEntry in the list's current order, i.e. as sorted in the
        /// grid.
        /// </summary>
        private void WriteErrorLog2Stream(StreamWriter stream, List<HistEntry> entries)
        {
            stream.WriteLine("FirstTime;LastTime;Count;ErrorCode;ParameterCount");
            foreach (var e in entries)
            {
                stream.WriteLine(string.Format("{0};{1};{2};{3};{4}", 
                    e.FirstTime, e.LastTime, e.Count, e.ErrorCode, e.ParamerterCount));
            }
            stream.Close();
        }

        /// <summary>
        /// Saves the current grouped rows as a UTF-8 CSV; refused when fewer than 16 raw history
        /// words are loaded.
        /// </summary>
        private void ExportEntryListToCsv()
        {
            if (SystemErrorsDict.Count < 16)
            {
                System.Windows.Forms.MessageBox.Show("No Entries availabele.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            String deviceId = (SystemErrorsDict.Count() > 16) ? String.Format("{0}.{1}.{2}.{3}_{4}", SystemErrorsDict[12], SystemErrorsDict[13], SystemErrorsDict[14], SystemErrorsDict[15], SystemErrorsDict[16]) : "";
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.InitialDirectory = ".";
                saveFileDialog.Filter = "Comma-separated values (*.csv)|*.csv|All Files (*.*)|*.*";
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.FileName = textBox2.Text + "_" + deviceId + "_CatchError_" +
                    System.DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
                saveFileDialog.RestoreDirectory = true;

                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Encoding.UTF8 writes a byte-order mark at the start of the file.
                    using (StreamWriter writer = new StreamWriter(saveFileDialog.FileName, false, Encoding.UTF8))
                    {
                        WriteErrorLog2Stream(writer, entryList);
                    }
                    addListBoxInfo("Saved File: " + saveFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Acts only in the grouped views; the context menu itself is also blocked otherwise.
        /// </summary>
        private void exportCsvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (entryListVisible)
            {
                ExportEntryListToCsv();
            }
        }

        /// <summary>
        /// Cancelling Opening keeps the menu from appearing in the raw view.
        /// </summary>
        private void contextMenuSystemGrid_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !entryListVisible; // Hide the menu if we're not in entry list view
        }

        /// <summary>
        /// Save Errors to file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void save_Click(object sender, EventArgs e)
        {
            // Suggests controller name, deviceId and a timestamp as the file name.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = ".";
            saveFileDialog.Filter = "Compressed File (*.zip)|*.zip|All Files (*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            String deviceId = (SystemErrorsDict.Count() > 16) ? String.Format("{0}.{1}.{2}.{3}_{4}", SystemErrorsDict[12], SystemErrorsDict[13], SystemErrorsDict[14], SystemErrorsDict[15], SystemErrorsDict[16]) : "";
            saveFileDialog.FileName = textBox2.Text + "_" + deviceId + "_CatchError_" +
                                    System.DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string fileName = saveFileDialog.FileName;
                // Every ".zip" in the chosen path is removed before createZip appends one, e.g.
                // "a.zip" becomes "a" and the file written is "a.zip".
                if (fileName.Contains(".zip"))
                {
                    fileName = fileName.Replace(".zip", "");
                }
                createZip(fileName);
                addListBoxInfo("Saved File: " + saveFileDialog.FileName);
                Text = "CatchError\t" + saveFileDialog.FileName;
            }
        }

        /// <summary>
        /// Appends a log line, scrolls to it and repaints. The background turns red on a failure
        /// and stays red for later successes until resetListBoxInfo; addErrorEntry also sets red.
        /// </summary>
        public void addListBoxInfo(string txt,  bool state=true)
        {
            listBox1.Items.Add(txt);
            listBox1.BackColor = (state && listBox1.BackColor != System.Drawing.Color.Red) ?
                System.Drawing.Color.GreenYellow : System.Drawing.Color.Red;
            listBox1.SelectedIndex = listBox1.Items.Count - 1;
            listBox1.Update();
        }

        /// <summary>
        /// Starts a new log with the success colour; GetData calls it at the start of each read.
        /// </summary>
        public void resetListBoxInfo() 
        {
            listBox1.BackColor = System.Drawing.Color.GreenYellow;
            listBox1.Items.Clear();
        }
        public string interval { get; set; }

        /// <summary>
        /// On every text change, including status texts like "try connection", looks in
        /// CatchErrorRegisters.xml in the working directory for a Controller element whose Name
        /// equals the text exactly and takes its Register and NumberofErrors. No file or no match
        /// keeps the current values; an attribute that does not parse sets the field to 0, because
        /// TryParse writes 0 on failure.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, XmlDocument fetches no external resources referenced by the file.
            doc.XmlResolver = null;
            if (!File.Exists(@"CatchErrorRegisters.xml"))
                return;
            doc.Load(@"CatchErrorRegisters.xml");

            XmlNodeList nodeList = doc.SelectNodes("/CatchErrorRegisters/Controller");
            foreach (XmlNode node in nodeList)
            {
                XmlNode nameNode = node.Attributes.GetNamedItem("Name");
                Console.WriteLine(nameNode.Value);
                if (nameNode.Value == textBox2.Text)
                {
                    XmlNode regNode = node.Attributes.GetNamedItem("Register");
                    XmlNode numNode = node.Attributes.GetNamedItem("NumberofErrors");
                    uint.TryParse(regNode.Value, out ErrorRegister);
                    int.TryParse(numNode.Value, out NumberOfErrors);
                    break;
                }
            }
        }

        /// <summary>
        /// Enables the data controls but not the read and clear buttons, which each connection type
        /// enables in its own step.
        /// </summary>
        private void enableCtrl()
        {
            textBox2.Enabled = true;
            label9.Enabled = true;
            label10.Enabled = true;
            label12.Enabled = true;
            txtSerialNb.Enabled = true;
            chkLevel2Crash.Enabled = true;
            chkSystemData.Enabled = true;
            chkEthercatInfo.Enabled = true;
            chkAdditionalReg.Enabled = true;
            chkNetwork.Enabled = true;
        }

        /// <summary>
        /// Used at load: everything stays disabled until a connection is set up.
        /// </summary>
        private void disableCtrl()
        {
            get_errors.Enabled = false;
            clear_errors.Enabled = false;
            textBox2.Enabled = false;
            label9.Enabled = false;
            label10.Enabled = false;
            label12.Enabled = false;
            txtSerialNb.Enabled = false;
            chkLevel2Crash.Enabled = false;
            chkSystemData.Enabled = false;
            chkEthercatInfo.Enabled = false;
            chkAdditionalReg.Enabled = false;
            chkNetwork.Enabled = false;
        }

        private void textBoxIP3_TextChanged(object sender, EventArgs e)
        {
            textBoxIP_TextChanged(sender, e);
        }
        /// <summary>
        /// Any IP octet edit enables the data controls and rechecks whether the ECAT menu may show.
        /// </summary>
        private void textBoxIP_TextChanged(object sender, EventArgs e)
        {
            enableCtrl();
            CheckEcatMenuVisibility();
        }

        /// <summary>
        /// Typing a CAN Node-ID is what enables reading and clearing for CAN.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            get_errors.Enabled = true;
            clear_errors.Enabled = true;
            enableCtrl();
        }

        /// <summary>
        /// Test the IP Adress Connection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEthernetTest_Click(object sender, EventArgs e)
        {
            // Setting this text runs the XML lookup in textBox2_TextChanged, just as the final
            // name does.
            textBox2.Text = "try connection";
            textBox2.Update();
            // Connects once to show the controller name, history mode and serial number, may offer
            // to reset register 100500, and enables the read and clear buttons only on success.
            Solnolia.Jet32DotNet.Jet32.INTERFACEPARAMWDotNet param = getInterfaceParam();

            int hInterface = 0;
            Solnolia.Jet32DotNet.Jet32.CONNECTINFODotNet paramConnectInfo = new Solnolia.Jet32DotNet.Jet32.CONNECTINFODotNet();
            paramConnectInfo.dwSize = (uint)Marshal.SizeOf(paramConnectInfo);

            if (Convert.ToBoolean(Solnolia.Jet32DotNet.Jet32.Jet32ConnectExW(ref param, ref hInterface, ref paramConnectInfo)))
            {
                listBox1.BackColor = System.Drawing.Color.GreenYellow;
                addListBoxInfo("Test connection to controller");
                setTimeOut(hInterface);
                System.Text.StringBuilder sbs = new System.Text.StringBuilder();
                Solnolia.Jet32DotNet.Jet32.Jet32GetNoOfControllersLoaded();
                Solnolia.Jet32DotNet.Jet32.Jet32GetControllerName(paramConnectInfo.idController, sbs);

                textBox2.Visible = true;
                textBox2.Text = sbs.ToString();
                AdditionalKategoriesDict.Clear();
                // Sets HistMode and OrgHistMode from the controller; GetData relies on them to
                // choose and afterwards restore the mode.
                GetControllerHistoryMode(hInterface);
                GetRegisterBlock(ref hInterface, ref AdditionalKategoriesDict, 100500, 100500);
                GetRegisterBlock(ref hInterface, ref AdditionalKategoriesDict, 100701, 100712);
                GetRegisterBlock(ref hInterface, ref AdditionalKategoriesDict, 100613, 100614);
                // true may prompt to write 0 to register 100500; that goes through a separate
                // connection opened by setRegister while this one is still open.
                GetSerialNumber(true);
                get_errors.Enabled = true;
                clear_errors.Enabled = true;
            }
            else
            {
                textBox2.Visible = true;
                textBox2.Text = "No Connection!";
            }
            // Called in both branches, also when the connect failed.
            Solnolia.Jet32DotNet.Jet32.Jet32Disconnect(hInterface);

        }

        /// <summary>
        /// Bit 0x08 of register 380000 decides the mode; OrgHistMode is set to the same value so
        /// GetData can put it back after a Ctrl+P switch.
        /// </summary>
        private void GetControllerHistoryMode(int hInterface)
        {
            int entryStatus = 0;
            Solnolia.Jet32DotNet.Jet32.Jet32GetRegister(hInterface, 380000, ref entryStatus);

            if ((entryStatus & 0x08) == 0x8)
            {
                HistMode = eHistoryMode.hmPersistent;
                get_errors.Text = "get_persistent_errors";
                lblState.Text = "Error History Mode: Persitent";
            }
            else 
            {
                HistMode = eHistoryMode.hmNonPersistent;
                get_errors.Text = "get_errors";
                lblState.Text = "Error History Mode: None Persitent";
            }
            OrgHistMode = HistMode;

        }
        /// <summary>
        /// Set Timeout
        /// </summary>
        /// <param name="hInterface"></param>
        private void setTimeOut(int hInterface)
        {
            // A remote connection gets the longer value, 20000 instead of 2000.
            ushort nTimeout = 0;
            if (chkRemoteAccess.Checked)
            {
                Solnolia.Jet32DotNet.Jet32.Jet32ChangeTimeout(hInterface, 20000, ref nTimeout);
            }
            else 
            {
                Solnolia.Jet32DotNet.Jet32.Jet32ChangeTimeout(hInterface, 2000, ref nTimeout);
            }
        }

        /// <summary>
        /// Opens its own connection, writes value to setRegister and polls getRegister, sleeping 50
        /// ms after each read, up to 40 times (about 2 s). Success means the value was seen within
        /// the first 39 polls; when value is 0 the loop never runs and the result is true without a
        /// read, since checkValue starts at 0.
        /// </summary>
        private bool setRegister(uint setRegister, uint getRegister, int value)
        {
            Solnolia.Jet32DotNet.Jet32.INTERFACEPARAMWDotNet param = getInterfaceParam();
            
            int hInterface = 0;
            int checkValue = 0;
            Solnolia.Jet32DotNet.Jet32.CONNECTINFODotNet paramConnectInfo = new Solnolia.Jet32DotNet.Jet32.CONNECTINFODotNet();
            paramConnectInfo.dwSize = (uint)Marshal.SizeOf(paramConnectInfo);

            if (Convert.ToBoolean(Solnolia.Jet32DotNet.Jet32.Jet32ConnectExW(ref param, ref hInterface, ref paramConnectInfo)))
            {
                Solnolia.Jet32DotNet.Jet32.Jet32SetRegisterEx(hInterface, setRegister, 0, 0, value);
                int waitCount = 0;
                // The UI thread blocks while polling, so only the wait cursor shows that work is
                // going on.
                Cursor.Current = Cursors.WaitCursor;
                while (checkValue != value && waitCount < 40)
                {
                    Solnolia.Jet32DotNet.Jet32.Jet32GetRegisterEx(hInterface, getRegister, Convert.ToInt32(false), 0, ref checkValue);
                    System.Threading.Thread.Sleep(50);
                    waitCount++;
                }
                Cursor.Current = Cursors.Arrow;
                Solnolia.Jet32DotNet.Jet32.Jet32Disconnect(hInterface);
                return waitCount <= 39;
            }
            else
            {
                return false; 
            }
        }


        /// <summary>
        /// Give the Interface Paramter 
        /// </summary>
        /// <returns></returns>
        private Solnolia.Jet32DotNet.Jet32.INTERFACEPARAMWDotNet getInterfaceParam()
        {
            // Builds the Jet32 connection structure from the selected connection type and its
            // panel fields; both size fields are set for every type. With no type chosen only the
            // sizes are set and the log says so.
            Solnolia.Jet32DotNet.Jet32.INTERFACEPARAMWDotNet param = new Solnolia.Jet32DotNet.Jet32.INTERFACEPARAMWDotNet();
            param.dwStructSize = (UInt32)Marshal.SizeOf(typeof(Solnolia.Jet32DotNet.Jet32.INTERFACEPARAMWDotNet));
            param.connectParam.dwSize = (UInt32)Marshal.SizeOf(param.connectParam);

            //get Interface choosen
            if (Connectionselected == Connection.serial)
            {
                param.jet32Interface = Solnolia.Jet32DotNet.Jet32.JET32INTERFACEDotNet.eJet32Serial;
                int nComPort;
                // textBox4 allows one character, so the COM port is a single digit; non-numeric
                // text gives 0.
                int.TryParse(textBox4.Text, out nComPort);
                //variable declarations for Baudrate
                UInt32 uiBaudrate;
                //Convert modified textbox String to property uint32
                UInt32.TryParse(comboBox3.Text, out uiBaudrate);

                param.nInterfaceNo = nComPort;
                param.nControllerType = Convert.ToInt32(Solnolia.Jet32DotNet.Jet32.JET32CONTROLLERTYPEDotNet.eJet32JetAny);
                param.connectParam.dwBaudrate = uiBaudrate;
                param.connectParam.dwTimeout = 0;   // not implemented yet
                param.connectParam.bForceOldProtocol = Convert.ToInt32(false);
            }
            else if (Connectionselected == Connection.Ethernet)
            {
                // The address is assembled from the four boxes as typed and also kept in
                // ControllerIp for Info.txt.
                string ip = this.textBoxIP0.Text + "." + this.textBoxIP1.Text + "."
                          + this.textBoxIP2.Text + "." + this.textBoxIP3.Text;

                ControllerIp = ip;
                param.jet32Interface = Solnolia.Jet32DotNet.Jet32.JET32INTERFACEDotNet.eJet32JetIP;
                param.bUseTcpIp = Convert.ToInt32(true);
                Solnolia.Jet32DotNet.Jet32.Jet32ConvertIPAddressW(ip, ref param.ulIPAddress);
                if (chkRemoteAccess.Checked)
                {
                    param.nControllerType = Convert.ToInt32(Solnolia.Jet32DotNet.Jet32.JET32CONTROLLERTYPEDotNet.JET32_PROTOCOL_REMOTE);
                }
                else
                {
                    param.nControllerType = Convert.ToInt32(Solnolia.Jet32DotNet.Jet32.JET32CONTROLLERTYPEDotNet.eJet32JetAny);
                }
 
                param.connectParam.dwTimeout = 0;   // not implemented yet
            }
            else if (Connectionselected == Connection.CAN)
            {
                param.jet32Interface = Solnolia.Jet32DotNet.Jet32.JET32INTERFACEDotNet.eJet32JetCAN;
                param.nCanDeviceIdx = 1;        // pcan usb
                param.nCanInterfaceIdx = 1;     // m_nCanInterfaceIdx set in property sheet
                byte.TryParse(textBox1.Text, out param.byCanNodeId);
                param.nControllerType = Convert.ToInt32(Solnolia.Jet32DotNet.Jet32.JET32CONTROLLERTYPEDotNet.eJet32JetAny);
                uint baudrate;
                // Maps the baud text to bits per second; any other text, including a typed value,
                // falls back to 250000.
                switch (comboBox2.Text)
                {
                    case "10k":
                        baudrate = 10000;
                        break;
                    case "20k":
                        baudrate = 20000;
                        break;
                    case "50k":
                        baudrate = 50000;
                        break;
                    case "125k":
                        baudrate = 125000;
                        break;
                    case "250k":
                        baudrate = 250000;
                        break;
                    case "500k":
                        baudrate = 500000;
                        break;
                    case "1000k":
                        baudrate = 1000000;
                        break;
                    default:
                        baudrate = 250000;
                        break;
                }
                param.connectParam.dwBaudrate = baudrate;
                param.connectParam.dwTimeout = 0;   // not implemented yet
            }
            else
            {
                listBox1.Items.Clear();
                listBox1.BackColor = System.Drawing.Color.Red;
                listBox1.Items.Add("No Connection selected");
            }
            return param;
        }
        /// <summary>
        /// Enables mail once the text contains two letters, a dot and two letters (e.g. "ab.cd")
        /// and an Outlook instance is created; mailreceiver becomes the text before the first '@',
        /// or the whole text when there is none. Otherwise mail is disabled and mailreceiver
        /// cleared.
        /// </summary>
        private void txtAdress_Changed(object sender, EventArgs e)
        {
            string email = txtMailAdress.Text;
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"[a-zA-Z]{2,}\.[a-zA-Z]{2,}");
            if (regex.Match(email).Success)
            {

                // Runs on every matching keystroke, creating a new Outlook Application object each
                // time.
                Outlook.Application application = new Outlook.Application();
                if (application != null)
                {
                    btnSendMail.Enabled = true;
                    System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(@"@");
                    String[] items = rx.Split(email);
                    mailreceiver = items[0];
                }
            }
            else
            {
                btnSendMail.Enabled = false;
                mailreceiver = "";
            }
        }
        /// <summary>
        /// Shows a modal input form and returns its text however the form is closed; the using
        /// disposes the form after the text has been read.
        /// </summary>
        public string MailDialog(string text, string caption)
        {
            Form Dlg = new Form();
            Dlg.Width = 500;
            Dlg.Height = 250;
            Dlg.FormBorderStyle = FormBorderStyle.FixedSingle;
            Dlg.Text = caption;
            Label textLabel = new Label() { Left = 20, Top = 20, Width = 400, Text = text };
            TextBox inputBox = new TextBox()
            {
                Left = 20,
                Top = textLabel.Top + textLabel.Height + 10,
                Width = Dlg.Width - 60,
                Height = Dlg.Height - 150,
                Multiline = true
            };
            Button confirmation = new Button()
            {
                Text = "Ok",
                Left = 20,
                Width = Dlg.Width - 60,
                Top = inputBox.Top + inputBox.Height + 20
            };
            confirmation.Click += (sender, e) => { Dlg.Close(); };
            Dlg.Controls.Add(confirmation);
            Dlg.Controls.Add(textLabel);
            Dlg.Controls.Add(inputBox);
            using (Dlg)
            {
                Dlg.ShowDialog();
                return inputBox.Text;
            }
        }
        private void btnSendMail_Click(object sender, EventArgs e)
        {
            // The extra text is asked for first because SendEmail puts additionalMailTxt into the
            // body.
            additionalMailTxt = MailDialog("Hinweise an den Empfänger. Problembeschreibung", "Zusatzinformationen");
            SendEmail();
        }

        /// <summary>
        /// Last decoded EtherCAT text, set by getEtherCatInfoText.
        /// </summary>
        public string EtherCatInfo {get;set;}
        /// <summary>
        /// Flattens ints to 4 bytes each in BitConverter order, little-endian on Windows: [1, 2]
        /// gives 01 00 00 00 02 00 00 00.
        /// </summary>
        public static byte[] ConvertIntListToByteArray(List<int> ethercatErrors)
        {
            if (ethercatErrors == null)
                throw new ArgumentNullException("ethercatErrors");

            byte[] data = new byte[ethercatErrors.Count * 4];
            int byteIndex = 0;

            foreach (var i in ethercatErrors)
            {
                Buffer.BlockCopy(BitConverter.GetBytes(i), 0, data, byteIndex, 4);
                byteIndex += 4;
            }

            return data;
        }
        /// <summary>
        /// Decodes the EtherCAT words as a byte stream: non-zero bytes become characters (byte
        /// value as char code), and each CR LF is followed by a 4-byte millisecond offset shown as
        /// a date and time relative to the base date.
        /// </summary>
        public string getEtherCatInfoText()
        {
            EtherCatInfo = "";
            byte[] idBytes = ConvertIntListToByteArray(EthercatErrorsDict.Values.ToList());
            bool firstDateRead = true;
            DateTime systemDate = DateTime.Now;
            // Base date from history words 3-8 as seconds, minutes, hours, day, month and years
            // after 2000; with 8 or fewer words, or an invalid combination, the current time is
            // used.
            if (SystemErrorsDict.Count > 8)
            {
                int day = SystemErrorsDict[6];
                int month = SystemErrorsDict[7];
                int year = 2000 + SystemErrorsDict[8];

                int hour = SystemErrorsDict[5];
                int min = SystemErrorsDict[4];
                int sec = SystemErrorsDict[3];
                try 
                {
                    systemDate = new DateTime(year, month, day, hour, min, sec);
                }
                catch (Exception ex) 
                {
                    listBox1.Items.Add("Error ECAT Info Create DateTime " + ex);
                }

            }

            for (int i = 0; i < idBytes.Length; i++)
            {
                if (i < idBytes.Length - 1)
                {
                    if (idBytes[i] == 0x0D && idBytes[i + 1] == 0x0A)
                    {
                        // First line: the offset in bytes 0-3 is formatted and replaces the first
                        // three characters collected so far.
                        if (firstDateRead)
                        {
                            firstDateRead = false;
                            UInt32 uitime = BitConverter.ToUInt32(idBytes, 0);

                            DateTime dentry = systemDate.AddMilliseconds(uitime);
                            EtherCatInfo = dentry.ToShortDateString() + " " + dentry.ToLongTimeString() + " " + EtherCatInfo.Substring(3);
                        }
                        // Trace for CR at p: the LF at p+1 is appended, the offset is read from
                        // p+2..p+5, i moves to p+6 and the byte there is appended below, so the
                        // four offset bytes never appear as text. Example: offset 1500 shows the
                        // base time plus 1.5 s.
                        i += 1;
                        EtherCatInfo += ((char)idBytes[i++]).ToString();
                        if (i < idBytes.Length)
                        {
                            UInt32 uitime = BitConverter.ToUInt32(idBytes, i);
                            DateTime dentry = systemDate.AddMilliseconds(uitime);
                            EtherCatInfo += dentry.ToShortDateString() + " " + dentry.ToLongTimeString() + " ";
                        }
                        i += 4;
                    }
                }
                if (i < idBytes.Length && idBytes[i] != 0)
                {

                    // Zero bytes are dropped, so padding in the words leaves no marks in the text.
                    EtherCatInfo += ((char)idBytes[i]).ToString();
                }
            }
            // Only LF was kept, so each one is widened to CR LF for the multiline TextBox.
            EtherCatInfo = EtherCatInfo.Replace("\n", "\r\n");
            return EtherCatInfo;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // Keys are compared exactly, so Ctrl+Shift+E does not also trigger Ctrl+E. Ctrl+E
            // groups by code and hides the first two columns; Ctrl+Shift+E groups back-to-back
            // repeats with all columns; Ctrl+P flips HistMode for the next read; Escape returns to
            // the raw words.
            if (keyData == (Keys.E | Keys.Control))
            {
                SystemDataEval();
                entryListVisible = true;
                dataGridViewSystem.Columns[0].Visible = false;
                dataGridViewSystem.Columns[1].Visible = false;
            }
            if (keyData == (Keys.E | Keys.Shift | Keys.Control))
            {
                SystemDataEvalMore();
                entryListVisible = true;
                dataGridViewSystem.Columns[0].Visible = true;
                dataGridViewSystem.Columns[1].Visible = true;
            }
            if (keyData == (Keys.P | Keys.Control))
            {
                // Only HistMode changes; OrgHistMode keeps the controller's own mode, which
                // GetData writes back after reading.
                HistMode = (HistMode == eHistoryMode.hmNonPersistent)? eHistoryMode.hmPersistent : eHistoryMode.hmNonPersistent;
                get_errors.Text = (HistMode == eHistoryMode.hmPersistent) ? "get_persistent_errors" : "get_errors";
            }
            if (keyData == Keys.Escape)
            {
                UpdateSystemDataTable();
                entryListVisible = false;
                dataGridViewSystem.Columns[0].Visible = true;
                dataGridViewSystem.Columns[1].Visible = true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // On the EtherCAT tab, swaps between the text view and the grid; on other tabs it only
            // checks whether the text view is showing.
            if (tabCtrl.SelectedIndex == 1)
            {
                EtherCatInfoCtrl.Visible = !EtherCatInfoCtrl.Visible;
                dataGridViewEthercat.Visible = !dataGridViewEthercat.Visible;
            }
            if (EtherCatInfoCtrl.Visible) 
            {
                if (EtherCatInfoIncomplete) 
                {
                    System.Windows.Forms.MessageBox.Show(EthercatInfoWarning, "EtherCat Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }



        /// <summary>
        /// Takes only the controller name from Info.txt: the text after "Device=" up to the first
        /// space. It clears SystemErrorsDict, which a System entry later in the archive refills.
        /// </summary>
        private void readSystemInfo(ZipArchiveEntry entry)
        {
            SystemErrorsDict.Clear();
            using (StreamReader reader = new StreamReader(entry.Open()))
            {
                while (!reader.EndOfStream)
                {
                    var line = reader.ReadLine();
                    if (line.Contains("Device"))
                    {
                        line = line.Replace("Device=", "");
                        String[] parts = line.Split(' ');
                        if (parts.Length > 0)
                        {
                            // Setting textBox2 runs the XML lookup for this controller name.
                            textBox2.Text = parts[0];
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Every line must be "number; number" or parsing throws; the keys are history positions.
        /// </summary>
        private void readSystemErrors(ZipArchiveEntry entry)
        {
            SystemErrorsDict.Clear();
            using (StreamReader reader = new StreamReader(entry.Open()))
            {
                while (!reader.EndOfStream)
                {
                    var line = reader.ReadLine();
                    var values = line.Split(';');
                    var k = uint.Parse(values[0]);
                    var v = int.Parse(values[1]);
                    SystemErrorsDict[k] = v;
                }
            }
            UpdateSystemDataTable();
        }

        /// <summary>
        /// Reloads the EtherCAT words and rebuilds the text, which takes its base date from
        /// SystemErrorsDict as loaded so far.
        /// </summary>
        private void readEthercatInfo(ZipArchiveEntry entry)
        {
            EthercatErrorsDict.Clear();
            using (StreamReader reader = new StreamReader(entry.Open()))
            {
                while (!reader.EndOfStream)
                {
                    var line = reader.ReadLine();
                    var values = line.Split(';');
                    var k = uint.Parse(values[0]);
                    var v = int.Parse(values[1]);
                    EthercatErrorsDict[k] = v;
                }
            }
            UpdateEthercatDataTable();
        }

        /// <summary>
        /// For 200008-200011, returns the value as 32 binary digits in groups of four followed by
        /// the text of each set bit. Example: 5 gives "0000 0000 0000 0000 0000 0000 0000 0101 "
        /// then the Bit 0 and Bit 2 lines. Text that is not an integer gives an empty string.
        /// </summary>
        private String getInfoPerBit(int key, string inf)
        {
            String erg = "";
            int val;
            if (Int32.TryParse(inf, out val))
            {
                if (key == 200008)
                {
                    for (int i = 0; i < err200008.Length; i++)
                    {
                        // 1 << 31 is the sign bit, so bit 31 counts as set exactly when val is
                        // negative.
                        if ((val & (1 << i)) != 0)
                        {
                            erg = err200008[i] != "" ? erg + "\r\n" + err200008[i] : erg;
                        }
                    }
                }
                else if (key == 200009)
                {
                    for (int i = 0; i < err200009.Length; i++)
                    {
                        if ((val & (1 << i)) != 0) 
                        {
                            erg = err200009[i] != "" ? erg + "\r\n" + err200009[i] : erg;
                        }
                    }
                }
                else if (key == 200010)
                {
                    for (int i = 0; i < err200010.Length; i++)
                    {
                        if ((val & (1 << i)) != 0) 
                        {
                            erg = err200010[i] != "" ? erg + "\r\n" + err200010[i] : erg;
                        }
                    }
                }
                else if (key == 200011)
                {
                    for (int i = 0; i < err200011.Length; i++)
                    {
                        if ((val & (1 << i)) != 0) 
                        {
                            erg = err200011[i] != "" ? erg + "\r\n" + err200011[i] : erg;
                        }
                    }
                }
                // Negative values already print as all 32 two's-complement digits; the padding
                // matters only for positive ones.
                String t = Convert.ToString(val, 2).PadLeft(32, '0');
                String h = "";
                for (int i = 0; i < 8; i++)
                {
                    h += t.Substring(i * 4, 4) + " ";
                }
                h += (erg!="")? "\r\n" + erg : "";
                erg = h;

            }
            return erg;
        }

        /// <summary>
        /// Values are kept as text, including the leading space from the "; " separator, which the
        /// parsers used later accept. The serial number and board fields are refreshed afterwards
        /// without a reset prompt.
        /// </summary>
        private void readAdditional(ZipArchiveEntry entry)
        {
            AdditionalKategoriesDict.Clear();
            AdditionalKategoriesDictView.Clear();
            using (StreamReader reader = new StreamReader(entry.Open()))
            {
                while (!reader.EndOfStream)
                {
                    var line = reader.ReadLine();
                    var values = line.Split(';');
                    var k = uint.Parse(values[0]);
                    AdditionalKategoriesDict[k] = values[1];

                }
            }
            UpdateAdditionalData();
            GetSerialNumber(false);
        }

        /// <summary>
        /// Keys are the absolute addresses written by createZip.
        /// </summary>
        private void readLevel2Data(ZipArchiveEntry entry)
        {
            Level2CrashRegisterDict.Clear();
            using (StreamReader reader = new StreamReader(entry.Open()))
            {
                while (!reader.EndOfStream)
                {
                    var line = reader.ReadLine();
                    var values = line.Split(';');
                    var k = uint.Parse(values[0]);
                    var v = int.Parse(values[1]);
                    Level2CrashRegisterDict[k] = v;
                }
            }
            UpdateLevel2Data();
        }
        
        /// <summary>
        /// Rebuilds NetworkList from register;value;description lines; lines with fewer than two
        /// fields are skipped.
        /// </summary>
        private void readNetwork(ZipArchiveEntry entry)
        {
            NetworkList.Clear();
            using (StreamReader reader = new StreamReader(entry.Open()))
            {
                while (!reader.EndOfStream)
                {
                    var line = reader.ReadLine();
                    var values = line.Split(';');
                    if (2 <= values.Length) 
                    { 
                        var k = uint.Parse(values[0]);
                        var v = values[1];
                        NetworkList.Add(new NetworkDescription(k, v, values[2]));
                    }
                }
            }
            UpdateNetworkData();
        }

        /// <summary>
        /// Opens a saved archive and loads each entry by name substring in archive order; the
        /// checks are independent, so an entry matching several substrings is read by each. Names
        /// containing either "Miscellaneous" or "Network" load the Miscellaneous data.
        /// </summary>
        private void openZipArchive(String archName) 
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            using (FileStream zipFile = new FileStream(archName, FileMode.Open, FileAccess.Read))
            {
                using (var archive = new ZipArchive(zipFile, ZipArchiveMode.Read))
                {
                    foreach (var entry in archive.Entries)
                    {
                        var name = entry.Name;
                        Console.WriteLine(name);
                        if (name.Contains("Info"))
                        {
                            readSystemInfo(entry);
                        }
                        if (name.Contains("System"))
                        {
                            readSystemErrors(entry);
                        }
                        if (name.Contains("Ethercat"))
                        {
                            readEthercatInfo(entry);
                        }
                        if (name.Contains("ECAT"))
                        {
                            readAdditional(entry);
                        }
                        if (name.Contains("Level2CrashData"))
                        {
                            readLevel2Data(entry);
                        }
                        if (name.Contains("Miscellaneous") || name.Contains("Network"))
                        {
                            readNetwork(entry);
                        }
                    }
                }
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // The window is expanded and the log cleared before the dialog; textBox2 is blanked so
            // the name from Info.txt replaces it.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "zip Files|*.zip";
            openFileDialog1.Title = "Select a zip package";
            ClientSize = new System.Drawing.Size(width, heightMax);
            flowLayoutPanel1.Visible = true;
            listBox1.Items.Clear();
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ClientSize = new System.Drawing.Size(width, heightMax);
                flowLayoutPanel1.Visible = true;
                listBox1.Items.Clear();
                textBox2.Text = "";
                openZipArchive(openFileDialog1.FileName);
                Text = "CatchError\t" + openFileDialog1.FileName;
            }
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens help.pdf from the working directory with its associated program.
            System.Diagnostics.Process.Start(@"help.pdf");
        }

        private void ecatDiagLowLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ECAT_Diag_Low_Level();
        }

        /// <summary>
        /// Switches on the low level EtherCAT diagnostics on the controller
        /// </summary>
        private void ECAT_Diag_Low_Level()
        {
            // Writes 1 to two registers over a fresh connection; the menu item ends up checked
            // only when the two return values sum to 2, overriding the toggle made by
            // CheckOnClick.
            Solnolia.Jet32DotNet.Jet32.INTERFACEPARAMWDotNet param = getInterfaceParam();

            int hInterface = 0;
            Solnolia.Jet32DotNet.Jet32.CONNECTINFODotNet paramConnectInfo = new Solnolia.Jet32DotNet.Jet32.CONNECTINFODotNet();
            paramConnectInfo.dwSize = (uint)Marshal.SizeOf(paramConnectInfo);

            int ret = Solnolia.Jet32DotNet.Jet32.Jet32ConnectExW(ref param, ref hInterface, ref paramConnectInfo);

            int cnt = 0;
            if (Convert.ToBoolean(ret))
            {
                listBox1.BackColor = System.Drawing.Color.GreenYellow;
                addListBoxInfo("Test connection to controller");
                setTimeOut(hInterface);
                cnt = Solnolia.Jet32DotNet.Jet32.Jet32SetRegisterEx(hInterface, 500200776, 0, 0, 1);
                cnt += Solnolia.Jet32DotNet.Jet32.Jet32SetRegisterEx(hInterface, 500200788, 0, 0, 1);
            }
            if (cnt == 2) 
            {
                ecatDiagLowLevelToolStripMenuItem.Checked = true;
            }
            else
            {
                ecatDiagLowLevelToolStripMenuItem.Checked = false;
            }
                Solnolia.Jet32DotNet.Jet32.Jet32Disconnect(hInterface);

        }

            /// <summary>
            /// The ECAT menu appears only for Ethernet with all four octets being numbers from 0 to
            /// 255.
            /// </summary>
            private void CheckEcatMenuVisibility()
            {
            bool IP = Connectionselected == Connection.Ethernet;
            bool enable = IsIPAddressPart(textBoxIP0) && IsIPAddressPart(textBoxIP1) && IsIPAddressPart(textBoxIP2) && IsIPAddressPart(textBoxIP3);
            ecatToolStripMenuItem.Visible = IP && enable;
        }

        /// <summary>
        /// True for a number from 0 to 255; empty or non-numeric text is false.
        /// </summary>
        private bool IsIPAddressPart(TextBox textBox)
        {
            if (string.IsNullOrEmpty(textBox.Text))
                return false;

            int result;
            return int.TryParse(textBox.Text, out result) && result >= 0 && result <= 255;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the components container filled by InitializeComponent before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CatchError));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.chkRemoteAccess = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnEthernetTest = new System.Windows.Forms.Button();
            this.textBoxIP3 = new System.Windows.Forms.TextBox();
            this.textBoxIP2 = new System.Windows.Forms.TextBox();
            this.textBoxIP1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxIP0 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridViewSystem = new System.Windows.Forms.DataGridView();
            this.contextMenuSystemGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportCsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.EtherCatInfoCtrl = new System.Windows.Forms.TextBox();
            this.dataGridViewEthercat = new System.Windows.Forms.DataGridView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dataGridViewECatKategorie = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dataGridView2Level = new System.Windows.Forms.DataGridView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dataGridViewNetwork = new System.Windows.Forms.DataGridView();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label10 = new System.Windows.Forms.Label();
            this.lblStepReadErrors = new System.Windows.Forms.Label();
            this.lblStepSaveErrorFile = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.Version = new System.Windows.Forms.Label();
            this.chkLevel2Crash = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtMailAdress = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSendMail = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.get_errors = new System.Windows.Forms.Button();
            this.clear_errors = new System.Windows.Forms.Button();
            this.save = new System.Windows.Forms.Button();
            this.serial = new System.Windows.Forms.Button();
            this.CAN = new System.Windows.Forms.Button();
            this.Ethernet = new System.Windows.Forms.Button();
            this.chkEthercatInfo = new System.Windows.Forms.CheckBox();
            this.chkSystemData = new System.Windows.Forms.CheckBox();
            this.chkAdditionalReg = new System.Windows.Forms.CheckBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ecatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ecatDiagLowLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOpen = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.txtSerialNb = new System.Windows.Forms.TextBox();
            this.chkNetwork = new System.Windows.Forms.CheckBox();
            this.lblState = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tabCtrl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSystem)).BeginInit();
            this.contextMenuSystemGrid.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEthercat)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewECatKategorie)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2Level)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNetwork)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.comboBox2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Location = new System.Drawing.Point(19, 116);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(378, 99);
            this.panel1.TabIndex = 4;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(159, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Baudrate";
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "10k",
            "20k",
            "50k",
            "125k",
            "250k",
            "500k",
            "1000k"});
            this.comboBox2.Location = new System.Drawing.Point(162, 57);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(121, 21);
            this.comboBox2.TabIndex = 3;
            this.comboBox2.Text = "250k";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(30, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Node-ID";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(33, 57);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(24, 45);
            this.textBox4.MaxLength = 1;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(72, 20);
            this.textBox4.TabIndex = 0;
            this.textBox4.Text = "1";
            this.textBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.comboBox3);
            this.panel2.Controls.Add(this.textBox4);
            this.panel2.Location = new System.Drawing.Point(19, 116);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(378, 99);
            this.panel2.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(21, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "COM-Port";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(122, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Baudrate";
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400"});
            this.comboBox3.Location = new System.Drawing.Point(125, 45);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(121, 21);
            this.comboBox3.TabIndex = 1;
            this.comboBox3.Text = "9600";
            // 
            // chkRemoteAccess
            // 
            this.chkRemoteAccess.AutoSize = true;
            this.chkRemoteAccess.Location = new System.Drawing.Point(27, 75);
            this.chkRemoteAccess.Name = "chkRemoteAccess";
            this.chkRemoteAccess.Size = new System.Drawing.Size(120, 17);
            this.chkRemoteAccess.TabIndex = 6;
            this.chkRemoteAccess.Text = "Remote Connection";
            this.chkRemoteAccess.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.chkRemoteAccess);
            this.panel4.Controls.Add(this.btnEthernetTest);
            this.panel4.Controls.Add(this.textBoxIP3);
            this.panel4.Controls.Add(this.textBoxIP2);
            this.panel4.Controls.Add(this.textBoxIP1);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.textBoxIP0);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.textBox14);
            this.panel4.Controls.Add(this.textBox15);
            this.panel4.Location = new System.Drawing.Point(19, 116);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(378, 99);
            this.panel4.TabIndex = 6;
            this.panel4.Visible = false;
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4_Paint);
            // 
            // btnEthernetTest
            // 
            this.btnEthernetTest.Location = new System.Drawing.Point(26, 49);
            this.btnEthernetTest.Name = "btnEthernetTest";
            this.btnEthernetTest.Size = new System.Drawing.Size(237, 23);
            this.btnEthernetTest.TabIndex = 5;
            this.btnEthernetTest.Text = "Test Connection";
            this.btnEthernetTest.UseVisualStyleBackColor = true;
            this.btnEthernetTest.Click += new System.EventHandler(this.btnEthernetTest_Click);
            // 
            // textBoxIP3
            // 
            this.textBoxIP3.Location = new System.Drawing.Point(222, 23);
            this.textBoxIP3.Name = "textBoxIP3";
            this.textBoxIP3.Size = new System.Drawing.Size(42, 20);
            this.textBoxIP3.TabIndex = 4;
            this.textBoxIP3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxIP3.TextChanged += new System.EventHandler(this.textBoxIP_TextChanged);
            // 
            // textBoxIP2
            // 
            this.textBoxIP2.Location = new System.Drawing.Point(159, 23);
            this.textBoxIP2.Name = "textBoxIP2";
            this.textBoxIP2.Size = new System.Drawing.Size(42, 20);
            this.textBoxIP2.TabIndex = 3;
            this.textBoxIP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxIP2.TextChanged += new System.EventHandler(this.textBoxIP_TextChanged);
            // 
            // textBoxIP1
            // 
            this.textBoxIP1.Location = new System.Drawing.Point(93, 23);
            this.textBoxIP1.Name = "textBoxIP1";
            this.textBoxIP1.Size = new System.Drawing.Size(42, 20);
            this.textBoxIP1.TabIndex = 2;
            this.textBoxIP1.Text = "168";
            this.textBoxIP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxIP1.TextChanged += new System.EventHandler(this.textBoxIP_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(202, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 26);
            this.label5.TabIndex = 0;
            this.label5.Text = ".";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(138, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(19, 26);
            this.label6.TabIndex = 0;
            this.label6.Text = ".";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(71, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 26);
            this.label7.TabIndex = 0;
            this.label7.Text = ".";
            // 
            // textBoxIP0
            // 
            this.textBoxIP0.Location = new System.Drawing.Point(27, 23);
            this.textBoxIP0.Name = "textBoxIP0";
            this.textBoxIP0.Size = new System.Drawing.Size(42, 20);
            this.textBoxIP0.TabIndex = 1;
            this.textBoxIP0.Text = "192";
            this.textBoxIP0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxIP0.TextChanged += new System.EventHandler(this.textBoxIP_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(5, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(174, 17);
            this.label8.TabIndex = 4;
            this.label8.Text = "2. IP , Test Connection";
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(250, 122);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(42, 20);
            this.textBox14.TabIndex = 1;
            this.textBox14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(292, 122);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(42, 20);
            this.textBox15.TabIndex = 2;
            this.textBox15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.tabCtrl);
            this.flowLayoutPanel1.Controls.Add(this.listBox1);
            this.flowLayoutPanel1.Controls.Add(this.progressBar1);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(16, 383);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(688, 420);
            this.flowLayoutPanel1.TabIndex = 12;
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tabPage1);
            this.tabCtrl.Controls.Add(this.tabPage2);
            this.tabCtrl.Controls.Add(this.tabPage3);
            this.tabCtrl.Controls.Add(this.tabPage4);
            this.tabCtrl.Controls.Add(this.tabPage5);
            this.tabCtrl.Location = new System.Drawing.Point(3, 3);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(677, 335);
            this.tabCtrl.TabIndex = 21;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dataGridViewSystem);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(669, 309);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewSystem
            // 
            this.dataGridViewSystem.AllowDrop = true;
            this.dataGridViewSystem.AllowUserToAddRows = false;
            this.dataGridViewSystem.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSystem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSystem.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewSystem.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridViewSystem.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewSystem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewSystem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.dataGridViewSystem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSystem.ContextMenuStrip = this.contextMenuSystemGrid;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSystem.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewSystem.GridColor = System.Drawing.SystemColors.ActiveBorder;
            this.dataGridViewSystem.Location = new System.Drawing.Point(-5, 3);
            this.dataGridViewSystem.Name = "dataGridViewSystem";
            this.dataGridViewSystem.RowHeadersVisible = false;
            this.dataGridViewSystem.Size = new System.Drawing.Size(672, 306);
            this.dataGridViewSystem.TabIndex = 18;
            this.dataGridViewSystem.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewSystem_ColumnHeaderMouseClick);
            // 
            // contextMenuSystemGrid
            // 
            this.contextMenuSystemGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportCsvToolStripMenuItem});
            this.contextMenuSystemGrid.Name = "contextMenuSystemGrid";
            this.contextMenuSystemGrid.Size = new System.Drawing.Size(132, 26);
            this.contextMenuSystemGrid.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuSystemGrid_Opening);
            // 
            // exportCsvToolStripMenuItem
            // 
            this.exportCsvToolStripMenuItem.Name = "exportCsvToolStripMenuItem";
            this.exportCsvToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.exportCsvToolStripMenuItem.Text = "Export CSV";
            this.exportCsvToolStripMenuItem.Click += new System.EventHandler(this.exportCsvToolStripMenuItem_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.EtherCatInfoCtrl);
            this.tabPage2.Controls.Add(this.dataGridViewEthercat);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(669, 309);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // EtherCatInfoCtrl
            // 
            this.EtherCatInfoCtrl.Location = new System.Drawing.Point(-1, 4);
            this.EtherCatInfoCtrl.Multiline = true;
            this.EtherCatInfoCtrl.Name = "EtherCatInfoCtrl";
            this.EtherCatInfoCtrl.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.EtherCatInfoCtrl.Size = new System.Drawing.Size(668, 305);
            this.EtherCatInfoCtrl.TabIndex = 20;
            this.EtherCatInfoCtrl.Text = "Hallo Welt\r\n";
            this.EtherCatInfoCtrl.Visible = false;
            // 
            // dataGridViewEthercat
            // 
            this.dataGridViewEthercat.AllowDrop = true;
            this.dataGridViewEthercat.AllowUserToAddRows = false;
            this.dataGridViewEthercat.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewEthercat.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewEthercat.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewEthercat.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridViewEthercat.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewEthercat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewEthercat.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.dataGridViewEthercat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewEthercat.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewEthercat.GridColor = System.Drawing.SystemColors.ActiveBorder;
            this.dataGridViewEthercat.Location = new System.Drawing.Point(-5, 2);
            this.dataGridViewEthercat.Name = "dataGridViewEthercat";
            this.dataGridViewEthercat.RowHeadersVisible = false;
            this.dataGridViewEthercat.Size = new System.Drawing.Size(672, 307);
            this.dataGridViewEthercat.TabIndex = 19;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dataGridViewECatKategorie);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(669, 309);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dataGridViewECatKategorie
            // 
            this.dataGridViewECatKategorie.AllowDrop = true;
            this.dataGridViewECatKategorie.AllowUserToAddRows = false;
            this.dataGridViewECatKategorie.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewECatKategorie.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewECatKategorie.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewECatKategorie.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewECatKategorie.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewECatKategorie.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewECatKategorie.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.dataGridViewECatKategorie.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewECatKategorie.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewECatKategorie.GridColor = System.Drawing.SystemColors.ActiveBorder;
            this.dataGridViewECatKategorie.Location = new System.Drawing.Point(-5, 2);
            this.dataGridViewECatKategorie.Name = "dataGridViewECatKategorie";
            this.dataGridViewECatKategorie.RowHeadersVisible = false;
            this.dataGridViewECatKategorie.Size = new System.Drawing.Size(672, 307);
            this.dataGridViewECatKategorie.TabIndex = 20;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dataGridView2Level);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(669, 309);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dataGridView2Level
            // 
            this.dataGridView2Level.AllowDrop = true;
            this.dataGridView2Level.AllowUserToAddRows = false;
            this.dataGridView2Level.AllowUserToDeleteRows = false;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2Level.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView2Level.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView2Level.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridView2Level.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView2Level.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView2Level.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.dataGridView2Level.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2Level.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView2Level.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridView2Level.GridColor = System.Drawing.SystemColors.ActiveBorder;
            this.dataGridView2Level.Location = new System.Drawing.Point(-5, 2);
            this.dataGridView2Level.Name = "dataGridView2Level";
            this.dataGridView2Level.RowHeadersVisible = false;
            this.dataGridView2Level.Size = new System.Drawing.Size(672, 307);
            this.dataGridView2Level.TabIndex = 20;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dataGridViewNetwork);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(669, 309);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // dataGridViewNetwork
            // 
            this.dataGridViewNetwork.AllowDrop = true;
            this.dataGridViewNetwork.AllowUserToAddRows = false;
            this.dataGridViewNetwork.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNetwork.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewNetwork.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewNetwork.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridViewNetwork.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewNetwork.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewNetwork.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.dataGridViewNetwork.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNetwork.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewNetwork.GridColor = System.Drawing.SystemColors.ActiveBorder;
            this.dataGridViewNetwork.Location = new System.Drawing.Point(-2, 4);
            this.dataGridViewNetwork.Name = "dataGridViewNetwork";
            this.dataGridViewNetwork.RowHeadersVisible = false;
            this.dataGridViewNetwork.Size = new System.Drawing.Size(669, 305);
            this.dataGridViewNetwork.TabIndex = 21;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(3, 344);
            this.listBox1.Name = "listBox1";
            this.listBox1.ScrollAlwaysVisible = true;
            this.listBox1.Size = new System.Drawing.Size(677, 43);
            this.listBox1.TabIndex = 18;
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.flowLayoutPanel1.SetFlowBreak(this.progressBar1, true);
            this.progressBar1.ForeColor = System.Drawing.Color.Blue;
            this.progressBar1.Location = new System.Drawing.Point(3, 393);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(677, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 20;
            this.progressBar1.UseWaitCursor = true;
            this.progressBar1.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(12, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(164, 17);
            this.label10.TabIndex = 15;
            this.label10.Text = "1. Setting Connection";
            // 
            // lblStepReadErrors
            // 
            this.lblStepReadErrors.AutoSize = true;
            this.lblStepReadErrors.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStepReadErrors.Location = new System.Drawing.Point(15, 247);
            this.lblStepReadErrors.Name = "lblStepReadErrors";
            this.lblStepReadErrors.Size = new System.Drawing.Size(111, 17);
            this.lblStepReadErrors.TabIndex = 16;
            this.lblStepReadErrors.Text = "2. Select Data";
            // 
            // lblStepSaveErrorFile
            // 
            this.lblStepSaveErrorFile.AutoSize = true;
            this.lblStepSaveErrorFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStepSaveErrorFile.Location = new System.Drawing.Point(439, 224);
            this.lblStepSaveErrorFile.Name = "lblStepSaveErrorFile";
            this.lblStepSaveErrorFile.Size = new System.Drawing.Size(107, 17);
            this.lblStepSaveErrorFile.TabIndex = 17;
            this.lblStepSaveErrorFile.Text = "3. File or Mail";
            // 
            // textBox2
            // 
            this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.Location = new System.Drawing.Point(440, 167);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(96, 23);
            this.textBox2.TabIndex = 18;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(440, 147);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 17);
            this.label9.TabIndex = 19;
            this.label9.Text = "Controller:";
            // 
            // Version
            // 
            this.Version.AutoSize = true;
            this.Version.Location = new System.Drawing.Point(632, 0);
            this.Version.Name = "Version";
            this.Version.Size = new System.Drawing.Size(55, 13);
            this.Version.TabIndex = 20;
            this.Version.Text = "VERSION";
            // 
            // chkLevel2Crash
            // 
            this.chkLevel2Crash.AutoSize = true;
            this.chkLevel2Crash.Location = new System.Drawing.Point(15, 331);
            this.chkLevel2Crash.Name = "chkLevel2Crash";
            this.chkLevel2Crash.Size = new System.Drawing.Size(87, 17);
            this.chkLevel2Crash.TabIndex = 23;
            this.chkLevel2Crash.TabStop = false;
            this.chkLevel2Crash.Text = "Level 2 Data";
            this.chkLevel2Crash.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 7);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(138, 13);
            this.label11.TabIndex = 25;
            this.label11.Text = "Mail to BUCHERautomation";
            // 
            // txtMailAdress
            // 
            this.txtMailAdress.Location = new System.Drawing.Point(13, 40);
            this.txtMailAdress.Name = "txtMailAdress";
            this.txtMailAdress.Size = new System.Drawing.Size(95, 20);
            this.txtMailAdress.TabIndex = 26;
            this.txtMailAdress.TextChanged += new System.EventHandler(this.txtAdress_Changed);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.btnSendMail);
            this.panel3.Controls.Add(this.txtMailAdress);
            this.panel3.Location = new System.Drawing.Point(555, 238);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(132, 139);
            this.panel3.TabIndex = 27;
            // 
            // btnSendMail
            // 
            this.btnSendMail.Image = global::WindowsFormsApplication1.Properties.Resources.send;
            this.btnSendMail.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSendMail.Location = new System.Drawing.Point(13, 66);
            this.btnSendMail.Name = "btnSendMail";
            this.btnSendMail.Size = new System.Drawing.Size(96, 61);
            this.btnSendMail.TabIndex = 24;
            this.btnSendMail.Text = "send mail";
            this.btnSendMail.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSendMail.UseVisualStyleBackColor = true;
            this.btnSendMail.Click += new System.EventHandler(this.btnSendMail_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WindowsFormsApplication1.Properties.Resources.obdenor_automation_logo;
            this.pictureBox1.Location = new System.Drawing.Point(436, 42);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(251, 99);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // get_errors
            // 
            this.get_errors.Enabled = false;
            this.get_errors.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.get_errors.Image = ((System.Drawing.Image)(resources.GetObject("get_errors.Image")));
            this.get_errors.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.get_errors.Location = new System.Drawing.Point(185, 306);
            this.get_errors.Name = "get_errors";
            this.get_errors.Size = new System.Drawing.Size(96, 61);
            this.get_errors.TabIndex = 7;
            this.get_errors.Text = "get_errors";
            this.get_errors.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.get_errors.UseVisualStyleBackColor = true;
            this.get_errors.Click += new System.EventHandler(this.get_errors_Click);
            // 
            // clear_errors
            // 
            this.clear_errors.AccessibleDescription = "";
            this.clear_errors.Enabled = false;
            this.clear_errors.Image = ((System.Drawing.Image)(resources.GetObject("clear_errors.Image")));
            this.clear_errors.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.clear_errors.Location = new System.Drawing.Point(298, 306);
            this.clear_errors.Name = "clear_errors";
            this.clear_errors.Size = new System.Drawing.Size(96, 61);
            this.clear_errors.TabIndex = 8;
            this.clear_errors.TabStop = false;
            this.clear_errors.Text = "clear_errors";
            this.clear_errors.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.clear_errors.UseVisualStyleBackColor = true;
            this.clear_errors.Click += new System.EventHandler(this.clear_errors_Click);
            // 
            // save
            // 
            this.save.Image = global::WindowsFormsApplication1.Properties.Resources.save_icon;
            this.save.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.save.Location = new System.Drawing.Point(442, 306);
            this.save.Name = "save";
            this.save.Size = new System.Drawing.Size(96, 61);
            this.save.TabIndex = 10;
            this.save.TabStop = false;
            this.save.Text = "save";
            this.save.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.save.UseVisualStyleBackColor = true;
            this.save.Click += new System.EventHandler(this.save_Click);
            // 
            // serial
            // 
            this.serial.Image = ((System.Drawing.Image)(resources.GetObject("serial.Image")));
            this.serial.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.serial.Location = new System.Drawing.Point(298, 42);
            this.serial.Name = "serial";
            this.serial.Size = new System.Drawing.Size(96, 67);
            this.serial.TabIndex = 9;
            this.serial.TabStop = false;
            this.serial.Text = "serial";
            this.serial.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.serial.UseVisualStyleBackColor = true;
            this.serial.Click += new System.EventHandler(this.serial_Click);
            // 
            // CAN
            // 
            this.CAN.Image = ((System.Drawing.Image)(resources.GetObject("CAN.Image")));
            this.CAN.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.CAN.Location = new System.Drawing.Point(156, 42);
            this.CAN.Name = "CAN";
            this.CAN.Size = new System.Drawing.Size(96, 67);
            this.CAN.TabIndex = 8;
            this.CAN.TabStop = false;
            this.CAN.Text = "CAN";
            this.CAN.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.CAN.UseVisualStyleBackColor = true;
            this.CAN.Click += new System.EventHandler(this.CAN_Click);
            // 
            // Ethernet
            // 
            this.Ethernet.Image = ((System.Drawing.Image)(resources.GetObject("Ethernet.Image")));
            this.Ethernet.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Ethernet.Location = new System.Drawing.Point(15, 42);
            this.Ethernet.Name = "Ethernet";
            this.Ethernet.Size = new System.Drawing.Size(96, 67);
            this.Ethernet.TabIndex = 0;
            this.Ethernet.TabStop = false;
            this.Ethernet.Text = "Ethernet";
            this.Ethernet.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Ethernet.UseVisualStyleBackColor = true;
            this.Ethernet.Click += new System.EventHandler(this.Ethernet_Click);
            // 
            // chkEthercatInfo
            // 
            this.chkEthercatInfo.AutoSize = true;
            this.chkEthercatInfo.Location = new System.Drawing.Point(15, 292);
            this.chkEthercatInfo.Name = "chkEthercatInfo";
            this.chkEthercatInfo.Size = new System.Drawing.Size(117, 17);
            this.chkEthercatInfo.TabIndex = 28;
            this.chkEthercatInfo.TabStop = false;
            this.chkEthercatInfo.Text = "EtherCAT Text Info";
            this.chkEthercatInfo.UseVisualStyleBackColor = true;
            // 
            // chkSystemData
            // 
            this.chkSystemData.AutoSize = true;
            this.chkSystemData.Location = new System.Drawing.Point(15, 273);
            this.chkSystemData.Name = "chkSystemData";
            this.chkSystemData.Size = new System.Drawing.Size(86, 17);
            this.chkSystemData.TabIndex = 29;
            this.chkSystemData.TabStop = false;
            this.chkSystemData.Text = "System Data";
            this.chkSystemData.UseVisualStyleBackColor = true;
            // 
            // chkAdditionalReg
            // 
            this.chkAdditionalReg.AutoSize = true;
            this.chkAdditionalReg.Location = new System.Drawing.Point(15, 312);
            this.chkAdditionalReg.Name = "chkAdditionalReg";
            this.chkAdditionalReg.Size = new System.Drawing.Size(98, 17);
            this.chkAdditionalReg.TabIndex = 30;
            this.chkAdditionalReg.TabStop = false;
            this.chkAdditionalReg.Text = "Additional Reg.";
            this.chkAdditionalReg.UseVisualStyleBackColor = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ecatToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(724, 24);
            this.menuStrip1.TabIndex = 31;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ecatToolStripMenuItem
            // 
            this.ecatToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ecatDiagLowLevelToolStripMenuItem});
            this.ecatToolStripMenuItem.Name = "ecatToolStripMenuItem";
            this.ecatToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.ecatToolStripMenuItem.Text = "ECAT";
            // 
            // ecatDiagLowLevelToolStripMenuItem
            // 
            this.ecatDiagLowLevelToolStripMenuItem.CheckOnClick = true;
            this.ecatDiagLowLevelToolStripMenuItem.Name = "ecatDiagLowLevelToolStripMenuItem";
            this.ecatDiagLowLevelToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.ecatDiagLowLevelToolStripMenuItem.Text = "ECAT-Diag-Low-Level";
            this.ecatDiagLowLevelToolStripMenuItem.Click += new System.EventHandler(this.ecatDiagLowLevelToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infoToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.infoToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.infoToolStripMenuItem.Text = "Info";
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
            this.btnOpen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOpen.Location = new System.Drawing.Point(442, 250);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(96, 53);
            this.btnOpen.TabIndex = 32;
            this.btnOpen.TabStop = false;
            this.btnOpen.Text = "open";
            this.btnOpen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(555, 145);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 17);
            this.label12.TabIndex = 33;
            this.label12.Text = "Serial Nb.";
            // 
            // txtSerialNb
            // 
            this.txtSerialNb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialNb.Location = new System.Drawing.Point(558, 167);
            this.txtSerialNb.Name = "txtSerialNb";
            this.txtSerialNb.ReadOnly = true;
            this.txtSerialNb.Size = new System.Drawing.Size(125, 23);
            this.txtSerialNb.TabIndex = 34;
            // 
            // chkNetwork
            // 
            this.chkNetwork.AutoSize = true;
            this.chkNetwork.Location = new System.Drawing.Point(15, 350);
            this.chkNetwork.Name = "chkNetwork";
            this.chkNetwork.Size = new System.Drawing.Size(93, 17);
            this.chkNetwork.TabIndex = 35;
            this.chkNetwork.TabStop = false;
            this.chkNetwork.Text = "Miscellaneous";
            this.chkNetwork.UseVisualStyleBackColor = true;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(182, 251);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(97, 13);
            this.lblState.TabIndex = 36;
            this.lblState.Text = "Error History Mode:";
            // 
            // CatchError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 811);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chkNetwork);
            this.Controls.Add(this.txtSerialNb);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.chkAdditionalReg);
            this.Controls.Add(this.chkSystemData);
            this.Controls.Add(this.chkEthercatInfo);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.chkLevel2Crash);
            this.Controls.Add(this.Version);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.lblStepSaveErrorFile);
            this.Controls.Add(this.lblStepReadErrors);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.get_errors);
            this.Controls.Add(this.clear_errors);
            this.Controls.Add(this.save);
            this.Controls.Add(this.serial);
            this.Controls.Add(this.CAN);
            this.Controls.Add(this.Ethernet);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "CatchError";
            this.Text = "CatchError";
            this.Load += new System.EventHandler(this.CatchError_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tabCtrl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSystem)).EndInit();
            this.contextMenuSystemGrid.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEthercat)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewECatKategorie)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2Level)).EndInit();
            this.tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNetwork)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button Ethernet;
        private System.Windows.Forms.Button CAN;
        private System.Windows.Forms.Button serial;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// CAN Node-ID, parsed into a byte by getInterfaceParam.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Serial COM port number, limited to one character.
        /// </summary>
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox textBoxIP3;
        private System.Windows.Forms.TextBox textBoxIP2;
        private System.Windows.Forms.TextBox textBoxIP1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxIP0;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// CAN baud text, mapped to a rate in getInterfaceParam.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Serial baud rate, parsed as an unsigned number.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Button get_errors;
        private System.Windows.Forms.Button clear_errors;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblStepReadErrors;
        private System.Windows.Forms.Label lblStepSaveErrorFile;
        private System.Windows.Forms.DataGridView dataGridViewSystem;
        /// <summary>
        /// Execution log; its items at save time are copied into Info.txt.
        /// </summary>
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button save;
        /// <summary>
        /// Read-only controller name; each change runs the XML register lookup, and its text drives
        /// name-based choices such as the Level 2 length and the serial-number check.
        /// </summary>
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Shared by all read helpers, most of which reset its range before use.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label Version;
        private System.Windows.Forms.Button btnEthernetTest;
        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox chkLevel2Crash;
        private System.Windows.Forms.Button btnSendMail;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtMailAdress;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Selects the remote protocol type on Ethernet and the longer timeout in setTimeOut.
        /// </summary>
        private System.Windows.Forms.CheckBox chkRemoteAccess;
        private System.Windows.Forms.CheckBox chkEthercatInfo;
        private System.Windows.Forms.CheckBox chkSystemData;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView dataGridViewEthercat;
        private System.Windows.Forms.CheckBox chkAdditionalReg;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.DataGridView dataGridViewECatKategorie;
        private System.Windows.Forms.DataGridView dataGridView2Level;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ecatToolStripMenuItem;
        /// <summary>
        /// Multiline text view of the decoded EtherCAT data, hidden until toggled from the Info
        /// menu.
        /// </summary>
        private System.Windows.Forms.TextBox EtherCatInfoCtrl;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtSerialNb;
        private System.Windows.Forms.CheckBox chkNetwork;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.DataGridView dataGridViewNetwork;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuSystemGrid;
        private System.Windows.Forms.ToolStripMenuItem exportCsvToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ecatDiagLowLevelToolStripMenuItem;
        private System.Windows.Forms.Label lblState;

        /// <summary>
        /// One grouped history row. Count starts at 1 for the first sighting, and LastTime stays 0
        /// until the code appears again. The property names become the grid column names that the
        /// sorting code looks for, FirstTime and Count.
        /// </summary>
        private class HistEntry
        {
            public int FirstTime { get; set; }
            public int LastTime { get; set; }
            public int ErrorCode { get; set; }
            public int ParamerterCount { get; set; }
            public int Count { get; set; } = 1;
        }
    }
}
