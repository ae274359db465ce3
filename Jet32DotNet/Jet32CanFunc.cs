using System;
using System.Runtime.InteropServices;
namespace Solnolia.Jet32DotNet
{

/// <summary>
/// Entry points of Jet32Ex2.dll for CAN hardware, NodeBlock downloads and SDO access, plus the
/// message, callback and status types they exchange. Two result conventions are mixed here. The
/// register, init and release functions report success as non-zero. The JED and IFM functions
/// report it as non-negative, with -1 for failure, so a plain non-zero test would count -1 as
/// success for them.
/// </summary>
public class Jet32CanFunc
{
    /// <summary>
    /// Must name the same module as Jet32.szDllImportName. Both classes then bind to one loaded
    /// copy of the DLL, so state the DLL keeps is shared between them.
    /// </summary>
    private const string szDllImportName = "Jet32Ex2.dll";


    // ---------------------------------------------------------------------------
    // E X P O R T                   F U N C T I O N                     S Y N C
    // ---------------------------------------------------------------------------
    ///     \brief             Register application as external CAN hardware driver.
    ///
    ///     This function registers external CAN hardware driver. Only after calling this function application could
    ///     use own CAN hardware as CAN hardware for Jet32ex. Registering within a process causes registering in
    ///     a system. Process context is checked at every Jet32ex function request using specified CAN hardware. If
    ///     the call is comes from an unregistered process error will be generated.
    ///
    ///     Note: Handling of CAN hardware port is a synchronous procedure inside the Jet32ex library. It's implementation
    ///     is separated into multithread mode. Due to this it is not necessary for each diver to manage individual
    ///     processing thread of CAN hardware and each driver should give a higher priority to management of its
    ///     processing thread.
    ///
    ///     \param[out]         lpnCanHardwareID                  - CAN hardware ID assigned for this specified
    ///                                                           CAN driver;
    ///     \param[in]          stjetcancb                        - Pointer to a structure that contains the CAN
    ///                                                           Callback entities to be entered;
    ///     \param[out]         lpnErrorCode                      - Defines an error class and sub class;
    ///     \return             If the function succeeds, the return value is non-zero. To get extended error
    ///                         information, call the method of Jet32Ex class \ref JetGetLastErrorCode().
    ///

    [DllImport(szDllImportName, EntryPoint = "Jet32RegisterExternalCanDriver")]
    public static extern int Jet32RegisterExternalCanDriver(ref int lpnCanHardwareID,
                                                             ref JETCANCBDotNet stjetcancb, ref int lpnErrorCode);

    ///     \brief             Establish a new connection with the CAN hardware.
    ///
    ///     This function establishes a new connection with the CAN hardware. You must specify a system wide
    ///     unique ID. If this ID already has been inserted into the system a reference counter will be incremented.
    ///
    ///     \param[in]          nCanHardware                      - The CAN hardware to be connected. see also \ref CAN_CONTROLLER;
    ///     \param[in]          nBaudrate                         - The baudrate to be used with CAN hardware;
    ///     \param[in]          dwIOPort                          - I/O port address;
    ///     \param[in]          wInterrupt                        - Interrupt number;
    ///     \param[out]         lpnCookie                         - Address to the CAN hardware ID;
    ///     \param[out]         lpnRefCnt                         - CAN hardware reference counter;
    ///
    ///     \return            If the function succeeds, the return value is non-zero. To get extended error
    ///                        information, call the method of Jet32Ex class \ref JetGetLastErrorCode().
    ///


    [DllImport(szDllImportName, EntryPoint = "Jet32InitCanHardware")]
    public static extern int Jet32InitCanHardware(int nCanHardware, int nBaudrate, uint dwIOPort, ushort wInterrupt,
                                                  ref ushort lpwCookie, ref uint lpnRefCnt);

    ///     \brief             Release the connection with the CAN hardware.
    ///
    ///     This function release the connection with the CAN hardware. If the CAN hardware already has been
    ///     connected more than once, a reference counter will be decremented. If the counter becomes zero,
    ///     the resources will be released. Before calling \ref Jet32ReleaseCanHardware, be sure that you called
    ///     \ref Jet32InitJ1939 and \ref Jet32ProcessCanMsg. Otherwise the CAN port will remain in a closed mode.
    ///
    ///     \param[in]          wCookie                           - The value returned from \ref Jet32InitCanHardware;
    ///     \param[out]         lpnRefCnt                         - Reference counter;
    ///
    ///     \return             If the function succeeds, the return value is non-zero. To get extended error information, call
    ///                         the method of Jet32Ex class \ref JetGetLastErrorCode().
    ///

    [DllImport(szDllImportName, EntryPoint = "Jet32ReleaseCanHardware")]
    public static extern int Jet32ReleaseCanHardware(ushort wCookie, ref uint lpnRefCnt);

    ///     \brief              Downloads an OSW file to the NodeBlock.
    ///
    ///     \param[in]          wCookie        - The hardware ID returned from \ref Jet32InitCanHardware function. Value
    ///                                          should be in range of 0...1023.
    ///     \param[in]          byNodeID       - Is the NodeblockaAddress.
    ///     \param[in]          lpszFileName   - Zero terminated string with path and file name.
    ///     \param[in]          lpfnProgress   - Progress Callback function that will be called several times during transfer
    ///                                          procedure. The value should be specified like other callbacks by the properly
    ///                                          described prototype.
    ///
    ///     \return             The function returns a non-negative value on success
    ///                         otherwise -1. Use \ref Jet32GetLastErrorCode() for detailed error information.
    ///

    [DllImport(szDllImportName, EntryPoint = "Jet32JEDwriteOSW", CharSet = CharSet.Unicode)]
    public static extern int Jet32JEDwriteOSW(ushort wCookie, byte byNodeID, string lpszFileName,
                                              DownloadProgressCallbackProc lpfnProgress);

    ///     \brief              Sets an open program stop.
    ///
    ///     \param[in]          wCookie        - The CAN hardware. For Kvaser hardware cookie value is defined as a unique
    ///                                          combination of \ref KVASER_HARDWARE_BASE and the channel for which the function should
    ///                                          should be called. Value for M401, M501 or mJet32 is equal to its hardware ID.
    ///     \param[in]          byNodeID       - The CANopen node address of NodeBlock to establish connection with.
    ///
    ///     \return             The function returns a non-negative value on success otherwise -1. Use
    ///                         \ref Jet32GetLastErrorCode() for detailed error information.
    ///
    ///     \remark             In case of the RT library using you must take in the account overload propertries of the CAN bus.
    ///

    [DllImport(szDllImportName, EntryPoint = "Jet32JEDStopNode")]
    public static extern int Jet32JEDStopNode(ushort wCookie, byte byNodeID);

    ///     \brief              Stops any open CANopen downloads of JED and OSW.
    ///
    ///     \param[in]          wCookie        - The CAN hardware. For Kvaser hardware cookie value is defined as a unique
    ///                                          combination of \ref KVASER_HARDWARE_BASE and the channel for which the function should
    ///                                          should be called. Value for M401, M501 or mJet32 is equal to its hardware ID.
    ///     \param[in]          byNodeID       - The CANopen node address of NodeBlock to establish connection with.
    ///
    ///     \return             The function returns a non-negative value on success otherwise -1. Use
    ///                         \ref Jet32GetLastErrorCode() for detailed error information.
    ///
    ///     \remark             In case of the RT library using you must take in the account overload propertries of the CAN bus.
    ///

    [DllImport(szDllImportName, EntryPoint = "Jet32JEDAbortNode")]
    public static extern int Jet32JEDAbortNode(ushort wCookie, byte byNodeID);

    ///     \brief              You can use this function to download all possible IFM modules to the NodeBlock.
    ///
    ///     \param[in]          wCookie        - The CAN hardware Id. For Kvaser it is a unique bind of \ref KVASER_HARDWARE_BASE and
    ///                                          the channel for which the function should be called. Value for M401, M501 or mJet32
    ///                                          is equal to its cookie.
    ///     \param[in]          byNodeID       - The CANopen node address of NodeBlock to establish connection with.
    ///     \param[in]          lpszFileName   - Zero terminated string with path and file name. If you whant to transfer only the
    ///                                          configrations. That is a file with an extention "MXF". If the file is unspecified
    ///                                          (NULL), all *.MXF files found in the directory with the referenced NodeID will be
    ///                                          transferred.
    ///     \param[in]          iOption        - Can have the following values:
    ///         - OPT_NO_OPTION    - No Options.
    ///         - OPT_NO_RESET     - No Reset of the IFM modules. Default - there is a reset in the default option.
    ///     \param[in]          pfnProgress    - Progress Callback function that will be called several times during transfer
    ///                                          procedure. The value should be specified like other callbacks by the properly
    ///                                          described prototype.
    ///
    ///     \return             The function returns a non-negative value on success otherwise -1. Use
    ///                         \ref Jet32GetLastErrorCode() for detailed error information.
    ///
    ///     \remarks            The option \ref OPT_NO_RESET can be used if master and target displays are identical. In this case
    ///                         just the configurations of the NodeBlock-Crossways modules will be written into the target NodeBlock.

    [DllImport(szDllImportName, EntryPoint = "Jet32IFMwriteW", CharSet = CharSet.Unicode)]
    public static extern int Jet32IFMwriteW(ushort wCookie, byte byNodeID, string lpszFileName, int iOption,
                                            DownloadProgressCallbackProc pfnProgress);

    /// <summary>
    /// The buffer is passed as a raw pointer. The caller allocates it, for example with
    /// Marshal.AllocHGlobal, keeps it valid for the whole call, states its length in ulDatalength
    /// and releases it afterwards.
    /// </summary>
    [DllImport(szDllImportName, EntryPoint = "Jet32IFMcommand")]
    public static extern int Jet32IFMcommand(ushort wCookie, byte byNodeID, int iCommand, int iOption, IntPtr lpbyBuffer, uint ulDatalength);

    ///     \brief              Abort any open IFM or IFMS downloads with the NodeBlock.
    ///
    ///     \param[in]          wCookie        - The CAN hardware Id. For Kvaser it is a unique bind of \ref KVASER_HARDWARE_BASE and
    ///                                          the channel for which the function should be called. Value for M401, M501 or mJet32
    ///                                          is equal to its cookie.
    ///     \param[in]          byNodeID       - The CANopen node address of NodeBlock to establish connection with.
    ///
    ///     \return             The function returns a non-negative value on success otherwise -1. Use
    ///                         \ref Jet32GetLastErrorCode() for detailed error information.

    [DllImport(szDllImportName, EntryPoint = "Jet32IFMAbortNode")]
    public static extern int Jet32IFMAbortNode(ushort wCookie, byte byNodeID);

    /// <summary>
    /// CharSet.Unicode matches the W export, so lpszFileName reaches the DLL as a zero-terminated
    /// UTF-16 string.
    /// </summary>
    [DllImport(szDllImportName, EntryPoint = "Jet32IFMreadW", CharSet = CharSet.Unicode)]
    public static extern int Jet32IFMreadW(ushort wCookie, byte byNodeID, string lpszFileName, int iType, int iOption, DownloadProgressCallbackProc pfnProgress);



    /// <summary>
    /// pData is passed as a reference to one byte. To exchange ulDataLen bytes, pass the first
    /// element of a byte array holding at least ulDataLen bytes; a lone byte variable leaves the
    /// DLL room for one. iDatatype takes the same codes as Jet32CanWriteSDO: 0x0024 for a word,
    /// 0x0084 for a double word.
    /// </summary>
    [DllImport(szDllImportName, EntryPoint = "Jet32CanReadSDO")]
    public static extern int Jet32CanReadSDO(ushort wHardwareCookie, byte byNodeID, ushort wIndex,
                                             byte bySubindex, int iDatatype, uint ulDataLen,
                                             ref byte pData, int nRepeat);


    /// \param[in]          wHardwareCookie - The hardware ID returned from \ref Jet32InitCanHardware function.Value
    /// 			should be in range of 0...1023.
    /// \param[in]          byNodeID        - The NodeID values are from 1 to 255.
    /// \param[in]          wIndex          - Address index.
    /// \param[in]          bySubindex      - Address subindex.
    /// \param[in]          iDatatype       - A type of data (Word - 0x0024, DWord - 0x0084).
    /// \param[in]          ulDataLen       - A length of the data to send.
    /// \param[in]          pData           - A pointer to the buffer with all the data.
    /// \param[in]          nRepeat         - A number of repeats if the overload bits are received.In this case the library will
    /// 			resend the data.
    /// \return             The function returns positive values on success, otherwise -1. Use
    /// 			\ref Jet32GetLastErrorCode() for detailed error information.
    [DllImport(szDllImportName, EntryPoint = "Jet32CanWriteSDO")]
    public static extern int Jet32CanWriteSDO(ushort wHardwareCookie, byte byNodeID, ushort wIndex, byte bySubindex, int iDatatype, uint ulDataLen, ref byte pData, int nRepeat);


    /// <summary>
    /// Bit values for JETCANMSGDotNet.un8_Flags. Standard is zero, meaning only the absence of the
    /// extended bit. Test a frame with a mask such as (flags &amp; dwJetCanFlagsExtended) != 0
    /// rather than comparing it to dwJetCanFlagsStandard.
    /// </summary>
    public const UInt32 dwJetCanFlagsExtended = 0x80;
    public const UInt32 dwJetCanFlagsRTR = 0x40;
    public const UInt32 dwJetCanFlagsStandard = 0x00;


    /// <summary>
    /// Bit values for a CAN status word such as the pun32_Status of CanGetStatusCallbackProc. OK is
    /// zero and every other value is a single bit (1, 2, 4, 8), so several can be set at once. For
    /// example, error passive together with hardware error is 0x0A.
    /// </summary>
    public const UInt32 dwJetCanStatusOK = 0x00;   // No overload, no error.
    public const UInt32 dwJetCanStatusWarning = 0x01;   // Overload Bit set, but no error.
    public const UInt32 dwJetCanStatusErrorPassive = 0x02;   // Error Passive
    public const UInt32 dwJetCanStatusBusOff = 0x04;   // Bus-Off
    public const UInt32 dwJetCanStatusHwError = 0x08;   // Hardware Error


    /// <summary>
    /// Mirror of the native CAN message, so the field order must not change. iCanHw sits at offset
    /// 0 and the two byte fields at 4 and 5. Two padding bytes follow, un32_ID sits at 8 and the
    /// data at 12, giving Marshal.SizeOf of 20 bytes.
    /// </summary>
    public struct JETCANMSGDotNet
    {
        public Int32 iCanHw;

        /// <summary>
        /// The flag constants are UInt32 while this field is a byte, so a cast is needed when
        /// storing. An extended remote frame is 0x80 | 0x40 = 0xC0.
        /// </summary>
        public byte un8_Flags;

        /// <summary>
        /// Number of valid bytes in aun8_Data. A classic CAN frame carries 0 to 8, which is why the
        /// array is fixed at 8.
        /// </summary>
        public byte un8_DLC;

        /// <summary>
        /// An 11-bit identifier (0 to 0x7FF) for standard frames, or a 29-bit one (0 to 0x1FFFFFFF)
        /// when the extended flag is set.
        /// </summary>
        public UInt32 un32_ID;

        /// <summary>
        /// Copied inline as exactly 8 bytes. Allocate the array with 8 elements before a message
        /// goes to the DLL, because the marshaller rejects an array shorter than SizeConst.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.U1)]
        public byte[] aun8_Data;

    }

    /// <summary>
    /// The DLL calls into these delegates for the external CAN driver. They use Cdecl, unlike the
    /// StdCall callbacks in Jet32. Every delegate instance handed to native code must stay
    /// referenced from managed code, for example in a static field, for as long as the DLL may call
    /// it. Otherwise the garbage collector can collect it, and the native call lands on a freed
    /// thunk.
    /// </summary>
    [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate int CanReadCallbackProc(ref JETCANMSGDotNet pstJetCanmsg);

    [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate int CanWriteCallbackProc(ref JETCANMSGDotNet pstJetCanmsg);
    /// <summary>
    /// Write pun32_Status with the dwJetCanStatus bit values. The hardware number arrives as UInt32
    /// here and is Int32 in JETCANMSGDotNet.
    /// </summary>
    [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate int CanGetStatusCallbackProc(UInt32 iCanHw, out UInt32 pun32_Status);
    [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate int CanResetCallbackProc(ref JETCANMSGDotNet pstJetCanmsg);

    /// <summary>
    /// pfnRvcFunc comes in from the DLL as a native function pointer wrapped in a
    /// CanReceiveCallbackProc. Code that stores it and calls it later calls back into the DLL with
    /// Cdecl.
    /// </summary>
    [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate int CanSetRCVBCCallbackProc(ref JETCANMSGDotNet pstJetCanmsg, UInt32 ulMask,
                                                CanReceiveCallbackProc pfnRvcFunc);

    [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate int CanReceiveCallbackProc(ref JETCANMSGDotNet pstJetCanmsg);

    /// <summary>
    /// A handler that derives a percentage must guard against un32_MaxSize being zero. For example,
    /// 512 of 2048 gives 25 percent.
    /// </summary>
    [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate int DownloadProgressCallbackProc(UInt32 un32_MaxSize, UInt32 un32_actualSize);

	/// <summary>
	/// Callback table passed by reference to Jet32RegisterExternalCanDriver. The field order
	/// mirrors the native table: ulSize, then five function pointers. Without a StructLayout
	/// attribute a C# struct is still sequential. Marshal.SizeOf gives 24 bytes in a 32-bit process
	/// and 48 in a 64-bit one, because 4 padding bytes precede the first pointer. Compute it rather
	/// than hard-coding it.
	/// </summary>
	public struct JETCANCBDotNet
	{
		/// <summary>
		/// Fill it like the dwStructSize fields in Jet32 are filled, with
		/// Marshal.SizeOf(typeof(JETCANCBDotNet)).
		/// </summary>
		public UInt32 ulSize;
		/// <summary>
		/// The struct carries only function pointers to the delegates, so each delegate stored here
		/// must outlive the registration. A null entry is passed as a null pointer.
		/// </summary>
		public CanReadCallbackProc   pfnCan_Read;
		public CanWriteCallbackProc  pfnCan_Write;
		public CanGetStatusCallbackProc pfnCan_GetStatus;
		public CanResetCallbackProc  pfnCan_Reset;
		public CanSetRCVBCCallbackProc pfnCan_RcvCB;
	}

}

}
