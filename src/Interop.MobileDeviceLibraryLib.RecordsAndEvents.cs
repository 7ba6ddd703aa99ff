/*
 * Declares the COM interop surface of a native mobile device library. It covers an SMS component
 * whose ReadMessages returns message records, enums for message status, services, sync stages and
 * transport protocols, and structs laid out to match native records. It also declares dispatch
 * event interfaces, each paired with a .NET event interface and delegates. A caller creates an SMS
 * object with new MobileSMS(), which runs MobileSMSClass, and gets back a System.Array of
 * SMSMESSAGE. For events, the native source calls interface methods by DispId, and each
 * ComEventInterfaceAttribute names the provider type that turns those calls into .NET events.
 */
namespace MobileDeviceLibraryLib {
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// The body is extern with InternalCall, so every call goes through the runtime to the COM
    /// object created from this GUID. No member here holds managed state.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("336085FF-897F-4A6F-B8BB-A76EC1FE4B5A")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class MobileSMSClass : IMobileSMS, MobileSMS {
        /// <summary>
        /// The SAFEARRAY of VT_RECORD is unpacked with SMSMESSAGE's layout, so SMSMESSAGE must keep
        /// matching the native record. DispId 1 is how the call is found through IDispatch.
        /// </summary>
        [DispIdAttribute(1)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(SMSMESSAGE))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Array ReadMessages([InAttribute()] bool fReadAll);
    }

    /// <summary>
    /// The CoClassAttribute lets C# compile new MobileSMS() into creating a MobileSMSClass and
    /// returning it as this interface.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("C1501A64-4819-49CA-9A3A-BFB1AFEF0542")]
    [CoClassAttribute(typeof(MobileSMSClass))]
    public interface MobileSMS : IMobileSMS {
    }

    /// <summary>
    /// The GUID identifies this record type for VT_RECORD marshaling. Reordering, retyping or
    /// inserting fields breaks the unpacking of ReadMessages results.
    /// </summary>
    [GuidAttribute("D956942C-A511-4A1C-B87F-83DF1EA37EA1")]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=8)]
    public struct SMSMESSAGE {
        
        /// <summary>
        /// Stored as one 64-bit value rather than the two-part _FILETIME declared below.
        /// </summary>
        public ulong ftTimestamp;
        
        public SMSStatus SMSStatus;
        
        /// <summary>
        /// Each BStr field is copied from a native BSTR into a managed string during unmarshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string szAddress;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string szFolderName;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string szMessageText;
    }

    /// <summary>
    /// Stored as a 32-bit int inside SMSMESSAGE, so only these two values are named; any other
    /// value still casts without error.
    /// </summary>
    public enum SMSStatus {
        
        MDM_STATUS_UNREAD = 0,
        
        MDM_STATUS_READ = 1,
    }
    
    public enum ServiceIdentifier {
        
        /// <summary>
        /// MDM_SID_NONE and MDM_SID_ALL share 0. A switch cannot list both as case labels, and
        /// ToString on 0 gives only one of the two names.
        /// </summary>
        MDM_SID_NONE = 0,
        
        MDM_SID_ALL = 0,
        
        MDM_SID_CONTACTS = 1,
        
        MDM_SID_FILESYSTEM = 2,
        
        MDM_SID_SMS = 3,
        
        /// <summary>
        /// One past the highest service value: SMS is 3, so COUNT is 4.
        /// </summary>
        MDM_SID_COUNT = 4,
    }
    
    /// <summary>
    /// Reported through OnSyncStateChanged. Values 1 to 10 run as begin, in-progress and end
    /// stages, while INVALID sits apart at 255.
    /// </summary>
    public enum SyncState {
        
        MDM_SS_UNKNOWN = 0,
        
        MDM_SS_INIT_BEGIN = 1,
        
        MDM_SS_INIT_END = 2,
        
        MDM_SS_RECV_BEGIN = 3,
        
        MDM_SS_RECV_INPROGRESS = 4,
        
        MDM_SS_RECV_END = 5,
        
        MDM_SS_SEND_BEGIN = 6,
        
        MDM_SS_SEND_INPROGRESS = 7,
        
        MDM_SS_SEND_END = 8,
        
        MDM_SS_MAP_BEGIN = 9,
        
        MDM_SS_MAP_END = 10,
        
        MDM_SS_INVALID = 255,
    }
    
    public enum TransportProtocolType {
        
        MDM_PROTOCOL_TYPE_UNKNOWN = 0,
        
        MDM_PROTOCOL_TYPE_SYNCML = 1,
        
        MDM_PROTOCOL_TYPE_AT = 2,
    }

    /// <summary>
    /// Splits a 64-bit value into two 32-bit halves. The full value is (high &lt;&lt; 32) | low, so
    /// high 1 with low 2 gives 4294967298.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=4)]
    public struct _FILETIME {
        
        public uint dwLowDateTime;
        
        public uint dwHighDateTime;
    }

    /// <summary>
    /// With Pack=8, cbSize aligns to 8 bytes. On 64-bit the layout is pwcsName at 0, type at 8,
    /// four padding bytes, then cbSize at 16. Field order must match the native record.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=8)]
    public struct tagSTATSTG {
        
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwcsName;
        
        public uint type;
        
        public _ULARGE_INTEGER cbSize;
        
        public _FILETIME mtime;
        
        public _FILETIME ctime;
        
        public _FILETIME atime;
        
        public uint grfMode;
        
        public uint grfLocksSupported;
        
        public Guid clsid;
        
        public uint grfStateBits;
        
        public uint reserved;
    }
    
    /// <summary>
    /// Source interface the native side calls by DispId 1 and 2. Managed code subscribes through
    /// _IMDMDeviceEnumEvents_Event rather than implementing it directly.
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("EC4E20F5-8B82-4147-87F5-9D0DE1C6F521")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IMDMDeviceEnumEvents {
        
        [DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDeviceDetailsAvailable([InAttribute()] uint Index, [InAttribute()] ConnectionProperty propertyId, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propertyValue);
        
        /// <summary>
        /// pciConn arrives by reference, so a handler sees the native CONNECTIONINFO value passed
        /// with the call.
        /// </summary>
        [DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDeviceDetailsChanged([InAttribute()] uint Index, [InAttribute()] ConnectionProperty propertyIdsChanged, [InAttribute()] ref CONNECTIONINFO pciConn);
    }

    /// <summary>
    /// Parameters must match OnDeviceDetailsChanged one for one, because calls are forwarded to
    /// handlers of this type. ComVisible(false) keeps the delegate out of COM exports.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IMDMDeviceEnumEvents_OnDeviceDetailsChangedEventHandler([InAttribute()] uint Index, [InAttribute()] ConnectionProperty propertyIdsChanged, [InAttribute()] ref CONNECTIONINFO pciConn);
    
    [ComVisible(false)]
    public delegate void _IMDMDeviceEnumEvents_OnDeviceDetailsAvailableEventHandler([InAttribute()] uint Index, [InAttribute()] ConnectionProperty propertyId, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propertyValue);
    
    /// <summary>
    /// Adding a handler here with += goes through the named provider type, which connects to the
    /// COM source's event interface.
    /// </summary>
    [ComEventInterfaceAttribute(typeof(_IMDMDeviceEnumEvents), typeof(_IMDMDeviceEnumEvents_EventProvider))]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IMDMDeviceEnumEvents_Event {
        
        event _IMDMDeviceEnumEvents_OnDeviceDetailsAvailableEventHandler OnDeviceDetailsAvailable;
        
        event _IMDMDeviceEnumEvents_OnDeviceDetailsChangedEventHandler OnDeviceDetailsChanged;
    }
    
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("A08BBEE5-E356-4349-A86F-D2B00B220B0F")]
    public interface _IMobileDeviceEvents {
        
        /// <summary>
        /// Sends the current SyncState with curItem out of totalItems, both signed ints.
        /// </summary>
        [DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnSyncStateChanged([InAttribute()] SyncState state, [InAttribute()] int curItem, [InAttribute()] int totalItems);
        
        /// <summary>
        /// Progress is bytesDone over totalBytes: 512 of 2048 is 25%. A caller dividing must check
        /// for a totalBytes of zero first.
        /// </summary>
        [DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnFileOperationStateChanged([InAttribute()] FileOperationType optype, [InAttribute()] ulong bytesDone, [InAttribute()] ulong totalBytes);
        
        /// <summary>
        /// Gives add, modify and delete counts plus an estimated total and a slow-sync flag.
        /// OnChangesToStoreComputed carries only the first three counts.
        /// </summary>
        [DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnChangesToDeviceComputed([InAttribute()] uint addCount, [InAttribute()] uint modifyCount, [InAttribute()] uint deleteCount, [InAttribute()] uint estimateTotalItemCount, [InAttribute()] bool isSlowSync);
        
        [DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnChangesToStoreComputed([InAttribute()] uint addCount, [InAttribute()] uint modifyCount, [InAttribute()] uint deleteCount);
        
        /// <summary>
        /// The three values arrive as BSTRs and reach handlers as managed strings.
        /// </summary>
        [DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnStartingATSync([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrSerial, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrManufacturer, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrModel);
    }

    /// <summary>
    /// Each delegate below mirrors one _IMobileDeviceEvents method's parameters exactly, including
    /// the BStr marshaling on strings.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IMobileDeviceEvents_OnChangesToDeviceComputedEventHandler([InAttribute()] uint addCount, [InAttribute()] uint modifyCount, [InAttribute()] uint deleteCount, [InAttribute()] uint estimateTotalItemCount, [InAttribute()] bool isSlowSync);
    
    [ComVisible(false)]
    public delegate void _IMobileDeviceEvents_OnChangesToStoreComputedEventHandler([InAttribute()] uint addCount, [InAttribute()] uint modifyCount, [InAttribute()] uint deleteCount);
    
    [ComVisible(false)]
    public delegate void _IMobileDeviceEvents_OnFileOperationStateChangedEventHandler([InAttribute()] FileOperationType optype, [InAttribute()] ulong bytesDone, [InAttribute()] ulong totalBytes);
    
    [ComVisible(false)]
    public delegate void _IMobileDeviceEvents_OnSyncStateChangedEventHandler([InAttribute()] SyncState state, [InAttribute()] int curItem, [InAttribute()] int totalItems);
    
    [ComVisible(false)]
    public delegate void _IMobileDeviceEvents_OnStartingATSyncEventHandler([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrSerial, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrManufacturer, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrModel);
    
    [ComEventInterfaceAttribute(typeof(_IMobileDeviceEvents), typeof(_IMobileDeviceEvents_EventProvider))]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IMobileDeviceEvents_Event {
        
        event _IMobileDeviceEvents_OnSyncStateChangedEventHandler OnSyncStateChanged;
        
        event _IMobileDeviceEvents_OnFileOperationStateChangedEventHandler OnFileOperationStateChanged;
        
        event _IMobileDeviceEvents_OnChangesToDeviceComputedEventHandler OnChangesToDeviceComputed;
        
        event _IMobileDeviceEvents_OnChangesToStoreComputedEventHandler OnChangesToStoreComputed;
        
        event _IMobileDeviceEvents_OnStartingATSyncEventHandler OnStartingATSync;
    }
    
    /// <summary>
    /// Declares no methods, so the native side has no DispIds to call on it.
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("5D910801-4F9A-449E-869B-93DCBEE61898")]
    public interface _IWindowsMobileDeviceEvents {
    }
    
    /// <summary>
    /// Because the source interface is empty, this event interface exposes no events to subscribe
    /// to.
    /// </summary>
    [ComEventInterfaceAttribute(typeof(_IWindowsMobileDeviceEvents), typeof(_IWindowsMobileDeviceEvents_EventProvider))]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IWindowsMobileDeviceEvents_Event {
    }

    /// <summary>
    /// Wraps one signed 64-bit value under the name QuadPart.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=8)]
    public struct _LARGE_INTEGER {
        
        public long QuadPart;
    }

    /// <summary>
    /// Unsigned counterpart used for tagSTATSTG.cbSize. Pack=8 gives it 8-byte alignment inside
    /// that struct.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=8)]
    public struct _ULARGE_INTEGER {
        
        public ulong QuadPart;
    }
}
