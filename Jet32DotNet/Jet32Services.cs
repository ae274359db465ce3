using System;
using System.Runtime.InteropServices;
using System.Text;
namespace Solnolia.Jet32DotNet{

/// <summary>
/// Static P/Invoke declarations for the native Jet32Ex library; nothing here is instantiated. The
/// structs are marshalled field for field, so their field order and widths must match the native
/// declarations. Adding, removing or reordering a field shifts every later offset. Flags are
/// declared as int rather than bool so each one stays exactly 4 bytes wide. Any delegate passed to
/// Jet32SetEvent must stay referenced from managed code, for example in a field, until
/// Jet32KillEvent returns. Otherwise the garbage collector can reclaim it while native code still
/// holds the function pointer.
/// </summary>
public class Jet32Services
{
    /// <summary>
    /// Every DllImport in this class resolves against this file name. The runtime loads the library
    /// on the first call, not at startup. A missing DLL therefore shows up at that call as
    /// DllNotFoundException, and a DLL of the wrong bitness as BadImageFormatException.
    /// </summary>
    private const string szDllImportName = "Jet32Ex2.dll";

#region structures

	///     \brief          Specifies the corresponding object of Control and local item types.
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct JET32CTRLDESTDotNet
    {
        ///     \brief          Size, in bytes, of this structure
        public uint dwSize;

        ///     \brief          Memory area type,\ref JET32CTRLMEMTYPEDotNet
        /// 
        ///     Can be one or a combination of the following values:
        ///     - eJet32IntReg - Solnolia Internal Integer Register;
        ///     - eJet32FloatReg - Solnolia Internal Float Register;
        ///     - eJet32VariantReg - VARIANT Register;
        ///     - eJet32Flag - Solnolia Internal Flag;
        ///     - eJet32Output - Solnolia Internal Output;
        ///     - eJet32Input - Solnolia Internal Input;
        ///     - eJet32TextVar - Solnolia Internal Text Variable;
        ///     - eJet32DateTime - Solnolia Internal Date/Time Register;
        ///     - eJet32RegBit - Solnolia Internal Registerbit;
        public JET32CTRLMEMTYPEDotNet typeMem;

        ///     \brief          A register number
        /// 
        ///     That element has a meaning only if CTRLMEM_JET32 is specified. \c dwNumber specifies a
        ///     number of the Solnolia Internal register.
        public uint dwNumber;

        ///     \brief          True if  a value of offset is indirect
        public int bIndirect;

        ///     \brief          Address offset
        /// 
        ///     If CTRLMEM_JET32 is specified a register number will be calculated by adding \c lOffset
        ///     to \c dwNumber. Combination CTRLMEM_JET32 and typeMemBase specifies the memory area where
        ///     the source is located. eJet32FloatReg, eJet32VariantReg, eJet32IntReg, eJet32TextVar,
        ///     eJet32Output, eJet32Input and eJet32Flag.
        /// 
        ///     If the combination is CTRLMEM_JET32 and eJet32TimerReg the address offset sets the offset
        ///     of the timer number starting with 400.
        /// 
        ///     If the combination is CTRLMEM_JET32 and eJet32RegBit the address offset sets the complete
        ///     register (0..255) pointed out by \c dwNumber in case of no dynamic addressing or the starting
        ///     point of dynamic addressing (dwNumber is then starting value of the array dimension).
        public int lOffset;

        ///     \brief          Size of source
        ///     If eJet32TextVar type of memory area specified
        ///     - dwSize - the size of text in bytes;
        ///         Array of the text could be specified if lptrOffsetDependecy member has a valid arguments
        ///         of JET32DIMENSIONS type.
        ///         Value of nArraySizeLength should be equal to JET32DIMENSIONS::dwArraySizeLength
        /// 
        ///     If eJet32StxMemString type of memory area specified
        ///     - nSize - the size of text in characters of String array to be read or written
        ///     \c nSize is also limited for defined String dimensions; e.g. \c nSize = sizeof(String[5][5])
        ///         - 1 = 25 characters, means the last 5th element of the size 4 is not used
        /// 
        ///     If eJet32TextVar type of memory area specified
        ///     - dwSize - the size of text in bytes;
        ///         Array of the text could be specified if lptrOffsetDependecy member has a valid arguments
        ///         of JET32DIMENSIONS type.
        ///         Value of nArraySizeLength should be equal to JET32DIMENSIONS::dwArraySizeLength
        /// 
        ///     If CTRLMEM_STXMEMORY type of memory area specified
        ///     - dwSize - Amount of bytes for eJet32StxMemString; 2 otherwise;
        ///         Array could be specified if lptrOffsetDependecy member has a valid arguments of
        ///         JET32DIMENSIONS type. Value of nArraySizeLength should be equal to
        ///         JET32DIMENSIONS::dwArraySizeLength
        ///     - dwSTXDescr bit 1 0 = ALBA (SME), 1 = RovCom
        ///     - dwSTXDescr bit 2 0 = JUL, 1 = APG (relieves 02)
        ///     - dwSTXDescr bit 3 0 = COM1, 1 = COM2
        public int nSize;

        ///     \brief          Block mode of source
        ///     If eJet32TextVar type of memory area specified
        ///     - nBlockMode = 0              non block mode
        ///     - nBlockMode >= 1             block mode
        public int nBlockMode;

        ///     \brief          Define dew dimensions
        public IntPtr lpOffsetDependency;

        ///     \brief          Register Bit number; value 0 - 31
        public int nBitNo;

        ///     \brief          Pointer to the dimensions
        public IntPtr lpDimensions;

        ///     \brief          Address bit; only multiple of 8 allowed
        public int bForceType;

        ///     \brief          If eJet32TextVar memory area specified
        /// 
        ///     - bIndirect[0] for \c dwSize member
        ///     - bIndirect[1] for \c nBlockMode member
        ///     - bIndirect[2] for \c nBitNo member
        ///     - bIndirect[3] for \c dwArraySizeLength member
        /// 
        ///         If eJet32StxMemBit, eJet32StxMemBool, eJet32StxMemInt8, eJet32StxMemByte, eJet32StxMemInt16,
        ///         eJet32StxMemWord, eJet32StxMemLong, eJet32StxMemFloat, eJet32StxMemDouble, eJet32StxMemString,
        ///         eJet32StxMemTimer or eJet32StxMemDateTime memory area is specified
        ///     - \ref STXMEMACCESS_ABSOLUTE
        ///     - \ref STXMEMACCESS_DEFAULT      (default)
        ///     - \ref STXMEMACCESS_RESIDENT
        public JET32STXMEMACCESSDotNet stxMemAccess;

        ///     \brief          Identifier to specify a user defined variables or the element rlname of a certain variable
        public string lpszSTXMemDescr;

        ///     \brief          A length of an exact string variable. In this case nSize equals number of props.
        public int nStringLen;

        /// \brief Absolute STX-Memory address
        public uint dwSTXAddrOffset;

        /// \brief Memory type to be addressed in the CONTROL element.
        public JET32CTRLMEMTYPEDotNet typeMemBase;
    };

	///     \brief          Type of items supported in the CTRL JET32 and STRUCT JET32 communication process
	public enum JET32CTRLMEMTYPEDotNet
	{
		/// Solnolia Integer register
        eJet32IntReg = 0,
		/// Solnolia Float register
		eJet32FloatReg = 1,
		/// Flag
		eJet32Flag = 2,
		/// Output
		eJet32Output = 3,
		/// Input
		eJet32Input = 4,
		/// Solnolia Internal Text Variable
		eJet32TextVar = 5,
		/// Solnolia Internal Timer Register
		eJet32DateTime = 6,
		/// Solnolia Internal Bit Register
		eJet32RegBit = 7,
        /// Solnolia VARIANT Register
		eJet32VariantReg = 8,

		/// STX memory area - bit
		eJet32StxMemBit = 50,
		/// STX memory area - bool
		eJet32StxMemBool = 51,
		/// STX memory area - 8 bit integer value
		eJet32StxMemInt8 = 52,
		/// STX memory area - 8 bit unsigned integer value
		eJet32StxMemByte = 53,
		/// STX memory area - 16 bit integer value
		eJet32StxMemInt16 = 54,
		/// STX memory area - 16 bit unsigned integer value
		eJet32StxMemWord = 55,
		/// STX memory area - 32 bit signed integer value
		eJet32StxMemLong = 56,
		/// STX memory area - 32 bit float
		eJet32StxMemFloat = 57,
		/// STX memory area - 64 bit float
		eJet32StxMemDouble = 58,
		/// STX memory area - string
		eJet32StxMemString = 59,
		/// STX memory area - 32 bit timer
		eJet32StxMemTimer = 60,
		/// STX memory area - Solnolia timer/dateregister
		eJet32StxMemDateTime = 61,
		/// STX memory area - Programstatus
		eJet32StxProgStatus = 62,
		/// STX memory area - register string
		eJet32StxMemRegString = 63,
		/// STX memory area - wide string
		eJet32StxMemWideString = 64,
		/// STX memory area - 32 bit unsigned integer value
		eJet32StxMemDword = 65,

		/// STX memory area - User defined
		eJet32StxMemUserDefined = 99
	} ;

	///     \brief          Supported types of STX variables access
	public enum JET32STXMEMACCESSDotNet
	{
		/// Absolute
		eSTXMemAccessAbsolute = 0,
		/// Default
		eSTXMemAccessDefault = 1,
		/// Resident
		eSTXMemAccessResident = 2,
		/// Relative number
		eSTXMemAccessRLNumber = 3
	};

	/// <summary>
	/// No StructLayout attribute is given, so the C# default of sequential layout applies. All five
	/// fields are 4-byte blittable integers, so Marshal.SizeOf returns 20 with no padding on both
	/// 32-bit and 64-bit processes. Several of these are placed in unmanaged memory one after
	/// another and reached through JET32DIMENSIONSDotNet.lpArrayDimensions.
	/// </summary>
	public struct JET32DIMENSIONDotNet
	{
		/// <summary>
		/// If this carries the struct's own byte size, as dwSize does for JET32CTRLDESTDotNet, the
		/// value is 20. Take it from Marshal.SizeOf(typeof(JET32DIMENSIONDotNet)) rather than a
		/// literal, so it follows any change to the fields.
		/// </summary>
		public uint dwStructSize;
		/// <summary>
		/// Declared as int so the struct stays blittable and 4 bytes wide, matching a C BOOL slot.
		/// </summary>
		public int bIndirect;
		public uint dwSize;
		public int bIndRowOffset;
		/// <summary>
		/// The name is kept exactly as declared. Marshalling goes by position, not by name, so
		/// renaming the field does not change the native layout, but reordering it does.
		/// </summary>
		public uint dwRowOfffset;
	};

		/// \see   \ref JET32CTRLDEST::lpOffsetDependency
		/// \see   \ref Jet32ReadValue() , \ref Jet32WriteValue()
	public struct JET32DIMENSIONSDotNet
	{
		/// <summary>
		/// The size here depends on process bitness because of the IntPtr field. On a 32-bit
		/// process it is 4 + 4 + 4 = 12 bytes. On a 64-bit process it is 4 + 4 + 8 = 16 bytes,
		/// since the pointer is already 8-byte aligned after two uints. Compute it with
		/// Marshal.SizeOf rather than hard-coding either value.
		/// </summary>
		public uint dwStructSize;
		public uint nDim;
		/// <summary>
		/// The marshaller passes this pointer through as a bare address; it never copies, tracks or
		/// frees the memory behind it. The caller allocates the array of JET32DIMENSIONDotNet, for
		/// example with Marshal.AllocHGlobal and Marshal.StructureToPtr at 20-byte steps. The
		/// caller must keep that memory valid for as long as the native side may read it, and must
		/// free it afterwards. The same applies to JET32CTRLDESTDotNet.lpOffsetDependency, which
		/// points to one of these structs.
		/// </summary>
		public IntPtr lpArrayDimensions;
	} ;

	///     \brief          Type of event
	public enum JET32EVENTTYPEDotNet
	{
		///     \brief          The Jet32 item changed
		///
		///     Sent when the value of the item has changed.
        eOnChange = 0,

        /// <summary>
        /// Explicit values must match the native event codes delivered in
        /// JET32SERVICEEVENTDotNet.typeEvent. Renumbering or reordering these members would route
        /// events to the wrong handler without any error.
        /// </summary>
        eOnReadAsyncComplete = 1,
        eOnWriteAsyncComplete = 2,
        eCallbackRead = 3,
        eCallbackWrite = 4,
        eOnError = 5,
        eOnReconnect = 6,
        eOnChangeStatus = 7,
        eOnBeforeConnect = 8,
        eOnAllItemsReady = 9,
        /// <summary>
        /// Highest code defined here. Values 0 through 10 are contiguous, and a new member appended
        /// after this one needs a comma added to this line.
        /// </summary>
        eCheckWindowsAvailability = 10

	};

	/// <summary>
	/// Received by ref in Jet32EventCallbackProc, so its layout must mirror the native event struct
	/// exactly. With the default sequential layout it occupies 28 bytes on a 32-bit process. On a
	/// 64-bit process it occupies 40 bytes: 12 bytes of 4-byte fields, 4 bytes of padding before
	/// lpvValue, 8 for lpvValue, 4 + 4 for dwValue and bStatus, then 8 for lpParam.
	/// </summary>
	public struct JET32SERVICEEVENTDotNet
	{
		public uint dwStructSize;
		/// <summary>
		/// The enum is int-sized. A code the native side sends that is not defined in
		/// JET32EVENTTYPEDotNet still converts without error, so a switch on this field needs a
		/// default branch.
		/// </summary>
		public JET32EVENTTYPEDotNet typeEvent;
		public int nItemId;
		/// <summary>
		/// Raw address supplied by the native side. It is meant to be passed unchanged to the
		/// Jet32Get...FromVariant converters, which take the same IntPtr. Nothing in managed code
		/// keeps the pointed-to memory alive, so read the value out inside the callback rather than
		/// storing the pointer for later.
		/// </summary>
		public IntPtr lpvValue;
		public uint dwValue;
		public int bStatus;
		public IntPtr lpParam;
	}
	
	
	
	/// ---------------------------------------------------------------------------
	/// C A L L B A C K                   F U N C T I O N S               S Y N C
	/// ---------------------------------------------------------------------------
	///    \brief          solnolia Jet32Ex event callback
	///
	///    This function is called whenever an Jet32Ex event occurs.
	///
	///    \param[in]      nServiceId                         - The ID of the service, which triggered the event
	///    \param[in]      lpServiceEvent                     - Pointer to a \ref JET32SERVICEEVENT structure that contains information about the event
	///    \param[in]      lpParam                            - Specifies the user-defined value entered by the user in \ref Jet32SetEvent()
	
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
	public delegate void Jet32EventCallbackProc(int nServiceId, ref JET32SERVICEEVENTDotNet lpServiceEvent, IntPtr lpParam);

	
	///   \brief          Type of service
	public enum JET32SERVICETYPEDotNet : int
	{
		/// Control: Jet32 as slave
		eJet32Control,
		/// Local: Jetx32 expect as an host 
		eJet32Local,
		/// The same as eJet32Local
		eJet32Callback
	} ;
#endregion

#region functions

    // ---------------------------------------------------------------------------
    // E X P O R T                   F U N C T I O N                     S Y N C
    // ---------------------------------------------------------------------------
    ///     \brief  Generates and returns new service id
	///
	///     This function generates and returns a new service id. A service id is needed by
	///     for example \ref Jet32AddService() to identify the Jet32 service for the further 
	///     operations.
	/// 
	///     \param[out]  lpnServiceId         - The pointer to a service id, which is returned by 
    ///                                         this function
	/// 
	///     \return      If the function succeeds, the return value is non-zero. To get extended error
	///                  information, call the method of Jet32Ex class \ref JetGetLastErrorCode().

	[DllImport(szDllImportName, EntryPoint = "Jet32GetFreeServiceId")]
	public static extern int Jet32GetFreeServiceId(ref int lpnServiceId);


	///     \brief       Sets up and configures a new Jet32 service
	///
	///     With this function can you configure the service functionalities of the solnolia \b Jet32Ex library and
	///     determine,  how the Jet32 and the server shall act and interact.		
	///   
	///     \param[in]   nServiceId          - The service, which has to be configured. It must be a reference
	///                                        to a new service generated by \ref Jet32GetFreeServiceId
	///     \param[in]   typeService         - Service type: \ref JET32SERVICETYPE eJet32Control, \ref eJet32Local
	///                                        or \ref eJet32Callback
	///     \param[in]   lpInterfaceParam    - A pointer to \ref JET32INTERFACEPARAM structure that is used
	///                                        for identification of the Jet32 hardware. Only part of this structure is used depending on typeService!
	///                                        Local: InterfaceType and ulCOMPort
	///                                        Control: All members are used!
	///     \param[in]   dwReconnectInterval - Time delay that gap shell be reserved between two successive attempts
    ///                                        of establishing connection with an Jet32 hardware.
	///
	///     \return      If the function succeeds, the return value is non-zero. To get extended error
	///                  information, call the method of Jet32Ex class \ref JetGetLastErrorCode().
	///
	/// \see       \ref GetFreeServiceId(), \ref ReleaseServiceId(), \ref AddService()

	[DllImport(szDllImportName, EntryPoint = "Jet32AddServiceW", CharSet = CharSet.Unicode)]
	public static extern int Jet32AddService(int nServiceId, JET32SERVICETYPEDotNet typeService,
		                         ref Jet32.INTERFACEPARAMWDotNet lpInterfaceParam, uint dwReconnectInterval);

	
	///     \brief              Unsubscribes a configured service. If necessary frees all allocated resources
	///
	///     \param[in]          nServiceId - The value specifies the identifier of the service to be unsubscribed
	///                                      and its all groups and item managers in case there are any present.
	///                                      This is the identifier returned by \ref Jet32GetFreeServiceId
	///
	///     \return             If the function succeeds, the return value is non-zero. To get extended error
	///                         information, call the method of Jet32Ex class \ref JetGetLastErrorCode().
	///

	[DllImport(szDllImportName, EntryPoint = "Jet32RemoveService")]
	public static extern int Jet32RemoveService(int nServiceId);


	///     \brief              Sets up and configures a new group
	///
	///     With this function you can configure the functionalities of the new group. A group determines
	///     how the client connection and its items shall interact. If this function is successfully called
	///     the group identified by \c lpnGroupId parameter is added to the Jet32 service.
	///     It is necessary to add at least one group to the Jet32 service.
	///     About Jet32 service \ref Jet32AddService
	///
	/// \param[in]          nServiceId          - The value specifies the service the group is to belong to.
	///                                           This is the identifier returned by \ref Jet32GetFreeServiceId
	/// \param[in]          nGroupId            - The value specifies the identifier of the group. If this parameter is 0,
	///                                           the group will assigned a new identifier or an existing group will be used.
	/// \param[in]          nReqUpdateTime      - This specifies the time ASAP to be scanned the group in respect
	///                                           of the solnolia Jet32Ex library.
	/// \param[in]          bActive             - This specifies the group to be active. Active groups are scanned.
	///
	///     \return             If the function succeeds, the return value is non-zero. To get extended error
	///                         information, call the method of Jet32Ex class \ref JetGetLastErrorCode().
	///
	///   \see         \ref AddService(), \ref GetFreeServiceId(), \ref SetEvent()

	[DllImport(szDllImportName, EntryPoint = "Jet32AddGroup")]
	public static extern int Jet32AddGroup(int nServiceId, int nGroupId, int nReqUpdateTime, int bActive);


	///     \brief                  Sets up and configures a new group
	///
	///     With this function you can configure the functionalities of the new group. A group determines
	///     how the client connection and its items shall interact. If this function is successfully called
	///     the group identified by \c nGroupId parameter is added to the Jet32 service.
	///     It is necessary to add at least one group to the Jet32 service.
	///     About Jet32 service \ref Jet32AddService
	///
	///  \param[in]  nServiceId      - The value specifies the service the group is to belong to.
	///                                This is the identifier returned by \ref Jet32GetFreeServiceId
	///  \param[in]  lpszGroup       - The pointer specifies the name of the group.
	///  \param[in]  nReqUpdateTime  - This specifies the time ASAP to be scanned the group in respect
	///                                of the solnolia Jet32Ex library.
	///  \param[in]  bActive         - This specifies the group to be active. Active groups are scanned.
	/// 
	///  \out    lpnGroupId           - The pointer to the identifier of the group. If this parameter is 0,
	///                                the group will assigned a new identifier or an existing group will be used.
	///
	///  \return                      If the function succeeds, the return value is non-zero. To get extended error
	///                               information, call the method of Jet32Ex class \ref JetGetLastErrorCode().
	///
	/// \see               \ref AddService(), \ref GetFreeServiceId(), \ref SetEvent()
	[DllImport(szDllImportName, EntryPoint = "Jet32AddGroupStrW", CharSet = CharSet.Unicode)]
	public static extern int Jet32AddGroupStr(int nServiceId, string lpszGroup, int nReqUpdateTime, int bActive, ref int lpnGroupId);


	///     \brief              Removes the group. All remaining items become removed, too
	///
	///     \param[in]          nGroupId               - The value specifies the identifier of the group.
	///
	///     \return             If the function succeeds, the return value is non-zero. To get extended error
	///                         information, call the method of Jet32Ex class \ref JetGetLastErrorCode().
	///

	[DllImport(szDllImportName, EntryPoint = "Jet32RemoveGroup")]
	public static extern int Jet32RemoveGroup(int nGroupId);
    
    /// <summary>
    /// String-based counterpart of Jet32RemoveGroup. Unlike the other string wrappers, the managed
    /// name keeps the W suffix, so callers use Jet32RemoveGroupStrW, not Jet32RemoveGroupStr.
    /// CharSet.Unicode marshals lpszGroup as UTF-16 to match the W entry point. lpnGroupId is
    /// passed by ref in the same pattern as lpnItemId in Jet32RemoveItemStr.
    /// </summary>
    [DllImport(szDllImportName, EntryPoint = "Jet32RemoveGroupStrW", CharSet = CharSet.Unicode)]
	public static extern int Jet32RemoveGroupStrW(int nServiceId, string lpszGroup, ref int lpnGroupId);


	///     \brief                  Sets up and configures a new item manager
	///
	///     With this function you can configure a new item manager you need to specify where to be scanned.
	///     How to deal with the read data and how the item manager shall interact with the connection and its
	///     monitoring process. If this function is successfully called the item manager identified by \c nItemId
	///     is added to the specified group.
	///
	///  \param[in]  nServiceId          - The value specifies the service the item has to belong to.
	///  \param[in]  lpszGroup           - The pointer to the name of the group the item has to belong to.
	///  \param[in]  lpszItem            - The pointer to the name of the Opcitem to be added to a selected group.
	///                                    The syntax of \c dwCtrlItemName string value delimits also a data type of the
	///                                    item to be created, e.g. \c int for the variable 4x0004, \c uint for the variable
	///                                    4x0004, \c float for the variable 4r0004, \c String for the variable 4t0004
	///                                    and \c datareg for the variable 4o0004.
	///  \param[in]  nClientHandle       - The value specifies the client handle (ID) of the item assigned
	///                                    by the Control application and is to be used for the notification
	///                                    about any events or changes.
	///  \param[in]  lpctrlDest          - The pointer to the JET32_CTRLDEST structure that describes Solnolia CTRL
	///                                    item where the value of the item being added should be read from and written
	///                                    to.
	///  \param[in]  bActive             - This specifies the item to be active. JET32EVENTCALLBACK is sent in respect
	///                                    of this item only if the item has become active.
	///  \out        lpnGroupId          - The pointer to the identifier of the item 
	///
	///
	///  \return                         If the function succeeds, the return value is non-zero. To get extended error
	///                                  information, call the method of Jet32Ex class \ref JetGetLastErrorCode().
	///
	[DllImport(szDllImportName, EntryPoint = "Jet32AddItemStrW", CharSet = CharSet.Unicode)]
    public static extern int Jet32AddItemStr(int nServiceId, string lpszGroup, string lpszItem, int nClientHandle, ref JET32CTRLDESTDotNet lpctrlDest, int bActive, ref int lpnGroupId);


	///     \brief                  Sets up and configures a new item manager.
	///
	///     With this function you can configure a new item manager you need to specify where to be scanned.
	///     How to deal with the read data and how the item manager shall interact with the connection and its
	///     monitoring process. If this function is successfully called the item manager identified by \c nItemId
	///     is added to the specified group.
	///
	///     \param[in]  nGroupId            - The value specifies the group the item has to belong to.
	///     \param[in]  nItemId             - The value specifies the identifier of the item to be internally referenced.
	///                                       If this parameter is 0, the item will be assigned a new identifier and be added
	///                                       to the group or an existing item controller with the specified identifier will be used.
	///     \param[in]  lpctrlDest          - The pointer to \ref JET32CTRLDEST structure that describes Solnolia CTRL
	///                                       item where the value of the item being added should be read from and written
	///                                       to.
	///     \param[in]  bActive             - This specifies the item to be active. JET32EVENTCALLBACK is sent in respect
	///                                       of this item only if the item has become active..
	///     \return                         If the function succeeds, the return value is non-zero. To get extended error
	///                                     information, call the method of Jet32Ex class \ref JetGetLastErrorCode().

	[DllImport(szDllImportName, EntryPoint = "Jet32AddItem")]
	public static extern int Jet32AddItem(int nGroupId, int nItemId, ref JET32CTRLDESTDotNet lpctrlDest, int bActive);
	

	///   \brief          Removes the item manager. 
	///
	///   \param[in]      nItemId                 - The value specifies the identifier of the item controller
	///                                             that should be removed
	///
	///   \return         If the function succeeds, the return value is non-zero. To get extended error
	///                   information, call the method of Jet32Ex class \ref JetGetLastErrorCode().

	[DllImport(szDllImportName, EntryPoint = "Jet32RemoveItem")]
	public static extern int Jet32RemoveItem(int nItemId);


	///   \brief        Removes item with indetification by it's name .
	///
	///   \param[in]    nServiceId              - The value specifies the service the item belongs to
	///   \param[in]    lpszItem                - The name of the item that should be removed
	///   \param[out]   lpnItemId               - The identifier of the removed item
	///
	///   \return       If the function succeeds, the return value is non-zero. To get extended error
	///                 information, call the method of Jet32Ex class \ref JetGetLastErrorCode().
///
    [DllImport(szDllImportName, EntryPoint = "Jet32RemoveItemStrW", CharSet = CharSet.Unicode)]
    public static extern int Jet32RemoveItemStr(int nServiceId, string lpszItem, ref int lpnItemId);


	///   \brief      Use this function to establish any event handling callback.
	///
	///   \param[in]  lpfnEventCallbackProc               - The address of the Jet32 Event Callback procedure.
	///   \param[in]  lpParam                             - A pointer to a user-defined variable to be supplied as a parameter.
    ///   \out       lpdwCookie                           - A pointer to the value of the callback identifier returned
    ///                                                     by this function. To remove a callback, this value has to be supplied
    ///                                                     to \ref Jet32KillEvent function.
	///
	///   \return       If the function succeeds, the return value is non-zero. To get extended error
	///                 information, call the method of Jet32Ex class \ref JetGetLastErrorCode().
	[DllImport(szDllImportName, EntryPoint = "Jet32SetEvent", CallingConvention = CallingConvention.StdCall)]
	public static extern int Jet32SetEvent(Jet32EventCallbackProc lpfnEventCallbackProc, IntPtr lpParam, ref uint lpdwCookie);


	///     \brief          Removes the established callback function
	///
	///     \param[in]      dwCookie - The value was returned by \ref Jet32SetEvent
	///
	///     \return         If the function succeeds, the return value is non-zero. To get extended error
	///                     information, call the method of Jet32Ex class \ref JetGetLastErrorCode().

	[DllImport(szDllImportName, EntryPoint = "Jet32KillEvent")]
	public static extern int Jet32KillEvent(uint dwCookie);


	///     \brief          Changes the STX absolute address of the supplied item.
	///
	///     \param[in]      nServiceId - The value specifies the service the item belongs to
	///     \param[in]      lpszItem - The name of the pending item
	///     \param[in]      dwNewAddress - The value specifies the address added to the original
	///     STX-Memory absolute address.
	///
	///     \return         If the function succeeds, the return value is non-zero. To get extended error
	///                     information, call the method of Jet32Ex class \ref JetGetLastErrorCode().
    [DllImport(szDllImportName, EntryPoint = "Jet32ItemChangeSTXVariableAddressStrW", CharSet = CharSet.Unicode)]
    public static extern int Jet32ItemChangeSTXVariableAddressStr(int nServiceId, string lpszItem, uint dwNewAddress);


	///    \brief         Converts a value of type VARIANT into a value of type word
    ///
    ///    \param[in]      lpvValue - Pointer to a \ref variant structure
    ///    \param[out]     lpwValue - Pointer to a word value to be retrieved.
	///
	///    \return         If the function succeeds, the return value is non-zero. To get extended error
	///                    information, call the method of Jet32Ex class \ref JetGetLastErrorCode().
	///
	
	[DllImport(szDllImportName, EntryPoint = "Jet32GetWordFromVariant")]
	public static extern int Jet32GetWordFromVariant(IntPtr lpvValue, ref ushort lpwValue);


	///     \brief          Converts a value of type VARIANT into a value of type long
	///
	///     \param[in]      lpvValue - Pointer to a \ref VARIANT structure
    ///     \param[out]     lplValue - Pointer to a value of type long to be retrived.
	///
	///     \return         If the function succeeds, the return value is non-zero. To get extended error
	///                     information, call the method of Jet32Ex class \ref JetGetLastErrorCode().
	///
	///

	[DllImport(szDllImportName, EntryPoint = "Jet32GetLongFromVariant")]
	public static extern int Jet32GetLongFromVariant(IntPtr lpvValue, ref int lplValue);


	///     \brief              Converts a value of type VARIANT into a value of type float
    ///
    ///     \param[in]          lpvValue - Pointer to a \ref VARIANT structure
    ///     \param[out]         lpfValue - Pointer to a value of type float to be retrived.
	///
	///     \return             If the function succeeds, the return value is non-zero. To get extended error
	///                         information, call the method of Jet32Ex class \ref JetGetLastErrorCode().
	///
	///

	[DllImport(szDllImportName, EntryPoint = "Jet32GetFloatFromVariant")]
	public static extern int Jet32GetFloatFromVariant(IntPtr lpvValue, ref float lpfValue);


	///     \brief      Converts the value of type VARIANT into the value of type of bool
	///
	///     \param[in]  lpvValue - Pointer to \ref VARIANT structure
    ///     \param[out]  lpbStatus - Pointer to a value of type bool to be retrived
	///
	///     \return      If the function succeeds, the return value is non-zero. To get extended error
	///                  information, call the method of Jet32Ex class \ref JetGetLastErrorCode().
	///
	///

	[DllImport(szDllImportName, EntryPoint = "Jet32GetBoolFromVariant")]
	public static extern int Jet32GetBoolFromVariant(IntPtr lpvValue, ref int lpbStatus);


	///     \brief              Converts the value of type VARIANT into the value of type double
	///
	///     \param[in]          lpvValue - Pointer to \ref VARIANT structure
    ///     \param[out]         lpdbValue - Pointer to a value of type double to be retrived.
	///
	///     \return             If the function succeeds, the return value is non-zero. To get extended error
	///                         information, call the method of Jet32Ex class \ref JetGetLastErrorCode().
	///

	[DllImport(szDllImportName, EntryPoint = "Jet32GetDoubleFromVariant")]
	public static extern int Jet32GetDoubleFromVariant(IntPtr lpvValue, ref double lpdbValue);


	///     \brief         Converts the value of type VARIANT into a string
	///
	///     \param[in]          nServiceId     - The Jet32 service Id.
	///     \param[in]          lpvValue       - Pointer to \ref VARIANT structure
	///     \param[out]         lpszText       - Buffer that receives the text.
	///     \param[in]          nMaxLen        - Size of the buffer in characters.
	///
	///     \return             If the function succeeds, the return value is non-zero. To get extended error
	///                         information, call the method of Jet32Ex class \ref JetGetLastErrorCode().
	///
	///

	[DllImport(szDllImportName, EntryPoint = "Jet32GetStringFromVariantEx2W", CharSet = CharSet.Unicode)]
	public static extern int Jet32GetStringFromVariantEx2(int nServiceId, IntPtr lpvValue, StringBuilder lpszText, int nMaxLen);


	///     \brief         Converts the value of type VARIANT into the value of type \c long array
	///
	///     \param[in]      lpvValue        - Pointer to VARIANT structure.
    ///     \param[out]     lplValues       - Pointer to array of \c long to be retrived.
	///     \param[in]      nSize           - An initial size of the array. Can be 0.
	///
	///     \return         If the function succeeds, the return value is non-zero. To get extended error
	///                     information, call the method of Jet32Ex class \ref JetGetLastErrorCode().
	///
	///

	[DllImport(szDllImportName, EntryPoint = "Jet32GetLongArrayFromVariant")]
	public static extern int Jet32GetLongArrayFromVariant(IntPtr lpvValue, ref int lplValues, int nSize);


	///     \brief  Returns the locale identifier used for a specified service
	///     This function returns locale ID which was set in the current Jet32 service
	///
	///     \param[in]  nServiceId      - The Jet32 service Id.
    ///     \param[out]  pnLCID          - Pointer to the value of locale ID which was earlier set by
    ///                                    \ref Jet32SetServiceLCID.
	///
	///     \return      If the function succeeds, the return value is non-zero. To get extended error
	///                  information, call the method of Jet32Ex class \ref JetGetLastErrorCode().


	[DllImport(szDllImportName, EntryPoint = "Jet32GetServiceLCID")]
	public static extern int Jet32GetServiceLCID(int nServiceId, ref uint pnLCID);

    
    ///     \brief  Sets the locale ID for the Jet32 service
    ///     An application can set locale ID by using this function for a specified Jet32 serive.
    ///     The locale ID set by \ref Jet32SetServiceLCID can then be retrieved by using \ref
    ///     Jet32GetServiceLCID.
    ///
    ///     \param[in]  nServiceId      - The Jet32 service Id.
    ///     \param[in]  nLCID           - Locale ID to be set. Standard value for this is 1033 (English);
    ///                                   German default: 1031 and French default 1036.
    ///
    ///     \return         If the function succeeds, the return value is non-zero. To get extended error
    ///                     information, call the method of Jet32Ex class \ref JetGetLastErrorCode().

	[DllImport(szDllImportName, EntryPoint = "Jet32SetServiceLCID")]
	public static extern int Jet32SetServiceLCID(int nServiceId, uint nLCID);
#endregion

	}
}
