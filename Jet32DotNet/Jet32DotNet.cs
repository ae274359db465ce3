/*
 * Exposes a native controller-communication library to .NET as one static class. Constants and
 * enums supply flag bits and codes. Sequential-layout structs mirror the native records that are
 * passed by reference or through raw pointers. Delegates describe the callbacks the library
 * invokes, and DllImport declarations bind each native entry point from the single library named
 * in szDllImportName. Calls that take hInterface expect the int handle written through
 * lphInterface by Jet32ConnectW or Jet32ConnectExW, up to Jet32Disconnect. The few managed helpers
 * treat a nonzero native result as success. They build unmanaged arrays for FTP file lists, grow
 * result buffers until the native count fits, and convert the native date-time record to and from
 * DateTime.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// C# - Wrapper Jet32.DLL
/// Version 3.01.00
/// </summary>
namespace Solnolia.Jet32DotNet
{
    /// <summary>
    /// Every member is static, so the class is used through its type name. All connection state
    /// lives in the native library and is reached through the handles, cookies, file ids and thread
    /// ids these calls hand back.
    /// </summary>
    public class Jet32
    {
        #region def - IMPORTS

        /// <summary>
        /// Every DllImport names this constant, so the library file name changes in one place. The
        /// runtime loads the file on the first call of any import. A missing file or export
        /// surfaces there as DllNotFoundException or EntryPointNotFoundException, not at startup.
        /// </summary>
        private const string szDllImportName = "Jet32Ex2.dll";
        #endregion def - IMPORTS

        #region def - CONSTANTS

        /*Jet32DataAccessAPI*/
        public const uint dwDAFlagIgnoreController = 0x00000001;
        /// <summary>
        /// Data-access bits for dwFlags, each a single bit, so they combine with bitwise OR:
        /// dwDACloseDlgAtCompletion | dwDAFlagNoTcpIp gives 0x0000000A. The same values recur in
        /// the groups below (0x2 and 0x8 appear in several), so a number alone does not tell which
        /// group it came from. Take constants from the group named after the call being made.
        /// </summary>
        public const uint dwDACloseDlgAtCompletion = 0x00000002;
        public const uint dwDAFlagNoTcpIp = 0x00000008;
        public const uint dwDAFlagNoRangesNotAllowed = 0x00000400;

        /*Jet32ProgrammDownloadAPI*/
        public const uint dwProgFlagIgnoreController = 0x00000001;
        /// <summary>
        /// Program-download bits for dwFlags of the program transfer calls. 0x2000 here has the
        /// same value as dwCSFlagForceFTPTransfer (8192) and dwFileFlagForceFTPTransfer. Example:
        /// dwProgCloseDlgAtCompletion | dwProgFlagNoStartProgram | dwProgFlagIncludeLibraries is
        /// 0x2 + 0x400 + 0x4000 = 0x4402.
        /// </summary>
        public const uint dwProgCloseDlgAtCompletion = 0x00000002;
        public const uint dwProgFlagNoProgramStop = 0x00000004;
        public const uint dwProgFlagNoTcpIp = 0x00000008;
        public const uint dwProgFlagIgnoreCtrlVersion = 0x00000100;
        public const uint dwProgFlagCopyRamFlash = 0x00000200;
        public const uint dwProgFlagNoStartProgram = 0x00000400;
        public const uint dwProgFlagNoCreateStartup = 0x00000800;
        public const uint dwProgFlagNoVersionCheck = 0x00001000;
        public const uint dwProgFlagForceFTPTransfer = 0x00002000;
        public const uint dwProgFlagIncludeLibraries = 0x00004000;
        public const uint dwProgFlagForceFilenameSel = 0x00008000;

        /*Jet32RamFlashAPI*/
        public const int dwJet32ExchangeRamToFlash = 0;
        /// <summary>
        /// These two are int, not uint like the flags, matching the int nMode parameter of
        /// Jet32ExchangeRAMFlashEx2W. 0 and 1 are alternatives, not bits: ORing them just yields 1.
        /// </summary>
        public const int dwJet32ExchangeFlashToRam = 1;

        /*Jet32CreateStartupFile*/
        public const uint dwCSFlagForceFTPTransfer = 8192;

        /*Solnolia.Jet32_OS_FileTransfer*/
        public const uint dwOSCloseDlgAtCompletion = 0x00000002;
        /// <summary>
        /// OS-update bits reuse the values 0x2, 0x4 and 0x8 of the matching program-download bits
        /// and go into the dwFlags of Jet32OSDownloadExW.
        /// </summary>
        public const uint dwOSFlagNoProgramStop = 0x00000004;
        public const uint dwOSFlagNoTcpIP = 0x00000008;

        /*Jet32SRAMFileTransfer*/
        public const uint dwSRAMFlagIgnoreController = 0x00000001;
        /// <summary>
        /// SRAM bits for the dwFlags of the SRAM upload and download calls. 0x4000 here shares its
        /// value with dwProgFlagIncludeLibraries, so keep to this group for those calls.
        /// </summary>
        public const uint dwSRAMFlagCloseDlgAtCompletion = 0x00000002;
        public const uint dwSRAMFlagIgnoreStartAddress = 0x00004000;

        /*Jet32XXXFileTransfer*/
        public const uint dwFileFlagCloseDlgAtCompletion = 0x00000002;
        /// <summary>
        /// File-transfer bits for the FTP file calls, including the two list helpers, which forward
        /// dwFlags unchanged. dwFileFlagRecursive | dwFileFlagSkipNonExistentFile, for example, is
        /// 0x200 | 0x400 = 0x600.
        /// </summary>
        public const uint dwFileFlagNoLowercase = 0x00000004;
        public const uint dwFileFlagIgnoreInexistentDir = 0x00000008;
        public const uint dwFileFlagAllowAllFNames = 0x00000100;
        public const uint dwFileFlagRecursive = 0x00000200;
        public const uint dwFileFlagSkipNonExistentFile = 0x00000400;
        public const uint dwFileFlagNoDefaultExtension = 0x00000800;
        public const uint dwFileFlagForceFTPTransfer = 0x00002000;

        /// <summary>
        /// Open modes for Jet32OpenFile. Its byFlags parameter is a byte, so these uint values need
        /// an explicit cast such as (byte)dwFileOpenFlagWrite. Read is 0, the value that remains
        /// when no write bit is set.
        /// </summary>
        public const uint dwFileOpenFlagRead = 0x00000000;
        public const uint dwFileOpenFlagWrite = 0x00000001;
        #endregion def - CONSTANTS

        #region def - ENUMs

        // Parameteraufrufe der Dll
        public enum STXCMDOPTDotNet : int
        {
            /// <summary>
            /// Values for the stxDataType argument of the memory read, write and bit calls. Codes
            /// come in blocks, each headed by a marker: eSTXoptTYPE at 0x10 with data types 0x11 to
            /// 0x20, eSTXoptPROGRAM with 0x21 and 0x22, and eSTXoptPROFILE at 0x50 with 0x51 and
            /// 0x52. eSTXoptNONE is 0, the enum's default value.
            /// </summary>
            eSTXoptNONE = 0x0000,

            /*Parameteraufruf nach Datentyp*/
            eSTXoptTYPE = 0x0010,
            eSTXtypANY = 0x0011,
            eSTXtypBIT = 0x0012,
            eSTXtypBOOL = 0x0013,
            eSTXtypBYTE = 0x0014,
            eSTXtypWORD = 0x0015,
            eSTXtypLONG = 0x0016,
            eSTXtypFLOAT = 0x0017,
            eSTXtypDOUBLE = 0x0018,
            eSTXtypSTRING = 0x0019,
            eSTXtypTIMER = 0x001A,
            eSTXtypDATETIME = 0x001B,
            eSTXtypSTRUCTURE = 0x001C,
            eSTXtypVARIANT = 0x001D,
            eSTXtypVARARRAY = 0x001E,
            eSTXtypREGSTRING = 0x001F,
            /// <summary>
            /// eSTXtypWIDESTRING and eSTXoptPROGRAM both equal 0x20, so the two names compare
            /// equal. A switch cannot carry case labels for both, and Enum.ToString on 0x20 may
            /// return either name.
            /// </summary>
            eSTXtypWIDESTRING = 0x0020,

            /*Parameteraufruf nach Programm*/
            eSTXoptPROGRAM = 0x0020,
            eSTXprogID = 0x0021,
            eSTXprogNAME = 0x0022,

            /*Sonstige*/
            eSTXoptPROFILE = 0x0050,
            eSTXpopTASKS = 0x0051,
            eSTXpopPROGRAM = 0x0052,
        }
        /// <summary>
        /// Type of the jet32Interface field in INTERFACEPARAMWDotNet and the return type of
        /// Jet32GetInterfaceTypeW. The codes run 0 to 8 without gaps, with eJet32Unknown at 0xFF
        /// well outside that range.
        /// </summary>
        public enum JET32INTERFACEDotNet : int
        {
            eJet32Serial = 0x00,
            eJet32JetWay = 0x01,
            eJet32PCPPLC = 0x02,
            eJet32JetIP = 0x03,
            eJet32JetSTX = 0x04,
            eJet32JetIPSOAP = 0x05,
            eJet32JetSTXSOAP = 0x06,
            eJet32JetCAN = 0x07,
            eJet32JetCANSTX = 0x08,
            eJet32Unknown = 0xFF,
        }
        /// <summary>
        /// No member of the class is typed with this enum: fields and parameters such as
        /// nControllerType and lpnType are plain int, so cast in both directions. The numbering has
        /// gaps (0x0F to 0x11, 0x1E, 0x1F, 0x2A, 0x2B, 0x2E, 0x2F, 0x32, 0x33 are unassigned). A
        /// value from the library may therefore match no member; Enum.IsDefined checks that before
        /// the name is used.
        /// </summary>
        public enum JET32CONTROLLERTYPEDotNet : int
        {
            eJet32PaseE = 0x00,
            eJet32Mikro = 0x01,
            eJet32Delta = 0x02,
            eJet32NanoA = 0x03,
            eJet32NanoB = 0x04,
            eJet32NanoC = 0x05,
            eJet32PcPplcCtrl = 0x06,
            eJet32NanoD = 0x07,
            eJet32DeltaCPU2 = 0x08,
            eJet32JetControl24x = 0x09,
            eJet32JetControl64x = 0x0A,
            eJet32JetMoveOem = 0x0B,
            eJet32JetControl800 = 0x0C,
            eJet32JetControl64xSTX = 0x0D,
            eJet32JMD203JC24x = 0x0E,
            eJet32JetControlSoftSTX = 0x12,
            eJet32JetControlSoftSTXCE = 0x13,
            eJet32JetControl24xSTX = 0x14,
            eJet32JMD203JC24xSTX = 0x15,
            eJet32JVM407 = 0x16,
            eJet32JX3BNETH = 0x17,
            eJet32JetControl340 = 0x18,
            eJet32JetControl350 = 0x19,
            eJet32JetControl360 = 0x1A,
            eJet32JetControl940MC = 0x1B,
            eJet32JetControl360MC = 0x1C,
            eJet32JCM350 = 0x1D,
            eJet32JX3ComEIPA = 0x20,
            eJet32JV300JVER = 0x21,
            eJet32JCM620JVER = 0x22,
            eJet32JetControl970MC = 0x23,
            eJet32JetViewerSTXPC = 0x24,
            eJet32JetViewerSTXCE = 0x25,
            eJet32JetSTX_VM = 0x26,
            eJet32JCMC02 = 0x27,
            eJet32JV1000JVER = 0x28,
            eJet32JVMC02 = 0x29,
            eJet32JM_200_ETH = 0x2C,
            eJet32JX3ComPND = 0x2D,
            eJet32JetControl440 = 0x30,
            eJet32JetControl440MC = 0x31,
            eJet32JetControl945MC = 0x34,
            eJet32JetControl365 = 0x35,
            eJet32JetControl365MC = 0x36,
            eJet32JetControl120 = 0x37,
            eJet32JCMC03 = 0x38,
            eJet32JetControl975MC = 0x39,
            eJet32JetControl440EXT = 0x3A,

            /* Controller type detected with JetAny type during connect/scan function */
            eJet32JetAnySTX = 0xFD, // Detected with controller type eJet32JetAny
            /// <summary>
            /// The codes 0xFC to 0xFF sit apart from the model codes. eJet32JetUnknown has the same
            /// number 0xFF as eJet32Unknown in JET32INTERFACEDotNet, but the two enums are separate
            /// types and compare only after a cast.
            /// </summary>
            eJet32JetAny = 0xFE,    // Detected with "any" connect type in Jet32ConnectEx or controller type from Solnolia scan
            JET32_PROTOCOL_REMOTE = 0xFC, // Remote connection (CatchError's "Remote Connection")

            /* Unknown controller type, can happen with any of Jet32JetXXX types */
            eJet32JetUnknown = 0xFF,
        };
        /// <summary>
        /// No member here is typed with this enum, so a protocol code read from an int field such
        /// as CONNECTINFODotNet.nProtocolType has to be cast to it to get a name.
        /// </summary>
        public enum JET32PROTOCOLTYPEDotNet : int
        {
            eJet32ProtTypePCOM = 0x00,
            eJet32ProtTypeXCOM = 0x01,
            eJet32ProtTypeJETWay = 0x02,
            eJet32ProtTypePCPPLC = 0x03,
        }
        /// <summary>
        /// Starts at 4, so default(JET32VARTYPEDotNet), which is 0, names no member. The codes pair
        /// up from 4 to 11, even code unsigned form and the next odd code signed, and 12 is float.
        /// </summary>
        public enum JET32VARTYPEDotNet : int
        {
            eJet32VarTypeUchar = 4,
            eJet32VarTypeChar = 5,
            eJet32VarTypeUshort = 6,
            eJet32VarTypeShort = 7,
            eJet32VarTypeU24Bit = 8,
            eJet32VarType24Bit = 9,
            eJet32VarTypeUlong = 10,
            eJet32VarTypeLong = 11,
            eJet32VarTypeFloat = 12,
        };
        /// <summary>
        /// The values are the character codes of '1', '2' and '3', that is 0x31, 0x32 and 0x33, not
        /// 1 to 3. They fit in a byte, which is what Jet32PrepareFilesOfDirectory takes as
        /// byOption, so they are passed with a (byte) cast.
        /// </summary>
        public enum JET32DIRFUNCOPTIONSDotNet : int
        {
            eJet32DirFuncOptionAll = (int)'1',
            eJet32DirFuncOptionFilesOnly = (int)'2',
            eJet32DirFuncOptionFoldersOnly = (int)'3',
        };

        /// <summary>
        /// Progress codes arranged in blocks by transfer kind: 1 to 3 data dump, 51 to 56 program,
        /// 101 and 102 RAM/flash, 151 to 156 OS update, 201 to 204 file transfer, 301 to 303 SRAM.
        /// A Jet32TransferCallbackProc receives nStatus as a plain int, so casting it to this enum
        /// lets a switch name the cases.
        /// </summary>
        public enum TRANSFERSTATUSDotNet : int
        {
            eDataDumpStatusInit = 1,
            eDataDumpStatusProgress = 2,
            eDataDumpStatusNewRange = 3,
            eProgramStatusInit = 51,
            eProgrammStatusProgress = 52,
            eProgramStatusEndDownload = 53,
            eProgramStatusRamFlashInit = 54,
            eProgramStatusRamFlashProgress = 55,
            eProgramStatusInitLib = 56,
            eRamFlashStatusInit = 101,
            eRamFlashStatusProgress = 102,
            eOSUpdateStatusInitLoader = 151,
            eOSUpdateStatusProgressLoader = 152,
            eOSUpdateStatusEndLoader = 153,
            eOSUpdateStatusInitSystem = 154,
            eOSUpdateStatusProgressSystem = 155,
            eOSUpdateStatusProgressRamFlash = 156,
            eFileTransferStatusInit = 201,
            eFileTransferStatusNewFile = 202,
            eFileTransferStatusProgress = 203,
            eFileTransferStatusNoFileFound = 204,
            eSRAMStatusInit = 301,
            eSRAMStatusProgess = 302,
            eSRAMStatusNewRange = 303,
        };

        /// <summary>
        /// Range codes for the int nType of DARANGEWDotNet. 0 to 3 are consecutive, while SRAM and
        /// variant sit at 0xFE and 0xFF.
        /// </summary>
        public enum DATADUMPTYPEDotNet : int
        {
            eDARangeTypeIntReg = 0,
            eDARangeTypeFloatReg = 1,
            eDARangeTypeFlag = 2,
            eDARangeTypeTextVar = 3,
            eDARangeTypeSRAM = 0xFE,
            eDARangeTypeVariant = 0xFF,
        }

        #endregion def - ENUMs

        #region def - Struktur Definitionen in C#

        #region - Jet32Wrapper
        /// <summary>
        /// Input record for Jet32ConnectExW, passed by reference. Under CharSet.Unicode the three
        /// string fields travel as pointers to UTF-16 copies made for the call. connectParam is
        /// embedded inline, so its bytes follow nControllerType directly. A default value leaves
        /// dwStructSize and connectParam.dwSize at 0; the helpers in this class fill size fields
        /// with Marshal.SizeOf before passing a struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct INTERFACEPARAMWDotNet
        {
            public UInt32 dwStructSize;
            public JET32INTERFACEDotNet jet32Interface;
            public int nControllerType;
            public CONNECTPARAMDotNet connectParam;
            public UInt32 ulIPAddress;
            public UInt16 wSendPortNo;
            public UInt16 wRecvPortNo;
            public int nInterfaceNo;
            public UInt16 wPortAddress;
            public UInt16 wTCPSendPortNo;
            public int bUseTcpIp;
            /// <summary>
            /// A null string marshals as a null pointer. ulIPAddress above is a packed 32-bit
            /// number of the kind Jet32ConvertIPAddressW writes from dotted text.
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)] public String lpszURI;
            [MarshalAs(UnmanagedType.LPWStr)] public String lpszUsername;
            [MarshalAs(UnmanagedType.LPWStr)] public String lpszPassword;
            public int nCanHw;
            public byte byCanNodeId;
            public UInt32 dwCanIOPort;
            public ushort wCanInterrupt;
            public int nCanDeviceIdx;
            public int nCanInterfaceIdx;
        }
        /// <summary>
        /// Baud rate and timeout record, passed by reference to Jet32ConnectW and embedded in
        /// INTERFACEPARAMWDotNet. It holds only 4-byte integers, so it is blittable and gets pinned
        /// rather than copied. bForceOldProtocol is an int used as a C-style boolean.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CONNECTPARAMDotNet
        {
            public uint dwSize;
            public uint dwBaudrate;
            public uint dwTimeout;
            public int bForceOldProtocol;
        }
        /// <summary>
        /// Filled through a ref parameter by the connect calls and by Jet32GetConnectionInfo. It
        /// mixes 32-, 16- and 8-bit fields, so sequential layout inserts padding. For example,
        /// wControllerVersion at offset 12 is followed by 2 padding bytes so that dwBaudrate starts
        /// at 16. Reordering or retyping any field shifts every later offset the native side reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CONNECTINFODotNet
        {
            public uint dwSize;
            public int bSizeError;
            public int idController;
            public UInt16 wControllerVersion;
            public UInt32 dwBaudrate;
            public UInt16 wTimeout;
            public int bOldProtocolForced;
            public UInt16 wBranchVersion;
            public int nCanHardware;
            public byte byCanNodeID;
            public int nProtocolType;
            public int nProtocolVersion;
            public UInt16 wControllerOption;
            public int nJetVMVersion;
            public byte byFeatureByte;
        }
        /// <summary>
        /// Without a StructLayout attribute a C# struct still gets sequential layout, so these six
        /// 4-byte fields make a 24-byte record. To have Jet32TaskCallstack fill several of them,
        /// pass ref arr[0] of an array with at least nMaxStates elements.
        /// </summary>
        public struct STXTASKSTATEDotNet
        {
            public uint dwStructSize;
            public int nModule;
            public int nBlock;
            public int nAddress;
            public int nFramePointer;
            public int nThisPointer;
        };
        #endregion

        #region - Jet32DataAccessAPI

        /// <summary>
        /// ByValTStr with SizeConst 30 under CharSet.Unicode makes each name an inline buffer of 30
        /// UTF-16 characters. The record therefore has a fixed size, 4 + 4 + 60 + 60 = 128 bytes,
        /// and can be read from an unmanaged pointer with one Marshal.PtrToStructure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DAINITWDotNet
        {
            public uint dwStructSize;
            public int nNumberOfItems;
            /// <summary>
            /// The 30 characters include the terminator, so at most 29 characters fit when
            /// marshaled to native memory. When read back, the text ends at the first null.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String szControllerName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String szInterface;
        }
        /// <summary>
        /// Carries a count and a bare pointer. The marshaler copies only these three fields, never
        /// the DARANGEWDotNet records at lpRange. Those must be laid out in unmanaged memory
        /// separately, for example with AllocHGlobal and StructureToPtr. Jet32AnalyseDAFileExW and
        /// Jet32FreeAnalysedRangesW both take this header by reference.
        /// </summary>
        public struct DARANGESWDotNet
        {
            public uint dwStructSize;  // Size of this structure
            public int nNumberOfRanges;
            /// <summary>
            /// nNumberOfRanges must not exceed the number of records at lpRange. Each record holds
            /// an LPWStr comment pointer, so StructureToPtr allocates a native string for it. Such
            /// a hand-built array needs Marshal.DestroyStructure on each record before FreeHGlobal.
            /// </summary>
            public System.IntPtr lpRange;  // Ptr to DARANGE[Wideversion] structures  
        };

        /// <summary>
        /// One range for the data-dump calls. nType takes DATADUMPTYPEDotNet values as int, and
        /// lpszComment becomes a separate UTF-16 allocation whenever the record is marshaled into
        /// unmanaged memory.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DARANGEWDotNet
        {
            public uint dwStructSize;  /* Size of this structure           */
            public int nType;			/* Range type                       */
            public uint dwFirstNumber;	/* First data register/flag number  */
            public uint dwLastNumber;	/* Last data register/flag number   */
            [MarshalAs(UnmanagedType.LPWStr)] public string lpszComment;
        };
        #endregion

        #region - Jet32ProgramAPI

        /// <summary>
        /// Fixed-size record with inline UTF-16 buffers of 30, 30, 20, 20 and 260 characters.
        /// Marshal.SizeOf gives 8 + 200 + 8 + 520 = 736 bytes. bFTPTransfer is an int used as a
        /// C-style boolean.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct PROGINITWDotNet
        {
            public uint dwStructSize;			// Size of this structure
            public int nNumberOfBytes;             // Controller memory usage
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]public String szControllerName; // Name of the controller
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]public String szInterface;	// Name of the selected interface
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]public String szProgName;	// Name of the program on the harddisk
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]public String szProgDate;	// Creation date of the program
            public int lProgVersion;			// Program version number
            public int bFTPTransfer;			// TRUE = FTP transfer is active
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]public String szLongProgName;	// Long name of the program file
        }
        /// <summary>
        /// Same shape as DAINITWDotNet, a size, one int and two 30-character names totalling 128
        /// bytes, but a distinct type. A pointer has to be read as the record it really points at.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct RAMFLASHINITWDotNet
        {
            public uint dwStructSize;			// Size of this structure
            public int nNumberOfSteps;			// Number of memory bytes
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String szControllerName; // Name of the controller
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String szInterface;	// Name of the selected interface
        }
        #endregion

        #region - Jet32RemoteProcAPI
        /// <summary>
        /// All-int descriptor passed by reference to the remote procedure calls. It is blittable,
        /// so it is pinned for the call, and Marshal.SizeOf gives 16 bytes for dwStructSize.
        /// </summary>
        public struct JET32RPCDESCRDotNet
        {
            public uint dwStructSize;
            public int lObjectInstance;
            public int lInterfaceNumber;
            public int lFunctionNumber;
        }

        /// <summary>
        /// Three descriptor strings and three raw pointers. The strings are marshaled as temporary
        /// UTF-16 copies, while the IntPtr fields pass as bare addresses. Because it holds strings,
        /// the struct is non-blittable and is copied in and out rather than pinned when passed by
        /// reference.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct JET32RPCDATADotNet
        {
            public uint dwStructSize;
            [MarshalAs(UnmanagedType.LPWStr)] public string lpszInDataDescr;
            [MarshalAs(UnmanagedType.LPWStr)] public string lpszOutDataDescr;
            [MarshalAs(UnmanagedType.LPWStr)] public string lpszParamDataDescr;
            /// <summary>
            /// The marshaler neither allocates nor frees what these three pointers address. The
            /// memory behind them belongs to whoever set it up and must stay valid while the
            /// library uses it.
            /// </summary>
            public System.IntPtr lpInData;
            public System.IntPtr lpOutData;
            public System.IntPtr lpParamData;
        };

        #endregion

        #region - Jet32ExtensionsAPI
        /// <summary>
        /// Six 4-byte fields and two inline 30-character names: Marshal.SizeOf gives 24 + 120 = 144
        /// bytes. Its fixed layout lets PtrToStructure read it from an unmanaged pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct OSINITWDotNet
        {
            public uint dwStructSize;			// Size of this structure
            public int nLoaderSize;			// Program size of the loader (Bytes)
            public int nSystemSize;			// Required system size (Bytes)
            public int nSlotNumber;			// Controller slot number
            public int nModuleNumber;			// Controller module number
            public int nSlaveNumber;			// Controller slave number
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]public String szControllerName;	// Name of the controller
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]public String szInterface;	// Name of the selected interface
        };

        /// <summary>
        /// Passed by reference to Jet32OSDownloadExW to choose slot, module and slave. It has five
        /// ints and no attribute, so default sequential layout makes it 20 bytes.
        /// </summary>
        public struct EXTENSIONINFODotNet
        {
            public uint dwStructSize;			// Size of this structure
            public int nSlotNumber;			// Controller slot number
            public int nModuleNumber;			// Controller module number
            public int nSlaveNumber;			// Controller slave number
            public int nInterface;			// Communication protocol
        };

        #endregion

        #region - Jet32FileTransferAPI
        /// <summary>
        /// Header the FTP list helpers build: nNoOfFiles records of FILETOTRANSERWDotNet lie back
        /// to back at lpFileNameArray, each Marshal.SizeOf(FILETOTRANSERWDotNet) bytes after the
        /// previous one.
        /// </summary>
        public struct FILELISTTOTRANSERWDotNet
        {
            public uint dwStructSize;		// Size of this structure
            public int nNoOfFiles;			// Number of files
            public System.IntPtr lpFileNameArray;	// Field of structures FILETOTRANSER[W]DotNet
        };

        /// <summary>
        /// Both paths are inline buffers of 260 UTF-16 characters, so one record is 4 + 520 + 520 =
        /// 1044 bytes and ten records need 10440 bytes. Because the strings are inline,
        /// StructureToPtr makes no extra allocations, and one FreeHGlobal on the block releases
        /// everything.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct FILETOTRANSERWDotNet
        {
            public uint dwStructSize;					// Size of this structure
            /// <summary>
            /// The 260 characters include the terminator, so a path longer than 259 characters does
            /// not fit in the record.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public String szFilePath;		// PC file name (incl. drive letter and path)
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public String szRemFilePath;	// controller file name	optional: e.g. when tranferring to controller different than filename on PC
        };

        /// <summary>
        /// Fixed-size record with two ints, a file count and two 30-character names. bUpload is an
        /// int used as a C-style boolean, so it is 0 or nonzero.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct FILETRANSFERINITWDotNet
        {
            public uint dwStructSize;			        // Size of this structure
            public int bUpload;			            // TRUE = Transfer controller -> PC
            public int nNoOfFilesToTransfer;		// Total number of files that should be
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String szControllerName;	// Name of the controller
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String szInterface;	// Name of the selected interface
        };

        /// <summary>
        /// The two 260-character names place dwFileSize at offset 4 + 4 + 520 + 520 = 1048, so the
        /// record is 1052 bytes and is read with PtrToStructure from an unmanaged pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct FILETRANSFERNEWFILEWDotNet
        {
            public uint dwStructSize;			// Size of this structure
            public int bUpload;			// TRUE = Transfer controller -> PC
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public String szFileName;	// Name of the current file on the PC
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public String szRemFileName;	// Name of the current file in the contoller
            public uint dwFileSize;			// size of file in bytes
        };
        #endregion

        #region - SRAMTransfer
        /// <summary>
        /// Same shape as DAINITWDotNet, 128 bytes, but a distinct type for SRAM records.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SRAMINITWDotNet
        {
            public uint dwStructSize;			/* Size of this structure */
            public int nNumberOfBytes;			/* Size of internal memory */
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String szControllerName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String szInterface;
        };
        #endregion

        #region - Read structure from RAM
        /// <summary>
        /// lpszComment has no MarshalAs, but the struct's CharSet.Unicode makes it an LPWStr
        /// pointer. In a 64-bit process that pointer follows three 4-byte fields at offset 16,
        /// after 4 bytes of padding, giving a 24-byte record.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SRAMRANGEWDotNet
        {
            public uint dwStructSize;       /* Size of this structure           */
            public uint dwStartAddress;     /* Start address of SRAM range      */
            public int nByteSize; 			/* Number of bytes of SRAM range    */
            public string lpszComment;      /* Comment of this range            */
        };
        /// <summary>
        /// One group: the controller's SRAM window plus nNumberOfRanges SRAMRANGEWDotNet records at
        /// lpRange. Without an attribute it still has sequential layout, and lpRange is copied as a
        /// bare address.
        /// </summary>
        public struct SRAMRANGESWDotNet
        {
            public uint dwStructSize;		/* Size of this structure               */
            public uint dwSRAMStartAddress; /* Start address of controllers SRAM    */
            public int nSRAMSize;			/* Total size of controllers SRAM       */
            public int nNumberOfRanges;		/* Number of SRAM bytes to be exchanged */
            public System.IntPtr lpRange;   /* Ptr to structures of type SRAMRANGE(W)DotNet */
        };
        /// <summary>
        /// Top of a three-level tree: this header points at nNumberOfGroups SRAMRANGESWDotNet
        /// records, each pointing at its own SRAMRANGEWDotNet records. Jet32AnalyseSTXSRAMFileW and
        /// Jet32FreeSRAMRangeGroupW take the header by reference. The SRAM upload and download
        /// calls take it only as an IntPtr, so for them it has to be placed in unmanaged memory,
        /// for example with AllocHGlobal and StructureToPtr.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SRAMRANGEGROUPSADotNet
        {
            public uint dwStructSize;			/* Size of this structure       */
            public int nNumberOfGroups;			/* Number of SRAM range groups  */
            public System.IntPtr lpRangeGroup;  /* Ptr to SRAMRANGESW[W]DotNet structures */
        };
        #endregion

        #region - Callbackfunctions
        /// <summary>
        /// One typed element. nType and the lpData pointer are copied as plain values, so reading
        /// the data means following lpData with Marshal methods chosen by nType.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CBDATABLOCKELEMENTDotNet
        {
            public uint dwStructSize;
            public int nType;
            public System.IntPtr lpData;
        };
        /// <summary>
        /// Header whose lpDataBlock points at element data. In a 64-bit process the four 4-byte
        /// fields put lpDataBlock at offset 16 with no padding, making the record 24 bytes (20 in a
        /// 32-bit process).
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CALLBACKDATADotNet
        {
            public uint dwStructSize;
            public int nStartNo;
            public int nNumberOfElements;
            public int nBlockMode;
            public System.IntPtr lpDataBlock;
        };
        #endregion

        #region -  Jet32RTC_API
        /// <summary>
        /// Filled by reference by Jet32GetLicenseInfo. Seven 4-byte fields plus the 256-character
        /// inline name give 28 + 512 = 540 bytes. The inline string makes it non-blittable, so it
        /// is copied in and back out around the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct JET32LICENSEINFODotNet
        {
            public uint dwStructSize;
            public int lOptionID;
            public uint ul32Valid;
            public int lValue1;
            public int lValue2;
            public int lValue3;
            public int lDuration;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public String szOptionName;
        };
        /// <summary>
        /// One uint per date-time component; the DotNet helpers below convert it to and from
        /// System.DateTime. A month of 0 or a day of 32 fits in these fields but not in a DateTime.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct JET32DATETIMEDotNet
        {
            public uint dwYear;
            public uint dwMonth;
            public uint dwDay;
            public uint dwHour;
            public uint dwMinute;
            public uint dwSecond;
            public uint dwMilliseconds;
        };
        #endregion

        #region - Jet32ProgramInfoAPI

        /// <summary>
        /// Ten 4-byte fields, so Marshal.SizeOf is 40 bytes. It is filled through a ref by
        /// Jet32GetTaskInfo, and without an attribute it still has sequential layout.
        /// </summary>
        public struct STXTASKINFODotNet
        {
            public uint dwStructSize;		/* Size of this structure      */
            public int nTaskID;			/* Task ID's                   */
            public int lFlags;			/* Task properties (see above) */
            public int nPriority;		/* Task priority               */
            public int nCycleTime;		/* Task cycle time (ms)        */
            public int nStackSize;		/* Size of task stack          */
            public int nStackFree;		/* Unused bytes on task stack  */
            public int nModul;			/* Module, Block and Adress    */
            public int nBlock;			/* of the current statement    */
            public int nAddr;			/* in ByteCode Assembler       */
        };

        /// <summary>
        /// Seventeen 4-byte fields, 68 bytes, filled by Jet32GetMemorySizeUsedEx. All counts are
        /// signed 32-bit, so a byte count above 2,147,483,647 cannot be represented.
        /// </summary>
        public struct STXMEMSIZEUSEDDotNet
        {
            public uint dwStructSize;		/* Size of this structure           */
            public int	lMemTotal;			/* Total bytes of memory            */
            public int	lCodeUsed;			/* Bytes used by code segment       */
            public int	lDataUsed;			/* Bytes used by data segment       */
            public int	lConstUsed;			/* Bytes used by const segment      */
            public int	lStackUsed;			/* Bytes used by stack segment      */
            public int	lAsmUsed;			/* Bytes used by assembler segment  */
            public int	lBufUsed;			/* Bytes used by network buffer     */

            /* jetVM specific extension*/
            public int	lJetVMTotal;		/* total user memory for jetVM         */
            public int	lJetVMUsed;			/* memory used for jetVM               */
            public int	lJetVMFree;			/* free memory for jetVM                > 0 only for controller with jetVM   */
            public int	lSystemTotal;		/* total memory of the system partition */
            public int	lSystemUsed;		/* memory used in the system partition  */
            public int	lSystemFree;		/* not used system memory               */
            public int	lUserTotal;			/* total memory of the user partition   */
            public int	lUserUsed;			/* memory used in the user partition    */
            public int	lUserFree;			/* not used user memory                 */
        };
        #endregion

        #region - Jet32COMDevicesAPI 
        /// <summary>
        /// One device found by the JetIP scan calls. The byte array and inline strings make it
        /// non-blittable, so it always goes through marshaling copies, and Jet32JetIPScanSyncDotNet
        /// writes dwStructSize into every slot before the scan. Its size depends on padding around
        /// the 16-bit fields, which is why the helper takes it from Marshal.SizeOf.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct JET32IPSCANINFODotNet
        {
            public uint dwStructSize;

            /// <summary>
            /// With CharSet.Unicode, szProtocolID holds at most 4 characters plus the terminator
            /// and szNodeName at most 30.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)] public string szProtocolID;
            public UInt16 wProtocolVersion;

            public UInt16 wMessageType;
            public UInt16 wIndex;

            /// <summary>
            /// ByValArray with SizeConst 6 places six bytes inline in the record. On each read the
            /// marshaler creates a new 6-byte array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)] public byte[] byMacAddress;
            public UInt32 ulIPAddress;
            public UInt32 ulIPGateway;
            public UInt32 ulSubnetMask;
            public UInt16 wNodeIdentification;
            public UInt16 wNodeIdentificationType;

            public UInt32 ulVersionNumber;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)] public string szNodeName;
            public UInt16 wGlobalNetworkNumber;
        };
        #endregion
        #endregion def - Struktur Definitionen in C#

        #region - CALLBACK definitions
        /*
         * Callback, will be called by the jet32 DLL.
         * Return values: = 0: continue program download
         *                > 0: abort transfer
         */
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int Jet32CallbackProc(UInt16 wPortAddress, UInt32 ulIPAddress, int cCommand, System.IntPtr lpData, System.IntPtr lpParam);

        /// <summary>
        /// The data record reaches the callback by reference through a marshaling copy. Its IntPtr
        /// fields still address native buffers.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int Jet32RPCCallbackProc(int lFunctionReference, int lResultCode, ref JET32RPCDATADotNet lpJet32RPCData, System.IntPtr lpParam);
        /// <summary>
        /// The Ex form adds lInterface in front. Jet32SetRPCCallbackEx and Jet32KillRPCCallbackEx
        /// take this delegate type, while the plain Set and Kill pair take Jet32RPCCallbackProc.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int Jet32RPCCallbackProcEx(int lInterface, int lFunctionReference, int lResultCode, ref JET32RPCDATADotNet lpJet32RPCData, System.IntPtr lpParam);
        /// <summary>
        /// Progress callback for the transfer calls. StdCall is stated so native caller and managed
        /// thunk agree on stack cleanup. The function pointer handed to native code does not keep
        /// the delegate alive, so the caller holds a reference to it until the transfer call has
        /// returned.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int Jet32TransferCallbackProc(int hInterface, int nStatus, System.IntPtr lpData, System.IntPtr lpParam);
        /// <summary>
        /// Devices arrive as nNoOfDevices JET32IPSCANINFODotNet records at lpJetIP32ScanInfo, read
        /// with PtrToStructure and stepped by Marshal.SizeOf, as the sync helper does. For
        /// Jet32JetIPScanAsync the delegate must be held in a field, not a local, for as long as
        /// the scan may call it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int JetIPScanCallbackProc(int nNoOfDevices, System.IntPtr lpJetIP32ScanInfo, UInt32 dwErrorCode, System.IntPtr lpParam);
        #endregion - CALLBACK definitions

        #region - Jet32DataAccessAPI Funktionen

        #region - Application handling
        /// <summary>
        /// The parent window is taken as a 32-bit int. An IntPtr handle such as Form.Handle is
        /// converted with ToInt32 first, unlike the scan-and-select Ex calls, which take IntPtr.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32SetParentWindow(int hWndParent);
        #endregion

        #region - Connect functions
        /// <summary>
        /// Connects with the filled INTERFACEPARAMWDotNet and writes the new handle to lphInterface
        /// and the connection details to lpResult. That handle is what every later hInterface
        /// parameter expects until Jet32Disconnect.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32ConnectExW(ref INTERFACEPARAMWDotNet lpInterfaceParam, ref int lphInterface, ref CONNECTINFODotNet lpResult);
        /// <summary>
        /// Takes the interface by name, marshaled as UTF-16, and CONNECTPARAMDotNet directly
        /// instead of the larger INTERFACEPARAMWDotNet. The handle and details come back through
        /// the same two ref parameters.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32ConnectW(string lpszInterface, int idController, ref CONNECTPARAMDotNet lpParams, ref int lphInterface, ref CONNECTINFODotNet lpResult);
        /// <summary>
        /// After this call the handle no longer names a connection, so any copies of it held
        /// elsewhere must not be passed on.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32Disconnect(int hInterface);
        #endregion

        #region - Connect monitoring
        [DllImport(szDllImportName)]
        public static extern int Jet32IsControllerStillOnline(int hInterface, UInt32 dwTimeSinceLastRecv, ref int lpbIsOnline);
        #endregion

        #region - Address functions

        /// <summary>
        /// Three separate ref ints receive the static, global and constant memory values for
        /// nModule in one call. Pass variables, since ref does not accept literals.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32GetMemoryMapping(int hInterface, int nModule, ref int lplStaticMemory, ref int lplGlobalMemory, ref int lplConstantMemory);

        #endregion

        #region - Read/Write Register

        /// <summary>
        /// ref int lpData passes the address of one int, or of the first element when ref arr[0] of
        /// an int array is given. nDataSize tells the library how much to use. For other buffer
        /// types use the Ex variant below.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32ReadMemory(int hInterface, STXCMDOPTDotNet stxDataType, UInt32 dwAddress, ref int lpData, int nDataSize, UInt32 dwFlags, int nAnySize);
        [DllImport(szDllImportName)]
        public static extern int Jet32WriteMemory(int hInterface, STXCMDOPTDotNet stxDataType, UInt32 dwAddress, ref int lpData, UInt32 dwFlags, int nAnySize);

        /// <summary>
        /// Both Ex declarations bind the same exports as Jet32ReadMemory and Jet32WriteMemory
        /// through EntryPoint and differ only in taking lpData as IntPtr. Any buffer can therefore
        /// be passed: AllocHGlobal memory, or an array pinned with GCHandle.Alloc(...,
        /// GCHandleType.Pinned) and AddrOfPinnedObject.
        /// </summary>
        [DllImport(szDllImportName, EntryPoint = "Jet32ReadMemory")]
        public static extern int Jet32ReadMemoryEx(int hInterface, STXCMDOPTDotNet stxDataType, UInt32 dwAddress, IntPtr lpData, int nDataSize, UInt32 dwFlags, int nAnySize);
        [DllImport(szDllImportName, EntryPoint = "Jet32WriteMemory")]
        public static extern int Jet32WriteMemoryEx(int hInterface, STXCMDOPTDotNet stxDataType, UInt32 dwAddress, IntPtr lpData, UInt32 dwFlags, int nAnySize);

        /// <summary>
        /// Status values are ints used as booleans. The write form also takes bStatus by ref, so a
        /// variable, not a literal, has to be passed.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32ReadMemoryBit(int hInterface, UInt32 dwAddress, STXCMDOPTDotNet stxDataType, int nBitNo, ref int lpbStatus);
        [DllImport(szDllImportName)]
        public static extern int Jet32WriteMemoryBit(int hInterface, UInt32 dwAddress, STXCMDOPTDotNet stxDataType, int nBitNo, ref int bStatus);

        /// <summary>
        /// lMask selects the bits. The read returns its result through the ref lplValue, while the
        /// write takes lValue by value.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32ReadMemoryBits(int hInterface, UInt32 dwAddress, STXCMDOPTDotNet stxDataType, int lMask, ref int lplValue);
        [DllImport(szDllImportName)]
        public static extern int Jet32WriteMemoryBits(int hInterface, UInt32 dwAddress, STXCMDOPTDotNet stxDataType, int lMask, int lValue);
        #endregion

        #region - Read acces
        /// <summary>
        /// Reads one integer register into lplRegisterValue. The Ex form adds bIndirect and
        /// lOffset, the same pair that recurs on most later Ex calls.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32GetRegister(int hInterface, UInt32 dwRegisterNumber, ref int lplRegisterValue);
        [DllImport(szDllImportName)]
        public static extern int Jet32GetRegisterEx(int hInterface, UInt32 dwRegisterNumber, int bIndirect, int lOffset, ref int lplRegisterValue);

        /// <summary>
        /// Reads nNumber values into the memory starting at lplRegisterValues. Pass ref arr[0] of
        /// an int array with at least nNumber elements; idBlockMode is passed through unchanged.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32GetRegisterBlock(int hInterface, int nNumber, int idBlockMode, UInt32 dwRegisterNumber, ref int lplRegisterValues);
        [DllImport(szDllImportName)]
        public static extern int Jet32GetRegisterBlockEx(int hInterface, int nNumber, int idBlockMode, UInt32 dwRegisterNumber, int bIndirect, int lOffset, ref int lplRegisterValues);

        [DllImport(szDllImportName)]
        public static extern int Jet32GetFloatRegister(int hInterface, UInt32 dwRegisterNumber, ref float lpflRegisterValue);
        [DllImport(szDllImportName)]
        public static extern int Jet32GetFloatRegisterEx(int hInterface, UInt32 dwRegisterNumber, int bIndirect, int lOffset, ref float lpflRegisterValue);

        [DllImport(szDllImportName)]
        public static extern int Jet32GetFloatRegisterBlock(int hInterface, int nNumber, int idBlockMode, UInt32 dwRegisterNumber, ref float lpflRegisterValues);
        [DllImport(szDllImportName)]
        public static extern int Jet32GetFloatRegisterBlockEx(int hInterface, int nNumber, int idBlockMode, UInt32 dwRegisterNumber, int bIndirect, int lOffset, ref float lpflRegisterValues);

        /// <summary>
        /// There is no plain form for doubles: both double calls already carry bIndirect and
        /// lOffset.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32GetDoubleRegister(int hInterface, UInt32 dwRegisterNumber, int bIndirect, int lOffset, ref double lpdblRegisterValue);

        [DllImport(szDllImportName)]
        public static extern int Jet32GetDoubleRegisterBlock(int hInterface, int nNumber, int idBlockMode, UInt32 dwRegisterNumber, int bIndirect, int lOffset, ref double lpdblRegisterValues);

        /// <summary>
        /// lpData is a raw pointer, so the caller supplies unmanaged or pinned memory. The
        /// variable's type code comes back as one byte through lpbyType.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32GetVariable(int hInterface, UInt32 dwVariableNumber, int bIndirect, int lOffset, ref byte lpbyType, System.IntPtr lpData);

        [DllImport(szDllImportName)]
        public static extern int Jet32GetVariableBlock(int hInterface, int nNumber, int idBlockMode, UInt32 dwVariableNumber, int bIndirect, int lOffset, ref byte lpbyTypes, System.IntPtr lpData);

        /// <summary>
        /// nRegisterBit is UInt16 here but Int16 in the Ex form, so the same bit number needs a
        /// different cast for each.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32GetBool(int hInterface, int idBoolType, UInt32 dwBoolNumber, ref int lpbBoolValue, UInt16 nRegisterBit);
        [DllImport(szDllImportName)]
        public static extern int Jet32GetBoolEx(int hInterface, int idBoolType, UInt32 dwBoolNumber, int bIndirect, int lOffset, ref int lpbBoolValue, Int16 nRegisterBit);

        /// <summary>
        /// No length is passed, so the StringBuilder capacity must already cover the longest text
        /// the register can hold. The marshaler hands over a buffer of that capacity and copies
        /// back up to the first null.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32GetStringW(int hInterface, UInt32 dwRegisterNumber, UInt16 wFlags, StringBuilder lpszTextVar);

        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32GetStringExW(int hInterface, UInt32 dwRegisterNumber, UInt16 wFlags, int bIndirect, int lOffset, StringBuilder lpszTextVar);

        /// <summary>
        /// Of the three string reads, only Ex2 exchanges a length with the library, through the ref
        /// lpnLen.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32GetStringEx2W(int hInterface, UInt32 dwRegisterNumber, UInt16 wFlags, int bIndirect, int lOffset, StringBuilder lpszTextVar, ref int lpnLen);

        /// <summary>
        /// Scattered read: the nNoOfRegisters numbers at lpdwRegisterNumbers yield the same count
        /// of values at lplValues, so both arrays are passed as ref arr[0] and hold at least that
        /// many elements. ref on an array element pins the array for the call and passes that
        /// element's address.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32GetRegisters(int hInterface, int nNoOfRegisters, ref UInt32 lpdwRegisterNumbers, ref int lplValues);
        /// <summary>
        /// The VBDotNet forms bind the same export with IntPtr inputs so the number arrays can be
        /// unmanaged or pinned memory. In these Get forms the output array stays ref, while in the
        /// Set forms below every array is IntPtr.
        /// </summary>
        [DllImport(szDllImportName, EntryPoint = "Jet32GetRegisters")]
        public static extern int Jet32GetRegistersVBDotNet(int hInterface, int nNoOfRegisters, IntPtr lpdwRegisterNumbers, ref int lplValues);

        [DllImport(szDllImportName)]
        public static extern int Jet32GetRegistersEx(int hInterface, int nNoOfRegisters, ref UInt32 lpdwRegisterNumbers, ref int lpbIndirect, ref int lplOffets, ref int lplValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32GetRegistersEx")]
        public static extern int Jet32GetRegistersExVBDotNet(int hInterface, int nNoOfRegisters, IntPtr lpdwRegisterNumbers, IntPtr lpbIndirect, IntPtr lplOffets, ref int lplValues);

        [DllImport(szDllImportName)]
        public static extern int Jet32GetFloatRegisters(int hInterface, int nNoOfRegisters, ref UInt32 lpdwRegisterNumbers, ref float lpfValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32GetFloatRegisters")]
        public static extern int Jet32GetFloatRegistersVBDotNet(int hInterface, int nNoOfRegisters, IntPtr lpdwRegisterNumbers, ref float lpfValues);

        [DllImport(szDllImportName)]
        public static extern int Jet32GetFloatRegistersEx(int hInterface, int nNoOfRegisters, ref UInt32 lpdwRegisterNumbers, ref int lpbIndirect, ref int lplOffets, ref float lpfValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32GetFloatRegistersEx")]
        public static extern int Jet32GetFloatRegistersExVBDotNet(int hInterface, int nNoOfRegisters, IntPtr lpdwRegisterNumbers, IntPtr lpbIndirect, IntPtr lplOffets, ref float lpfValues);

        [DllImport(szDllImportName)]
        public static extern int Jet32GetDoubleRegisters(int hInterface, int nNoOfValues, ref UInt32 lpdwRegisterNumbers, ref double lpdblValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32GetDoubleRegisters")]
        public static extern int Jet32GetDoubleRegistersVBDotNet(int hInterface, int nNoOfValues, IntPtr lpdwRegisterNumbers, ref double lpdblValues);

        [DllImport(szDllImportName)]
        public static extern int Jet32GetDoubleRegistersEx(int hInterface, int nNoOfValues, ref UInt32 lpdwRegisterNumbers, ref int lpbIndirect, ref int lplOffets, ref double lpdblValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32GetDoubleRegistersEx")]
        public static extern int Jet32GetDoubleRegistersExVBDotNet(int hInterface, int nNoOfRegisters, IntPtr lpdwRegisterNumbers, IntPtr lpbIndirect, IntPtr lplOffets, ref double lpdblValues);

        /// <summary>
        /// Booleans take three parallel arrays indexed alike: entry i pairs lpnBoolTypes[i] and
        /// lpdwBoolNumbers[i] with lpbValues[i].
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32GetBooleans(int hInterface, int nNoOfBooleans, ref int lpnBoolTypes, ref UInt32 lpdwBoolNumbers, ref int lpbValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32GetBooleans")]
        public static extern int Jet32GetBooleansVBDotNet(int hInterface, int nNoOfBooleans, IntPtr lpnBoolTypes, IntPtr lpdwBoolNumbers, ref int lpbValues);

        [DllImport(szDllImportName)]
        public static extern int Jet32GetBooleansEx(int hInterface, int nNoOfBooleans, ref int lpnBoolTypes, ref UInt32 lpdwBoolNumbers, ref int lpbIndirect, ref int lplOffets, ref int lpbValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32GetBooleansEx")]
        public static extern int Jet32GetBooleansExVBDotNet(int hInterface, int nNoOfBooleans, IntPtr lpnBoolTypes, IntPtr lpdwBoolNumbers, IntPtr lpbIndirect, IntPtr lplOffets, ref int lpbValues);
        #endregion

        #region - Write access

        [DllImport(szDllImportName)]
        public static extern int Jet32SetRegister(int hInterface, UInt32 dwRegisterNumber, int lRegisterValue);
        [DllImport(szDllImportName)]
        public static extern int Jet32SetRegisterEx(int hInterface, UInt32 dwRegisterNumber, int bIndirect, int lOffset, int lRegisterValue);

        /// <summary>
        /// Writes the nNumber ints starting at lplRegisterValues. The VBDotNet form takes the same
        /// data through an IntPtr to unmanaged or pinned memory.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32SetRegisterBlock(int hInterface, int nNumber, int idBlockMode, UInt32 dwRegisterNumber, ref int lplRegisterValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32SetRegisterBlock")]
        public static extern int Jet32SetRegisterBlockVBDotNet(int hInterface, int nNumber, int idBlockMode, UInt32 dwRegisterNumber, IntPtr lplRegisterValues);
        [DllImport(szDllImportName)]
        public static extern int Jet32SetRegisterBlockEx(int hInterface, int nNumber, int idBlockMode, UInt32 dwRegisterNumber, int bIndirect, int lOffset, ref int lplRegisterValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32SetRegisterBlockEx")]
        public static extern int Jet32SetRegisterBlockExVBDotNet(int hInterface, int nNumber, int idBlockMode, UInt32 dwRegisterNumber, int bIndirect, int lOffset, IntPtr lplRegisterValues);

        [DllImport(szDllImportName)]
        public static extern int Jet32SetFloatRegister(int hInterface, UInt32 dwRegisterNumber, float flRegisterValue);
        [DllImport(szDllImportName)]
        public static extern int Jet32SetFloatRegisterEx(int hInterface, UInt32 dwRegisterNumber, int bIndirect, int lOffset, float flRegisterValue);

        [DllImport(szDllImportName)]
        public static extern int Jet32SetFloatRegisterBlock(int hInterface, int nNumber, int idBlockMode, UInt32 dwRegisterNumber, ref float lpflRegisterValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32SetFloatRegisterBlock")]
        public static extern int Jet32SetFloatRegisterBlockVBDotNet(int hInterface, int nNumber, int idBlockMode, UInt32 dwRegisterNumber, IntPtr lpflRegisterValues);
        [DllImport(szDllImportName)]
        public static extern int Jet32SetFloatRegisterBlockEx(int hInterface, int nNumber, int idBlockMode, UInt32 dwRegisterNumber, int bIndirect, int lOffset, ref float lpflRegisterValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32SetFloatRegisterBlockEx")]
        public static extern int Jet32SetFloatRegisterBlockExVBDotNet(int hInterface, int nNumber, int idBlockMode, UInt32 dwRegisterNumber, int bIndirect, int lOffset, IntPtr lpflRegisterValues);

        [DllImport(szDllImportName)]
        public static extern int Jet32SetDoubleRegister(int hInterface, UInt32 dwRegisterNumber, int bIndirect, int lOffset, double dblRegisterValue);

        [DllImport(szDllImportName)]
        public static extern int Jet32SetDoubleRegisterBlock(int hInterface, int nNumber, int idBlockMode, UInt32 dwRegisterNumber, int bIndirect, int lOffset, ref double lpdblRegisterValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32SetDoubleRegisterBlock")]
        public static extern int Jet32SetDoubleRegisterBlockVBDotNet(int hInterface, int nNumber, int idBlockMode, UInt32 dwRegisterNumber, int bIndirect, int lOffset, IntPtr lpdblRegisterValues);

        /// <summary>
        /// byType goes in by value here, while the read returns it by ref, so the caller states the
        /// type of the data at lpData.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32SetVariable(int hInterface, UInt32 dwVariableNumber, int bIndirect, int lOffset, byte byType, System.IntPtr lpData);

        [DllImport(szDllImportName)]
        public static extern int Jet32SetVariableBlock(int hInterface, int nNumber, int idBlockMode, UInt32 dwVariableNumber, int bIndirect, int lOffset, ref byte lpbyTypes, System.IntPtr lpData);
        [DllImport(szDllImportName, EntryPoint = "Jet32SetVariableBlock")]
        public static extern int Jet32SetVariableBlockVBDotNet(int hInterface, int nNumber, int idBlockMode, UInt32 dwVariableNumber, int bIndirect, int lOffset, System.IntPtr lpbyTypes, System.IntPtr lpData);

        /// <summary>
        /// Three forms of the bool write: Ex adds bIndirect and lOffset, and Ex2 adds nRegisterBit
        /// as UInt16. bBoolValue is an int, 0 or nonzero.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32SetBool(int hInterface, int idBoolType, UInt32 dwBoolNumber, int bBoolValue);
        [DllImport(szDllImportName)]
        public static extern int Jet32SetBoolEx(int hInterface, int idBoolType, UInt32 dwBoolNumber, int bIndirect, int lOffset, int bBoolValue);
        [DllImport(szDllImportName)]
        public static extern int Jet32SetBoolEx2(int hInterface, int idBoolType, UInt32 dwBoolNumber, int bIndirect, int lOffset, int bBoolValue, UInt16 nRegisterBit);
        /// <summary>
        /// The string is copied to a temporary null-terminated UTF-16 buffer for the call; wFlags
        /// passes through unchanged.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32SetStringW(int hInterface, UInt32 dwRegisterNumber, UInt16 wFlags, string lpszTextVar);

        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32SetStringExW(int hInterface, UInt32 dwRegisterNumber, UInt16 wFlags, int bIndirect, int lOffset, string lpszTextVar);

        /// <summary>
        /// Same parallel-array rule as the Get forms: lplValues[i] is written to register
        /// lpdwRegisterNumbers[i], for nNoOfRegisters entries.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32SetRegisters(int hInterface, int nNoOfRegisters, ref UInt32 lpdwRegisterNumbers, ref int lplValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32SetRegisters")]
        public static extern int Jet32SetRegistersVBDotNet(int hInterface, int nNoOfRegisters, IntPtr lpdwRegisterNumbers, IntPtr lplValues);

        [DllImport(szDllImportName)]
        public static extern int Jet32SetRegistersEx(int hInterface, int nNoOfRegisters, ref UInt32 lpdwRegisterNumbers, ref int lpbIndirect, ref int lplOffets, ref int lplValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32SetRegistersEx")]
        public static extern int Jet32SetRegistersExVBDotNet(int hInterface, int nNoOfRegisters, IntPtr lpdwRegisterNumbers, IntPtr lpbIndirect, IntPtr lplOffets, IntPtr lplValues);

        [DllImport(szDllImportName)]
        public static extern int Jet32SetFloatRegisters(int hInterface, int nNoOfRegisters, ref UInt32 lpdwRegisterNumbers, ref float lpfValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32SetFloatRegisters")]
        public static extern int Jet32SetFloatRegistersVBDotNet(int hInterface, int nNoOfRegisters, IntPtr lpdwRegisterNumbers, IntPtr lpfValues);

        [DllImport(szDllImportName)]
        public static extern int Jet32SetFloatRegistersEx(int hInterface, int nNoOfRegisters, ref UInt32 lpdwRegisterNumbers, ref int lpbIndirect, ref int lplOffets, ref float lpfValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32SetFloatRegistersEx")]
        public static extern int Jet32SetFloatRegistersExVBDotNet(int hInterface, int nNoOfRegisters, IntPtr lpdwRegisterNumbers, IntPtr lpbIndirect, IntPtr lplOffets, IntPtr lpfValues);

        [DllImport(szDllImportName)]
        public static extern int Jet32SetDoubleRegisters(int hInterface, int nNoOfValues, ref UInt32 lpdwRegisterNumbers, ref double lpdblValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32SetDoubleRegisters")]
        public static extern int Jet32SetDoubleRegistersVBDotNet(int hInterface, int nNoOfValues, IntPtr lpdwRegisterNumbers, IntPtr lpdblValues);

        [DllImport(szDllImportName)]
        public static extern int Jet32SetDoubleRegistersEx(int hInterface, int nNoOfValues, ref UInt32 lpdwRegisterNumbers, ref int lpbIndirect, ref int lplOffets, ref double lpdblValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32SetDoubleRegistersEx")]
        public static extern int Jet32SetDoubleRegistersExVBDotNet(int hInterface, int nNoOfRegisters, IntPtr lpdwRegisterNumbers, IntPtr lpbIndirect, IntPtr lplOffets, IntPtr lpdblValues);

        [DllImport(szDllImportName)]
        public static extern int Jet32SetBooleans(int hInterface, int nNoOfBooleans, ref int lpnBoolTypes, ref UInt32 lpdwBoolNumbers, ref int lpbValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32SetBooleans")]
        public static extern int Jet32SetBooleansVBDotNet(int hInterface, int nNoOfBooleans, IntPtr lpnBoolTypes, IntPtr lpdwBoolNumbers, IntPtr lpbValues );

        [DllImport(szDllImportName)]
        public static extern int Jet32SetBooleansEx(int hInterface, int nNoOfBooleans, ref int lpnBoolTypes, ref UInt32 lpdwBoolNumbers, ref int lpbIndirect, ref int lplOffets, ref int lpbValues);
        [DllImport(szDllImportName, EntryPoint = "Jet32SetBooleansEx")]
        public static extern int Jet32SetBooleansExVBDotNet(int hInterface, int nNoOfBooleans, IntPtr lpnBoolTypes, IntPtr lpdwBoolNumbers, IntPtr lpbIndirect, IntPtr lplOffets, IntPtr lpbValues);

        /// <summary>
        /// The set and clear masks each carry their own indirect flag. lpbyType and lpNewValue are
        /// raw pointers, so any memory behind them is supplied and freed by the caller.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32SetRegisterBits(int hInterface, UInt32 dwRegisterNumber, int bIndirect, int lOffset, int lSetMask, int bSetMaskIndirect, int lClearMask, int bClearMaskIndirect, System.IntPtr lpbyType, System.IntPtr lpNewValue);

        #endregion

        #region - Status information
        /// <summary>
        /// Takes only the handle and returns the status as the int result itself, not through a
        /// ref.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32ConnectStatus(int hInterface);
        /// <summary>
        /// Works on an error code, such as one from Jet32GetLastError, and takes no handle.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32ReconnectionNecessary(UInt32 dwErrorCode);
        /// <summary>
        /// lpwFlags and lpwState receive 16-bit values. The STXTASKSTATEDotNet record is 24 bytes
        /// by Marshal.SizeOf, the value for its dwStructSize.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32TaskStatus(int hInterface, int nTask, ref ushort lpwFlags, ref ushort lpwState, ref STXTASKSTATEDotNet lpStxTaskState);

        /// <summary>
        /// nMaxStates and lpnNoOfStates are bytes, so at most 255 states can be requested at once.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32TaskCallstack(int hInterface, int nTask, byte nMaxStates, ref byte lpnNoOfStates, ref STXTASKSTATEDotNet lpStxTaskState);
        /// <summary>
        /// Returns the code of the last failure as UInt32. Jet32GetLocalIPAddressesDotNet reads it
        /// straight after the failing call, before any other library call is made.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern UInt32 Jet32GetLastError();

        #endregion

        #region - Information requests

        [DllImport(szDllImportName)]
        public static extern int Jet32GetDllVersion();
        /// <summary>
        /// Writes the description without a size argument. The Ex form below adds nMaxLen, which
        /// should equal the builder's capacity, and dwFlags.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32GetErrorDescriptionW(UInt32 dwErrorCode, StringBuilder lpszBuffer);
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32GetErrorDescriptionExW")]
        public static extern int Jet32GetErrorDescriptionEx(UInt32 dwErrorCode, StringBuilder lpszBuffer, int nMaxLen, UInt32 dwFlags);
        /// <summary>
        /// Answers from a controller id and register number alone, with no handle.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32IsFloatRegister(int idController, UInt32 dwRegisterNumber);
        #endregion

        #region - Command interface

        [DllImport(szDllImportName)]
        public static extern int Jet32ChangeSerialBaudrate(int hInterface, UInt32 dwBaudrate, UInt32 dwTimeoutIndex, UInt32 dwFlags);

        /// <summary>
        /// char parameters marshal as a single ANSI byte because no CharSet is set, so idCommand
        /// has to be a one-byte character. The Ex form adds a task number.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32Command(int hInterface, char idCommand);
        [DllImport(szDllImportName)]
        public static extern int Jet32CommandEx(int hInterface, char idCommand, int nTaskNumber);

        #endregion

        #region - Info about controllers
        /// <summary>
        /// Takes an interface name and no handle; the 16-bit version comes back through lpwVersion.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32GetBoardVersionW(string lpszInterface, ref UInt16 lpwVersion);
        /// <summary>
        /// Fills the builder with the name for a controller type code, choosing between two name
        /// forms with bUseDisplayName. Jet32GetControllerNameExW further down has the same
        /// parameters but binds a differently named export.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32GetControllerNameEx(int nControllerType, StringBuilder lpszControllerName, int bUseDisplayName);
        #endregion

        #region - Scan and select controllers
        /// <summary>
        /// The scan-and-select calls return their choice through ref ints. The Ex forms add a
        /// parent window as IntPtr.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32ScanAndSelectCanDevice(ref int lpnSelectedHardwareID, ref int lpnDeviceIndex, ref int lpnInterfaceIndex);
        [DllImport(szDllImportName)]
        public static extern int Jet32ScanAndSelectCanController(int nCanHw, int iBaudrate, UInt32 dwIO_Port, UInt16 wInterupt, int bSolnoliaControllerOnly, ref int lpnSelectedNodeID, ref int lpnSelectedControllerID);
        [DllImport(szDllImportName)]
        public static extern int Jet32ScanAndSelectCanDeviceEx(ref int lpnSelectedHardwareID, ref int lpnDeviceIndex, ref int lpnInterfaceIndex, System.IntPtr hwndParent);
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32ScanAndSelectCanControllerEx(int nCanHw, int iBaudrate, UInt32 dwIO_Port, UInt16 wInterupt, int bSolnoliaControllerOnly, ref int lpnSelectedNodeID, ref int lpnSelectedControllerID, System.IntPtr hwndParent);
        /// <summary>
        /// Ex2 also writes a product name into the StringBuilder with no size argument, so the
        /// builder needs ample capacity first.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32ScanAndSelectCanControllerEx2(int nCanHw, int iBaudrate, UInt32 dwIO_Port, UInt16 wInterupt, int bSolnoliaControllerOnly, ref int lpnSelectedNodeID, ref int lpnSelectedControllerID, System.Text.StringBuilder lpszProductName, System.IntPtr hwndParent);
        #endregion
        #endregion - Jet32DataAccessAPI Funktionen

        #region - Jet32ProgramDownloadAPI Funktionen

        #region - Helper Functions
        /// <summary>
        /// Turns dotted text into the packed 32-bit form used by the ulIPAddress fields.
        /// Jet32ConvertIPAddressToStrW below goes the other way and bounds its output with nMaxLen.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32ConvertIPAddressW(string lpszIPAddress, ref UInt32 lpulIPAddress);
        /// <summary>
        /// Takes a controller type code, so a JET32CONTROLLERTYPEDotNet value is cast to int; the
        /// answer is the int result.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32IsSTXController(int nControllerType);
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32ConvertIPAddressToStrW(UInt32 ulInetAddr, StringBuilder lpszAddress, int nMaxLen);

        #endregion

        #region - Program start, stop, reset

        /// <summary>
        /// Each program control call here takes only the handle and reports its outcome as the int
        /// result.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32ProgramStart(int hInterface);
        [DllImport(szDllImportName)]
        public static extern int Jet32ProgramStop(int hInterface);
        [DllImport(szDllImportName)]
        public static extern int Jet32ProgramStatus(int hInterface, ref UInt16 lpwStatus);
        [DllImport(szDllImportName)]
        public static extern int Jet32ProgramReset(int hInterface);
        [DllImport(szDllImportName)]
        public static extern int Jet32ProgramReload(int hInterface);
        [DllImport(szDllImportName)]
        public static extern int Jet32ProgramReloadEx(int hInterface, int bDoRestart);
        [DllImport(szDllImportName)]
        public static extern int Jet32ProgramRestart(int hInterface);
        /// <summary>
        /// The checksum arrives as a signed 32-bit int, so values with the top bit set read as
        /// negative; unchecked((uint)value) shows them unsigned.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32ProgramChecksum(int hInterface, int nModule, ref int lplChecksum);
        #endregion

        #region - Callback
        /// <summary>
        /// Registers the callback under wPortNumber, and Jet32KillCallback takes the same port
        /// number to remove it. The delegate has to be held in a field from this call until after
        /// Jet32KillCallback; otherwise the garbage collector can reclaim it while native code
        /// still holds its pointer.
        /// </summary>
        [DllImport(szDllImportName, CallingConvention = CallingConvention.StdCall)]
        public static extern int Jet32SetCallback(UInt16 wPortNumber, Jet32CallbackProc /*LPJet32CALLBACK*/ lpfnCallback, System.IntPtr lpParam, int bDoCoInitialize);
        [DllImport(szDllImportName)]
        public static extern int Jet32KillCallback(UInt16 wPortNumber);
        #endregion

        #region - Callback helper functions (Read/Write)

        /*Internal memory*/
        [DllImport(szDllImportName)]
        public static extern int Jet32SetUCharValueToStruct(System.IntPtr lpCallBackData, byte byValue, int nBlockIndex);
        /// <summary>
        /// Each setter writes one value at nBlockIndex of the data behind lpCallBackData. cValue is
        /// a char, which without a CharSet marshals as one ANSI byte.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32SetCharValueToStruct(System.IntPtr lpCallBackData, char cValue, int nBlockIndex);
        [DllImport(szDllImportName)]
        public static extern int Jet32SetUShortValueToStruct(System.IntPtr lpCallBackData, UInt16 unValue, int nBlockIndex);
        [DllImport(szDllImportName)]
        public static extern int Jet32SetShortValueToStruct(System.IntPtr lpCallBackData, Int16 nValue, int nBlockIndex);
        [DllImport(szDllImportName)]
        public static extern int Jet32SetULongValueToStruct(System.IntPtr lpCallBackData, UInt32 ulValue, int nBlockIndex);
        [DllImport(szDllImportName)]
        public static extern int Jet32SetLongValueToStruct(System.IntPtr lpCallBackData, int lValue, int nBlockIndex);
        [DllImport(szDllImportName)]
        public static extern int Jet32SetFloatValueToStruct(System.IntPtr lpCallBackData, float fValue, int nBlockIndex);

        /*Data access*/
        [DllImport(szDllImportName)]
        public static extern int Jet32GetUCharValueFromStruct(System.IntPtr lpCallBackData, ref byte lpbyValue, int nBlockIndex);
        /// <summary>
        /// The getters mirror the setters and return the value through ref.
        /// Jet32GetDataTypeFromStruct below reports the type at an index so the matching getter can
        /// be chosen.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32GetCharValueFromStruct(System.IntPtr lpCallBackData, ref char lpcValue, int nBlockIndex);
        [DllImport(szDllImportName)]
        public static extern int Jet32GetUShortValueFromStruct(System.IntPtr lpCallBackData, ref UInt16 lpunValue, int nBlockIndex);
        [DllImport(szDllImportName)]
        public static extern int Jet32GetShortValueFromStruct(System.IntPtr lpCallBackData, ref Int16 lpnValue, int nBlockIndex);
        [DllImport(szDllImportName)]
        public static extern int Jet32GetULongValueFromStruct(System.IntPtr lpCallBackData, ref UInt32 lpulValue, int nBlockIndex);
        [DllImport(szDllImportName)]
        public static extern int Jet32GetLongValueFromStruct(System.IntPtr lpCallBackData, ref int lplValue, int nBlockIndex);
        [DllImport(szDllImportName)]
        public static extern int Jet32GetFloatValueFromStruct(System.IntPtr lpCallBackData, ref float lpfValue, int nBlockIndex);
        [DllImport(szDllImportName)]
        public static extern int Jet32GetDataTypeFromStruct(System.IntPtr lpCallBackData, ref int lpnType, int nBlockIndex);
        #endregion
        #endregion - Jet32ProgramDownloadAPI Funktionen

        #region - Jet32FileTransferAPI Funktionen

        /// <summary>
        /// lpRanges is passed by reference. Its header is blittable, two 4-byte fields and a
        /// pointer, so it is pinned, while the range records behind lpRange are used from whatever
        /// memory that pointer names.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32UploadDAFileExW(int hInterface, String lpszFileName, ref DARANGESWDotNet lpRanges, UInt32 dwHighBaudrate, int bProgressDialog, UInt32 dwFlags, Jet32TransferCallbackProc lpfnCallback, System.IntPtr lpParam);

        /// <summary>
        /// Fills lpnControllerId and lpRanges from the named file. Jet32FreeAnalysedRangesW takes
        /// the same struct by reference to release what this call set up.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32AnalyseDAFileExW(string lpszFileName, ref int lpnControllerId, ref DARANGESWDotNet lpRanges, UInt32 dwFlags);

        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32FreeAnalysedRangesW(ref DARANGESWDotNet lpRanges);

        /// <summary>
        /// bProgressDialog is an int used as a boolean. The callback delegate must stay referenced
        /// until this call returns.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32DownloadDAFileExW(int hInterface,
                                                               String lpszFileName,
                                                               ref DARANGESWDotNet lpRanges,
                                                               UInt32 dwHighBaudrate,
                                                               int bProgressDialog,
                                                               UInt32 dwFlags,
                                                               Jet32TransferCallbackProc lpfnCallback,
                                                               System.IntPtr lpParam);

        /// <summary>
        /// Ex2 adds lpszProject after lpParam; the Ex3 download form below adds lpszDestFilename as
        /// well.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32UploadWholeProgramEx2W(int hInterface,
                                                                    string lpszFileName,
                                                                    UInt32 dwHighBaudrate,
                                                                    int bProgressDialog,
                                                                    UInt32 dwFlags,
                                                                    Jet32TransferCallbackProc lpfnCallback,
                                                                    System.IntPtr lpParam,
                                                                    string lpszProject);

        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32DownloadWholeProgramEx2W(int hInterface,
                                                                      String lpszFileName,
                                                                      UInt32 dwHighBaudrate,
                                                                      int bProgressDialog,
                                                                      UInt32 dwFlags,
                                                                      Jet32TransferCallbackProc lpfnCallback,
                                                                      System.IntPtr lpParam,
                                                                      String lpszProject);

        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32DownloadWholeProgramEx3W(int hInterface,
                                                                      String lpszFileName,
                                                                      UInt32 dwHighBaudrate,
                                                                      int bProgressDialog,
                                                                      UInt32 dwFlags,
                                                                      Jet32TransferCallbackProc lpfnCallback,
                                                                      System.IntPtr lpParam,
                                                                      String lpszProject,
                                                                      String lpszDestFilename);

        /// <summary>
        /// nMode takes dwJet32ExchangeRamToFlash or dwJet32ExchangeFlashToRam. Progress comes
        /// through the same callback type as the file transfers.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32ExchangeRAMFlashEx2W(int hInterface,
                                                                  int nMode,
                                                                  int bProgressDialog,
                                                                  UInt32 dwFlags,
                                                                  Jet32TransferCallbackProc lpfnCallback,
                                                                  System.IntPtr lpParam);

        /// <summary>
        /// dwFlags here takes dwCSFlagForceFTPTransfer, 8192, the same bit as the other forced-FTP
        /// flags.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32CreateStartupFileExW(int hInterface, String lpszProject, String lpszProgram, UInt32 dwFlags);

        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32UploadStartupFileW(int hInterface, String lpszTargetPath);

        /// <summary>
        /// EXTENSIONINFODotNet by reference picks slot, module and slave, with dwStructSize 20 by
        /// Marshal.SizeOf.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32OSDownloadExW(int hInterface,
                                                           String lpszFileName,
                                                           UInt32 dwHighBaudrate,
                                                           int bProgressDialog,
                                                           UInt32 dwFlags,
                                                           ref EXTENSIONINFODotNet lpExtensionInfo,
                                                           Jet32TransferCallbackProc lpfnCallback,
                                                           System.IntPtr lpParam);

        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32DownloadFTPFileW(int hInterface,
                                                              String lpszFileName,
                                                              String lpszRemFileName,
                                                              int bProgressDialog,
                                                              UInt32 dwFlags,
                                                              Jet32TransferCallbackProc lpfnCallback,
                                                              System.IntPtr lpParam);

        /// <summary>
        /// Raw form of the list download: the caller builds the FILELISTTOTRANSERWDotNet header and
        /// its unmanaged record array. Jet32DownloadFTPFileList below does that from two string
        /// sequences.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32DownloadFTPFileListW(int hInterface,
                                                                  ref FILELISTTOTRANSERWDotNet lpFileListToTransfer,
                                                                  int bProgressDialog,
                                                                  UInt32 dwFlags,
                                                                  Jet32TransferCallbackProc lpfnCallback,
                                                                  System.IntPtr lpParam);

        /// <summary>
        /// Pairs the i-th local path with the i-th remote path in an unmanaged array and downloads
        /// the list. If one sequence is shorter, the extra records keep a null path on that side:
        /// locals {a, b, c} with remotes {x} give (a, x), (b, null), (c, null). Returns true when
        /// the native call returns nonzero.
        /// </summary>
        public static bool Jet32DownloadFTPFileList(int hInterface,
                                                    System.Collections.Generic.IEnumerable<string> listLocalFiles,
                                                    System.Collections.Generic.IEnumerable<string> listRemoteFiles,
                                                    bool bProgressDialog,
                                                    UInt32 dwFlags,
                                                    Jet32TransferCallbackProc lpfnCallback,
                                                    IntPtr lpParam)
        {
            // Both sequences are enumerated twice, once here to count and once below to copy. They
            // must yield the same items in the same order each time, or counts and records
            // disagree.
            int lLocalFilesCount = 0;
            foreach (string file in listLocalFiles)
            {
                lLocalFilesCount++;
            }

            int lRemFilesCount = 0;
            foreach (string file in listRemoteFiles)
            {
                lRemFilesCount++;
            }

            FILELISTTOTRANSERWDotNet listFileNames;
            listFileNames.dwStructSize = (uint)Marshal.SizeOf(typeof(FILELISTTOTRANSERWDotNet));
            listFileNames.nNoOfFiles = lLocalFilesCount;
            // The record count is the larger of the two: 3 local and 5 remote paths give 5
            // records.
            if (lRemFilesCount > listFileNames.nNoOfFiles)
            {
                listFileNames.nNoOfFiles = lRemFilesCount;
            }
            listFileNames.lpFileNameArray = IntPtr.Zero;

            // Managed staging array whose elements start zeroed, so each size is 0 and each path
            // null until set.
            FILETOTRANSERWDotNet[] arrFileNames = new FILETOTRANSERWDotNet[listFileNames.nNoOfFiles];

            int lIndex = 0;
            foreach (string srcFile in listLocalFiles)
            {
                // Only the loop over the longer sequence writes dwStructSize, so every record gets
                // sized either way. With 3 local and 5 remote paths this test is false and the
                // remote loop sizes all 5; with equal counts this loop does it.
                if (listFileNames.nNoOfFiles == lLocalFilesCount)
                {
                    arrFileNames[lIndex].dwStructSize = (uint)Marshal.SizeOf(typeof(FILETOTRANSERWDotNet));
                }
                arrFileNames[lIndex].szFilePath = srcFile;
                lIndex++;
            }

            lIndex = 0;
            foreach (string destFile in listRemoteFiles)
            {
                if (listFileNames.nNoOfFiles != lLocalFilesCount)
                {
                    arrFileNames[lIndex].dwStructSize = (uint)Marshal.SizeOf(typeof(FILETOTRANSERWDotNet));
                }
                arrFileNames[lIndex].szRemFilePath = destFile;
                lIndex++;
            }

            // The unmanaged array is built only when at least one local path exists. With no local
            // paths, lpFileNameArray stays IntPtr.Zero while nNoOfFiles still carries the remote
            // count.
            if (lLocalFilesCount > 0)
            {
                // The stride is read back from record 0, which is sized whichever loop did it. Two
                // records of 1044 bytes make AllocHGlobal reserve 2088 bytes.
                int lStructSize = Convert.ToInt32(arrFileNames[0].dwStructSize);
                listFileNames.lpFileNameArray = Marshal.AllocHGlobal(listFileNames.nNoOfFiles * lStructSize);
                // Addresses are stepped as Int64, so the arithmetic works in 32-bit and 64-bit
                // processes; record i goes to base + i × stride.
                Int64 lIntPtr = listFileNames.lpFileNameArray.ToInt64();

                for (int i = 0; i < listFileNames.nNoOfFiles; i++)
                {
                    IntPtr ptr = new IntPtr(lIntPtr);
                    // fDeleteOld is false because the block comes fresh from AllocHGlobal and
                    // holds no earlier structure. The paths are inline buffers, so StructureToPtr
                    // allocates nothing more.
                    Marshal.StructureToPtr(arrFileNames[i], ptr, false);
                    lIntPtr += lStructSize;
                }
            }
            else
            {
                listFileNames.lpFileNameArray = IntPtr.Zero;
            }

            // The caller's reference to lpfnCallback keeps the delegate alive for the length of
            // this call.
            int result = Jet32DownloadFTPFileListW(hInterface,
                                                    ref listFileNames,
                                                    Convert.ToInt32(bProgressDialog),
                                                    dwFlags,
                                                    lpfnCallback,
                                                    lpParam);
            // The block is freed as soon as the call returns, so the library must be done with
            // lpFileNameArray by then.
            Marshal.FreeHGlobal(listFileNames.lpFileNameArray);
            // A nonzero result maps to true and zero to false; after false, Jet32GetLastError
            // gives the code.
            return Convert.ToBoolean(result);
         }

        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32UploadFTPFileW(int hInterface,
                                                            String lpszFileName,
                                                            String lpszRemFileName,
                                                            int bProgressDialog,
                                                            UInt32 dwFlags,
                                                            Jet32TransferCallbackProc lpfnCallback,
                                                            System.IntPtr lpParam);
        
        /// <summary>
        /// Raw form of the list upload, with the same header and record layout as the download
        /// form.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32UploadFTPFileListW(int hInterface,
                                                                ref FILELISTTOTRANSERWDotNet lpFileListToTransfer,
                                                                int bProgressDialog,
                                                                UInt32 dwFlags,
                                                                Jet32TransferCallbackProc lpfnCallback,
                                                                System.IntPtr lpParam);

        /// <summary>
        /// Builds the list exactly as Jet32DownloadFTPFileList does and passes it to
        /// Jet32UploadFTPFileListW. A change to one helper's list building must be repeated in the
        /// other for both to stay alike.
        /// </summary>
        public static bool Jet32UploadFTPFileList(int hInterface,
                                                  System.Collections.Generic.IEnumerable<string> listLocalFiles,
                                                  System.Collections.Generic.IEnumerable<string> listRemoteFiles,
                                                  bool bProgressDialog,
                                                  UInt32 dwFlags,
                                                  Jet32TransferCallbackProc lpfnCallback,
                                                  IntPtr lpParam)
        {
            // Counting consumes each sequence once before the copy loops consume it again, so both
            // must be re-enumerable with stable content.
            int lLocalFilesCount = 0;
            foreach (string file in listLocalFiles)
            {
                lLocalFilesCount++;
            }

            int lRemFilesCount = 0;
            foreach (string file in listRemoteFiles)
            {
                lRemFilesCount++;
            }

            FILELISTTOTRANSERWDotNet listFileNames;
            listFileNames.dwStructSize = (uint)Marshal.SizeOf(typeof(FILELISTTOTRANSERWDotNet));
            listFileNames.nNoOfFiles = lLocalFilesCount;
            if (lRemFilesCount > listFileNames.nNoOfFiles)
            {
                listFileNames.nNoOfFiles = lRemFilesCount;
            }
            listFileNames.lpFileNameArray = IntPtr.Zero;

            FILETOTRANSERWDotNet[] arrFileNames = new FILETOTRANSERWDotNet[listFileNames.nNoOfFiles];

            int lIndex = 0;
            foreach (string srcFile in listLocalFiles)
            {
                // The longer sequence sizes every record: with 4 local and 2 remote paths this
                // loop sets dwStructSize on all 4, and records 2 and 3 keep a null remote path.
                if (listFileNames.nNoOfFiles == lLocalFilesCount)
                {
                    arrFileNames[lIndex].dwStructSize = (uint)Marshal.SizeOf(typeof(FILETOTRANSERWDotNet));
                }
                arrFileNames[lIndex].szFilePath = srcFile;
                lIndex++;
            }

            lIndex = 0;
            foreach (string destFile in listRemoteFiles)
            {
                if (listFileNames.nNoOfFiles != lLocalFilesCount)
                {
                    arrFileNames[lIndex].dwStructSize = (uint)Marshal.SizeOf(typeof(FILETOTRANSERWDotNet));
                }
                arrFileNames[lIndex].szRemFilePath = destFile;
                lIndex++;
            }

            // No local paths means no array and a zero pointer, whatever the remote count.
            if (lLocalFilesCount > 0)
            {
                int lStructSize = Convert.ToInt32(arrFileNames[0].dwStructSize);
                // Block size is records times stride, e.g. 4 × 1044 = 4176 bytes.
                listFileNames.lpFileNameArray = Marshal.AllocHGlobal(listFileNames.nNoOfFiles * lStructSize);
                Int64 lIntPtr = listFileNames.lpFileNameArray.ToInt64();

                for (int i = 0; i < listFileNames.nNoOfFiles; i++)
                {
                    IntPtr ptr = new IntPtr(lIntPtr);
                    Marshal.StructureToPtr(arrFileNames[i], ptr, false);
                    lIntPtr += lStructSize;
                }
            }
            else
            {
                listFileNames.lpFileNameArray = IntPtr.Zero;
            }

            int result = Jet32UploadFTPFileListW(hInterface,
                                                    ref listFileNames,
                                                    Convert.ToInt32(bProgressDialog),
                                                    dwFlags,
                                                    lpfnCallback,
                                                    lpParam);
            // Freed after the call returns, whether the transfer succeeded or not.
            Marshal.FreeHGlobal(listFileNames.lpFileNameArray);
            return Convert.ToBoolean(result);
         }
        /* Delete file from controller */
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32DeleteFTPFileW(int hInterface, String lpszRemFileName, int bSilentFlag, UInt32 dwFlags);

        #endregion

        #region - SRAM-Transfer-API functions
        /// <summary>
        /// lpSRAMRangeGroups is a bare IntPtr, so it must address a SRAMRANGEGROUPSADotNet header
        /// already laid out in unmanaged memory, along with everything that header points at.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32UploadSTXSRAMToFileW(int hInterface, String lpszFileName, int bProgressDialog, UInt32 dwFlags, System.IntPtr lpSRAMRangeGroups, Jet32TransferCallbackProc lpfnCallback, System.IntPtr lpParam);

        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32DownloadSTXSRAMFromFileW(int hInterface, String lpszFileName, int bProgressDialog, UInt32 dwFlags, System.IntPtr lpSRAMRangeGroups, Jet32TransferCallbackProc lpfnCallback, System.IntPtr lpParam);

        /// <summary>
        /// Jet32FreeSRAMRangeGroupW below takes the same struct by reference, so the pair works on
        /// one SRAMRANGEGROUPSADotNet variable.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32AnalyseSTXSRAMFileW(String lpszFileName, ref SRAMRANGEGROUPSADotNet lpSRAMRangeGroups);

        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32FreeSRAMRangeGroupW(ref SRAMRANGEGROUPSADotNet lpSRAMRangeGroups);
        #endregion

        #region - Information about current connection

        /// <summary>
        /// Fills a CONNECTINFODotNet for an existing handle; it is the same record type the connect
        /// calls fill.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32GetConnectionInfo(int hInterface, ref CONNECTINFODotNet lpResult);
        #endregion

        #region - Transfer functions
        [DllImport(szDllImportName)]
        public static extern int Jet32NotifyPendingTransfer(int hInterface);
        /// <summary>
        /// Takes the handle and a timeout; Jet32NotifyPendingTransfer above takes only the handle.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32TerminateTransfer(int hInterface, UInt32 dwTimeout);

        #endregion

        #region - Set/Get parameters
        /// <summary>
        /// Both timeouts are 16-bit. The previous value comes back through lpwOldTimeout, so a
        /// second call can restore it.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32ChangeTimeout(int hInterface, UInt16 wNewTimeout, ref UInt16 lpwOldTimeout);

        /// <summary>
        /// Native read behind Jet32GetDateTimeDotNet; bIndirect is an int here, 0 or 1 when sent by
        /// the helper.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32GetDateTime2(int hInterface, UInt32 dwRegisterNumber, int bIndirect, int lOffset, ref JET32DATETIMEDotNet lpDateTime);

        /// <summary>
        /// Reads a date-time register and turns it into a DateTime with Kind Unspecified. On a zero
        /// native result it returns false and leaves structDateTime unchanged.
        /// </summary>
        public static bool Jet32GetDateTimeDotNet(int hInterface, UInt32 dwRegisterNumber, bool bIndirect, int lOffset, ref System.DateTime structDateTime)
        {
            // Starts zeroed, so any field the library leaves untouched reads as 0.
            JET32DATETIMEDotNet lpDateTime = new JET32DATETIMEDotNet();
            int result = Jet32GetDateTime2(hInterface, dwRegisterNumber, System.Convert.ToInt32(bIndirect), lOffset, ref lpDateTime);

            if (!Convert.ToBoolean(result))
            {
                return false;
            }

            // Each uint goes through Convert.ToInt32, which throws OverflowException above
            // 2,147,483,647. The DateTime constructor then throws ArgumentOutOfRangeException for
            // impossible values such as month 0 or 31 April. Malformed controller data therefore
            // raises an exception instead of returning false.
            structDateTime = new System.DateTime(System.Convert.ToInt32(lpDateTime.dwYear), System.Convert.ToInt32(lpDateTime.dwMonth), System.Convert.ToInt32(lpDateTime.dwDay), System.Convert.ToInt32(lpDateTime.dwHour), System.Convert.ToInt32(lpDateTime.dwMinute), System.Convert.ToInt32(lpDateTime.dwSecond), System.Convert.ToInt32(lpDateTime.dwMilliseconds));

            return true;
        }

        [DllImport(szDllImportName)]
        public static extern int Jet32SetDateTime2(int hInterface, UInt32 dwRegisterNumber, int bIndirect, int lOffset, ref JET32DATETIMEDotNet lpDateTime);

        /// <summary>
        /// Splits a DateTime into the native record and writes it. Ticks below one millisecond and
        /// DateTimeKind are dropped, so 12:00:00.1234567 is sent as 12:00:00 and 123 ms.
        /// </summary>
        public static bool Jet32SetDateTimeDotNet(int hInterface, UInt32 dwRegisterNumber, bool bIndirect, int lOffset, System.DateTime structDateTime)
        {
            JET32DATETIMEDotNet jet32DateTime = new JET32DATETIMEDotNet();
            jet32DateTime.dwYear = System.Convert.ToUInt32(structDateTime.Year);
            jet32DateTime.dwMonth = System.Convert.ToUInt32(structDateTime.Month);
            jet32DateTime.dwDay = System.Convert.ToUInt32(structDateTime.Day);
            jet32DateTime.dwHour = System.Convert.ToUInt32(structDateTime.Hour);
            jet32DateTime.dwMinute = System.Convert.ToUInt32(structDateTime.Minute);
            jet32DateTime.dwSecond = System.Convert.ToUInt32(structDateTime.Second);
            jet32DateTime.dwMilliseconds = System.Convert.ToUInt32(structDateTime.Millisecond);

            // Convert.ToInt32(bool) sends 1 or 0 for bIndirect, and the native int result maps
            // nonzero to true.
            return System.Convert.ToBoolean(Jet32SetDateTime2(hInterface,
                                                     dwRegisterNumber,
                                                     Convert.ToInt32(bIndirect),
                                                     lOffset,
                                                     ref jet32DateTime));
        }

        /// <summary>
        /// Binds the W export through EntryPoint, with the file name marshaled as UTF-16.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32GetFileDate2W")]
        public static extern int Jet32GetFileDate2(int hInterface, string lpszFile, ref JET32DATETIMEDotNet lpFileDate);

        /// <summary>
        /// Same conversion and exception behaviour as Jet32GetDateTimeDotNet, applied to the date
        /// of a named file. False leaves structDateTime as it was.
        /// </summary>
        public static bool Jet32GetFileDate(int hInterface, string lpszFile, ref System.DateTime structDateTime)
        {
            JET32DATETIMEDotNet lpFileDate = new JET32DATETIMEDotNet();
            int result = Jet32GetFileDate2(hInterface, lpszFile, ref lpFileDate);

            if (!Convert.ToBoolean(result))
            {
                return false;
            }

            structDateTime = new System.DateTime(System.Convert.ToInt32(lpFileDate.dwYear), System.Convert.ToInt32(lpFileDate.dwMonth), System.Convert.ToInt32(lpFileDate.dwDay), System.Convert.ToInt32(lpFileDate.dwHour), System.Convert.ToInt32(lpFileDate.dwMinute), System.Convert.ToInt32(lpFileDate.dwSecond), System.Convert.ToInt32(lpFileDate.dwMilliseconds));
            return true;
        }
        #endregion

        #region - List Information
        /// <summary>
        /// Returns a count of interface types for the given bWinCE value. Names are then read one
        /// index at a time with Jet32GetInterfaceNameExW, using the same bWinCE.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32GetNoOfInterfaceTypesEx(int bWinCE);
        /// <summary>
        /// No length argument is passed, so the builder needs enough capacity for any interface
        /// name.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32GetInterfaceNameExW(int nIndex, StringBuilder lpszInterfaceName, int bWinCE);
        /// <summary>
        /// Declared to return the enum directly. Jet32GetInterfaceType further down binds the same
        /// export but returns int.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern JET32INTERFACEDotNet Jet32GetInterfaceTypeW(string lpszInterfaceName);
        /// <summary>
        /// Count for the nIndex of Jet32GetControllerInfoW, which returns the type code through
        /// lpnType and the name through the builder.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32GetNoOfControllersLoaded();
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32GetControllerInfoW(int nIndex, ref int lpnType, StringBuilder lpszControllerName, int bUseDisplayName);
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32GetControllerNameExW(int nControllerType, StringBuilder lpszControllerName, int bUseDisplayName);
        /// <summary>
        /// Reverse lookup from name to type code, returned as the int result.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32GetControllerTypeIdExW(string lpszControllerName, int bUseDisplayName);

        #endregion

        #region - COM Layer functions for Regelwerk

        // Funktionen für Interfaces
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32InfoInterfaceListW")]
        public static extern short Jet32InfoInterfaceList([In, Out, MarshalAs(UnmanagedType.LPWStr)] ref StringBuilder ppszXmlInfoIntList, [In, Out] ref short lpnSize);
        /// <summary>
        /// ref StringBuilder with LPWStr passes the address of a string pointer. lpnSize is a
        /// 16-bit short, so sizes above 32,767 cannot be expressed.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32InfoControllerListW")]
        public static extern short Jet32InfoControllerList([In] string lpszInterface, [In, Out, MarshalAs(UnmanagedType.LPWStr)] ref StringBuilder ppszXmlInfoCtrlList, [In, Out] ref short lpnSize);

        /// <summary>
        /// No length argument, so the builder's capacity must cover the longest name.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32GetInterfaceNameW")]
        public static extern int Jet32GetInterfaceName([In] int nIndex, [MarshalAs(UnmanagedType.LPWStr), Out, In] StringBuilder lpszInterfaceName);

        // Funktionen für Controller
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32GetControllerNameW")]
        public static extern int Jet32GetControllerName([In] int nControllerType, [MarshalAs(UnmanagedType.LPWStr), Out, In] StringBuilder lpszControllerName);
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32GetInterfaceTypeW")]
        public static extern int Jet32GetInterfaceType([In,MarshalAs(UnmanagedType.LPWStr)]  string lpszInterfaceName);
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32GetControllerTypeIdW")]
        public static extern int Jet32GetControllerTypeId([In,MarshalAs(UnmanagedType.LPWStr)] string lpszControllerName);
        #endregion

        #region - STX Controller Program Info

        /// <summary>
        /// nMaxLen should equal the builder's capacity, so the library knows where the buffer ends.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32GetSTXProgramFileW(int hInterface, StringBuilder lpszResult, int nMaxLen);

        /// <summary>
        /// Three register numbers come back through refs for a controller id, with no handle.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32GetRealTimeClockRegNo(int nControllerId, ref UInt32 lpdwRealTimeClockSecondRegNo, ref UInt32 lpdwRealTimeClockDayOfWeekRegNo, ref UInt32 lpdwRealTimeClockTriggerRegNo);

        [DllImport(szDllImportName)]
        public static extern int Jet32SyncRealTimeClock(int hInterface);

        #endregion

        #region - TCP/IP Functions 

        /* Ermittelt alle verfuegbaren IP-Adressen auf dem lokalen PC */
        [DllImport(szDllImportName)]
        public static extern int Jet32GetLocalIPAddresses(ref UInt32 lpdwArrIPAddresses, int nBufferLength, ref int lpnNoOfIPAddresses);

        /// <summary>
        /// Collects the local PC's packed 32-bit addresses and appends them to listIPAddresses
        /// without clearing it. It starts with room for 50 and retries at the reported size while
        /// the failure is buffer-too-short; any other failure returns false at once. With a null
        /// list it still calls the library and returns true on success, but stores nothing.
        /// </summary>
        public static bool Jet32GetLocalIPAddressesDotNet(ref System.Collections.Generic.List<uint> listIPAddresses)
        {
            int lBufferLength = 50;
            bool bRetVal = false;

            while (!bRetVal)
            {
                // A fresh array on each pass. ref arrIPAddresses[0] pins it and gives the library
                // the first element's address, and lBufferLength says how many slots follow.
                uint[] arrIPAddresses = new uint[lBufferLength];
                int lNoOfIPAddresses = 0;

                int result = Jet32GetLocalIPAddresses(ref arrIPAddresses[0], lBufferLength, ref lNoOfIPAddresses);
                if (Convert.ToBoolean(result))
                {
                    bRetVal = true;

                    if (listIPAddresses != null)
                    {
                        for (int index = 0; index < lNoOfIPAddresses; index++)
                        {
                            listIPAddresses.Add(arrIPAddresses[index]);
                        }
                    }
                }
                else
                {
                    UInt32 errorCode = Jet32GetLastError();
                    // Only the buffer-too-short code leads to another attempt; any other code
                    // leaves the loop with bRetVal still false.
                    if (errorCode != 536875051 /*JET32ERR_BUFFER_TOO_SHORT*/)
                    {
                        break;
                    }

                    // The count reported by the failed call becomes the next buffer size: a first
                    // pass with 50 slots that reports 64 addresses is followed by a pass with 64
                    // slots. The loop repeats for as long as each attempt fails with this code.
                    lBufferLength = lNoOfIPAddresses;
                }
            }

            return bRetVal;
        }


        /// <summary>
        /// lpJetIP32ScanInfo is a raw buffer of nMaxLen records, and lpnNoOfDevices returns how
        /// many devices were found.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32JetIPScanSyncW")]
        public static extern int Jet32JetIPScanSync(UInt32 dwSourceIP, UInt32 dwTimeout, System.IntPtr lpJetIP32ScanInfo, int nMaxLen, ref int lpnNoOfDevices);

        /// <summary>
        /// Runs a blocking JetIP scan and appends one JET32IPSCANINFODotNet per device to
        /// listJetIP32ScanInfo. It starts with 100 slots; if more devices answer than fit, it frees
        /// the buffer and scans again with exactly the reported count. Each extra pass repeats the
        /// network scan and its dwTimeout wait, and a failing native call returns false at once.
        /// </summary>
        public static bool Jet32JetIPScanSyncDotNet(UInt32 dwSourceIP, UInt32 dwTimeout, ref System.Collections.Generic.List<JET32IPSCANINFODotNet> listJetIP32ScanInfo)
        {
            int lBufferLength = 100;
            bool bRetVal = false;
            while (!bRetVal)
            {
                JET32IPSCANINFODotNet[] arrJetIPScanInfo = new JET32IPSCANINFODotNet[lBufferLength];
                // The record stride for this process, used both to size the block and to step
                // through it.
                int lSize = Marshal.SizeOf(typeof(JET32IPSCANINFODotNet));
                System.IntPtr ptrResultBuffer = Marshal.AllocHGlobal(lBufferLength * lSize);
                
                Int64 lIntPtr = ptrResultBuffer.ToInt64();
                
                for (Int32 i = 0; i < lBufferLength; i++)
                {
                    IntPtr ptr = new IntPtr(lIntPtr);
                    // Every slot gets dwStructSize before the call, so each record the library may
                    // fill already carries its size.
                    arrJetIPScanInfo[i].dwStructSize = (UInt32)lSize;
                    // fDeleteOld is false because the block is newly allocated and holds no
                    // earlier structure.
                    Marshal.StructureToPtr(arrJetIPScanInfo[i], ptr, false);
                    lIntPtr += lSize;
                }

                int lNoOfDevices = 0;
                int result = Jet32JetIPScanSync(dwSourceIP, dwTimeout, ptrResultBuffer, lBufferLength, ref lNoOfDevices);
                if (!Convert.ToBoolean(result))
                {
                    bRetVal = false;
                    // Freed here too, because break skips the free at the end of the loop body.
                    Marshal.FreeHGlobal(ptrResultBuffer);
                    break;
                }

                // The count must fit: 37 devices in 100 slots ends the loop, while 130 devices set
                // lBufferLength to 130 for another pass.
                bRetVal = (lNoOfDevices <= lBufferLength);
                if (bRetVal)
                {
                    if (listJetIP32ScanInfo != null)
                    {
                        lIntPtr = ptrResultBuffer.ToInt64();
                        
                        // Only the first lNoOfDevices records are read back, stepping by the same
                        // stride used to write them.
                        for (int i = 0; i < lNoOfDevices; i++)
                        {
                            IntPtr ptr = new IntPtr(lIntPtr);
                            arrJetIPScanInfo[i] = (JET32IPSCANINFODotNet)Marshal.PtrToStructure(ptr, typeof(JET32IPSCANINFODotNet));
                            listJetIP32ScanInfo.Add(arrJetIPScanInfo[i]);
                            lIntPtr += lSize;
                        }
                    }
                }
                else
                {
                    lBufferLength = lNoOfDevices;
                }
                // Freed on every pass after the results are copied into managed structs, so
                // nothing in the list refers to this block.
                Marshal.FreeHGlobal(ptrResultBuffer);
            }

            return bRetVal;
        }
        
        /// <summary>
        /// lpdwThreadID receives the id that Jet32AbortJetIPScan takes. Results arrive through
        /// lpfnCallback, whose delegate must stay referenced for as long as the scan may call it.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32JetIPScanAsyncW")]
        public static extern int Jet32JetIPScanAsync(UInt32 dwSourceIP, UInt32 dwTimeout, Jet32.JetIPScanCallbackProc lpfnCallback, System.IntPtr lpParam, ref UInt32 lpdwThreadID);

        /* Suche nach einem Controller in der Netzwerkumgebung */
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32FindControllerW")]
        public static extern int Jet32FindController(UInt16 wNodeIdentification, UInt16 wNodeIdentificationType, ref int nControllerID, StringBuilder lpszControllerName, int nMaxLen);

        [DllImport(szDllImportName)]
        public static extern int Jet32AbortJetIPScan(UInt32 dwThreadID);

        [DllImport(szDllImportName)]
        public static extern int Jet32AbortAllJetIPScans();

        #endregion

        #region - Solnolia File Functions

        /* Verzeichnisstruktur abfragen */

        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32SetCurrentDirectoryW")]
        public static extern int Jet32SetCurrentDirectory(int hInterface, String lpszDirectory);
        /// <summary>
        /// nMaxLen defaults to 260, so a StringBuilder passed without an explicit length needs a
        /// capacity of at least 260.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32GetCurrentDirectoryW")]
        public static extern int Jet32GetCurrentDirectory(int hInterface, StringBuilder lpszDirectory, int nMaxLen = 260);

        /// <summary>
        /// Starts a listing. byOption takes a JET32DIRFUNCOPTIONSDotNet value cast to byte, and the
        /// cookie and file count come back by ref. Entries are read with Jet32GetNextFileName using
        /// that cookie, and the cookie is released with Jet32ShutdownFilesOfDirectoryList.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32PrepareFilesOfDirectoryW")]
        public static extern int Jet32PrepareFilesOfDirectory(int hInterface, byte byOption, string lpszFilter, ref UInt32 lpdwCookie, ref int lpnNoOfFiles);

        /// <summary>
        /// nMaxLen should equal the builder's capacity. lpbEOF reports, as a C-style boolean, when
        /// the listing is exhausted.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32GetNextFileNameW")]
        public static extern int Jet32GetNextFileName(UInt32 dwCookie, StringBuilder lpszFileName, int nMaxLen, ref int lpbEOF);

        /// <summary>
        /// Takes only the cookie from Jet32PrepareFilesOfDirectory, so it is called once per cookie
        /// after reading ends, including after an early stop.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32ShutdownFilesOfDirectoryList(UInt32 dwCookie);

        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32STXCreateDirectoryW")]
        public static extern int Jet32STXCreateDirectory(int hInterface, String lpszDirectory);

        /* Datei Operationen */
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32GetFileSizeW")]
        public static extern int Jet32GetFileSize(int hInterface, string lpszFile, ref UInt32 lpdwFileSize);
        /// <summary>
        /// The CRC comes back as UInt32, like the size from Jet32GetFileSize above.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32GetFileCRCW")]
        public static extern int Jet32GetFileCRC(int hInterface, string lpszFile, ref UInt32 lpdwCRC);

        /// <summary>
        /// byFlags takes dwFileOpenFlagRead or dwFileOpenFlagWrite cast to byte. The id written to
        /// lplFileID is what Jet32FileRead, Jet32FileWrite and Jet32CloseFile take.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32OpenFileW")]
        public static extern int Jet32OpenFile(int hInterface, string lpszFile, byte byFlags, ref int lplFileID);

        /// <summary>
        /// Each successful Jet32OpenFile is matched by one call here with its id.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32CloseFile(int hInterface, int lFileID);

        /// <summary>
        /// Pass ref buffer[0] of a byte array holding at least lSize bytes; lplRetSize says how
        /// many were filled. chEOL is a char and marshals as one ANSI byte.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32FileRead(int hInterface, int lFileID, int lSize, byte byFlags, char chEOL, ref int lplRetSize, ref byte lpbyData);

        /// <summary>
        /// Writes lSize bytes starting at lpbyData, passed as ref buffer[0] of an array at least
        /// that long.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32FileWrite(int hInterface, int lFileID, int lSize, ref byte lpbyData);

        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32RenameFileW")]
        public static extern int Jet32RenameFile(int hInterface, string lpszFile, String lpszNewFileName);

        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32RemoveFileW")]
        public static extern int Jet32RemoveFile(int hInterface, string lpszFile);

        /// <summary>
        /// lpbResult tells, as a C-style boolean, whether this connection supports the file calls
        /// in this region.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32FileFunctionsSupported(int hInterface, ref int lpbResult);

        /// <summary>
        /// The answer comes through lpbDoesExist, separate from the int result that reports whether
        /// the query itself worked.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32FileExistsW")]
        public static extern int Jet32FileExists(int hInterface, string lpszFile, ref int lpbDoesExist);
        #endregion - Solnolia File Functions

        #region - Jet32RemoteProcAPI
        /// <summary>
        /// Starts the RPC server for a port and address. Jet32UninitializeRPCServer takes no
        /// arguments, so it ends this without any handle.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32InitializeRPCServer(UInt16 wPortAddress, UInt32 ulIPAddress);

        [DllImport(szDllImportName)]
        public static extern int Jet32UninitializeRPCServer();

        /// <summary>
        /// JET32RPCDATADotNet is non-blittable, so it is copied in and back out around the call,
        /// while its IntPtr buffers are shared, not copied. bAsync is an int boolean.
        /// </summary>
        [DllImport(szDllImportName, EntryPoint = "Jet32RemoteProcedureCallW")]
        public static extern int Jet32RemoteProcedureCall(int hInterface, ref JET32RPCDESCRDotNet lpJetRPCDescr, ref JET32RPCDATADotNet lpJet32RPCData, UInt32 dwTimeout, ref int lplResultCode, UInt32 ulIPAddress, int bAsync, ref int lplProcReference);

        /// <summary>
        /// Same as Jet32RemoteProcedureCall plus dwFlags, bound to the ExW export through
        /// EntryPoint.
        /// </summary>
        [DllImport(szDllImportName, EntryPoint = "Jet32RemoteProcedureCallExW")]
        public static extern int Jet32RemoteProcedureCallEx(int hInterface, ref JET32RPCDESCRDotNet lpJetRPCDescr, ref JET32RPCDATADotNet lpJet32RPCData, UInt32 dwTimeout, ref int lplResultCode, UInt32 ulIPAddress, int bAsync, ref int lplProcReference, UInt32 dwFlags);

        /// <summary>
        /// Set and Kill take the same delegate and lpParam. Pass the identical delegate instance to
        /// Kill and keep it referenced in between, since the native side holds only a function
        /// pointer.
        /// </summary>
        [DllImport(szDllImportName, CallingConvention = CallingConvention.StdCall)]
        public static extern int Jet32SetRPCCallback(Jet32RPCCallbackProc /*LPJet32RPCCALLBACK*/ lpfnCallbackProc, System.IntPtr lpParam);

        [DllImport(szDllImportName, CallingConvention = CallingConvention.StdCall)]
        public static extern int Jet32KillRPCCallback(Jet32RPCCallbackProc /*LPJet32RPCCALLBACK*/ lpfnCallbackProc, System.IntPtr lpParam);

        /// <summary>
        /// The Ex pair adds nOption and uses the delegate type that carries the interface
        /// parameter.
        /// </summary>
        [DllImport(szDllImportName, CallingConvention = CallingConvention.StdCall)]
        public static extern int Jet32SetRPCCallbackEx(Jet32RPCCallbackProcEx /*LPJet32RPCCALLBACKEX*/ lpfnCallbackProc, System.IntPtr lpParam, int nOption);

        [DllImport(szDllImportName , CallingConvention = CallingConvention.StdCall)]
        public static extern int Jet32KillRPCCallbackEx(Jet32RPCCallbackProcEx /*LPJet32RPCCALLBACKEX*/ lpfnCallbackProc, System.IntPtr lpParam, int nOption);

        /// <summary>
        /// Takes a source and a target record by reference. The copy is passed to
        /// Jet32FreeClonedRPCData when it is no longer needed.
        /// </summary>
        [DllImport(szDllImportName, EntryPoint = "Jet32CloneRPCDataW")]
        public static extern int Jet32CloneRPCData(ref JET32RPCDATADotNet lpJetRPCData, ref JET32RPCDATADotNet lpJetRPCDataCopy);

        [DllImport(szDllImportName, EntryPoint = "Jet32FreeClonedRPCDataW")]
        public static extern int Jet32FreeClonedRPCData(ref JET32RPCDATADotNet lpJetRPCData);
        #endregion

        #region - Jet32AdditionalInfo
        /* Ermittelt die verfuegbaren PC-Schnittstellen */

        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32GetSupportedInterfacesW")]
        public static extern uint Jet32GetSupportedInterfaces(string lpszController, int bUseDisplayName);
        #endregion

        #region - Jet32ProgramInfoAPI
        /// <summary>
        /// Task id and lock count come back through two refs for the task number lTaskNo.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32GetTaskLockInfo(int hInterface, int lTaskNo, ref int lplTaskID, ref int lplLockCount);

        /// <summary>
        /// byInfoType picks what text is returned, and nMaxLen should equal the builder's capacity.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32GetProgramInfoW")]
        public static extern int Jet32GetProgramInfo(int hInterface, byte byInfoType, StringBuilder lpszResult, int nMaxLen);

        /// <summary>
        /// The heap size is a 64-bit value, unlike the 32-bit counts in STXMEMSIZEUSEDDotNet.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32GetHeapSizeInfo(int hInterface, byte byInfoType, ref Int64 lplHeapSize);

        /// <summary>
        /// Pass a ref count and ref arr[0] of an Int16 array for the resident task numbers.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32GetResidentInfo(int hInterface, ref Int16 lpNoOfResidentTasks, ref Int16 lpArrResidentTaskNumbers);

        /// <summary>
        /// lpbRPCSupported is a C-style boolean that reports whether this connection handles the
        /// remote procedure calls.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32AreRPCSupported(int hInterface, ref int lpbRPCSupported);

        /* memory used */
        [DllImport(szDllImportName)]
        public static extern int Jet32GetMemorySizeUsed(int hInterface, int nModule, ref int lplMemTotal, ref int lplCodeUsed, ref int lplDataUsed, ref int lplTaskUsed, ref int lplAsmUsed);
        /// <summary>
        /// The Ex form fills the 68-byte STXMEMSIZEUSEDDotNet, while the plain form above returns
        /// five values through separate refs.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32GetMemorySizeUsedEx(int hInterface, int nModule, ref STXMEMSIZEUSEDDotNet lpSTXMemorySizeUsed);

        /// <summary>
        /// lTask selects the task, and the 40-byte STXTASKINFODotNet is filled by reference.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32GetTaskInfo(int hInterface, int lTask, ref STXTASKINFODotNet lpSTXTaskInfo);

        #endregion

        #region - Solnolia Language Resource Library
        [DllImport(szDllImportName)]
        public static extern int Jet32LoadAppLangResourceDLL();
        #endregion

        #region -Solnolia STXSTRUCT-API
        /// <summary>
        /// lpData and nMaxSize describe a caller-owned buffer; the two descriptor strings are
        /// temporary UTF-16 copies for the call.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32ReadSTXStructureW")]
        public static extern int Jet32ReadSTXStructure(int hInterface, UInt32 dwRegisterNumber, string lpszSTXStructDescr, string lpszOutStructDescr, IntPtr lpData, int nMaxSize);

        /// <summary>
        /// The write takes no size argument, so the buffer at lpData must hold all the data its
        /// descriptor strings cover.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32WriteSTXStructureW")]
        public static extern int Jet32WriteSTXStructure(int hInterface, UInt32 dwRegisterNumber, string lpszSTXStructDescr, string lpszInStructDescr, IntPtr lpData);

        #endregion

        #region - License information

        /// <summary>
        /// The inline 256-character name makes the record non-blittable, so it is copied in and out
        /// of the call; its dwStructSize is 540 by Marshal.SizeOf.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode, EntryPoint = "Jet32GetLicenseInfoW")]
        public static extern int Jet32GetLicenseInfo(int hInterface, ref JET32LICENSEINFODotNet lpJet32LicenseInfo);

        #endregion

        #region - Device Manager Interface
        /// <summary>
        /// The read fills lpbyData through ref buffer[0] of an nBufferLength-byte array and returns
        /// the response length through lpwDataLenResp. The write passes no buffer length, so its
        /// array must cover wDataLen bytes.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32ReadDeviceManagerPDO(int hInterface, byte byOption, UInt16 wAddrLen, UInt16 wDataLen, byte byDataType, UInt32 dwDeviceId, UInt16 wObjIdx, byte bySubIdx, ref UInt16 lpwDataLenResp, ref byte lpbyBuffer, int nBufferLength);

        [DllImport(szDllImportName)]
        public static extern int Jet32WriteDeviceManagerPDO(int hInterface, byte byOption, UInt16 wAddrLen, UInt16 wDataLen, byte byDataType, UInt32 dwDeviceId, UInt16 wObjIdx, byte bySubIdx, ref byte lpbyBuffer);
        #endregion - Device Manager Interface

        #region - Located I/O-PDO Interface
        /// <summary>
        /// Same buffer rule as the PDO read: ref buffer[0], nBufferLength bytes, response length in
        /// lpwDataLenResp.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32ReadLocatedIOAddress(int hInterface, int bIndirect, ref UInt16 lpwDataLenResp, ref byte lpbyBuffer, int nBufferLength);
      
        [DllImport(szDllImportName)]
        public static extern int Jet32ReadLocatedIO(int hInterface, int bIndirect, UInt32 dwAddress, ref UInt16 lpwDataLenResp, ref byte lpbyBuffer, int nBufferLength);

        /// <summary>
        /// No length parameter is passed, so the byte array behind lpbyBuffer has to hold whatever
        /// the library writes from it.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32WriteLocatedIO(int hInterface, int bIndirect, UInt32 dwAddress, ref byte lpbyBuffer);

        /// <summary>
        /// Same parameters as Jet32ReadDeviceManagerPDO without byOption, with the same buffer and
        /// response-length rule.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32ReadLocatedPDO(int hInterface, UInt16 wAddrLen, UInt16 wDataLen, byte byDataType, UInt32 dwDeviceId, UInt16 wObjIdx, byte bySubIdx, ref UInt16 lpwDataLenResp, ref byte lpbyBuffer, int nBufferLength);

        /// <summary>
        /// Write counterpart taking only a ref to the first byte, so the array has to cover
        /// wDataLen bytes.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32WriteLocatedPDO(int hInterface, UInt16 wAddrLen, UInt16 wDataLen, byte byDataType, UInt32 dwDeviceId, UInt16 wObjIdx, byte bySubIdx, ref byte lpbyBuffer);

        #endregion - Located I/O-PDO Interface
    }
}
