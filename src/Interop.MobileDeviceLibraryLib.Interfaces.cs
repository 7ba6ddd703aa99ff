/*
 * Declares the managed bindings .NET code uses to reach a COM library for mobile devices. The
 * library has a manager that lists connections and creates device objects, a device object that
 * hands out services, a contacts service, an SMS reader, and the standard COM stream interfaces.
 * EnumConnections returns CONNECTIONINFO records. InitializeDevice or
 * AuthenticateAndInitializeDevice takes one of those records by reference and returns a
 * MobileDevice, whose GetService returns an IUnknown-typed object for the caller to cast. No
 * method has a managed body: the runtime forwards each call to the COM object, and because no
 * member uses PreserveSig, a failed HRESULT is thrown as an exception.
 */
namespace MobileDeviceLibraryLib {
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// Dual interface, so callers can reach its methods through the vtable in declaration order or
    /// through IDispatch by DispId. Changing the member order or a DispId breaks one of the two
    /// paths.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B3128376-B826-4292-8297-E0CE68298504")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IMobileDevice {
        
        /// <summary>
        /// The record is passed by reference but marked In, so it is marshaled into the call only.
        /// Changes the COM side makes are not guaranteed to reach the caller's copy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void Initialize([System.Runtime.InteropServices.In()] ref MobileDeviceLibraryLib.CONNECTIONINFO pciConn);
        
        /// <summary>
        /// Nothing in these bindings makes UnInitialize follow Initialize. Only the COM object
        /// decides what a call out of turn does.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void UnInitialize();
        
        /// <summary>
        /// The result is typed as object over a raw IUnknown. The caller's cast to a service
        /// interface performs a QueryInterface, which throws InvalidCastException if the object
        /// lacks that interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object GetService([System.Runtime.InteropServices.In()] MobileDeviceLibraryLib.ServiceIdentifier sidService);
        
        /// <summary>
        /// Takes the same identifier that was passed to GetService. The runtime wrapper returned
        /// earlier keeps its own COM reference until it is released or collected.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void ReleaseService([System.Runtime.InteropServices.In()] MobileDeviceLibraryLib.ServiceIdentifier sidService);
        
        /// <summary>
        /// The marshaler copies each returned BSTR into a managed string and then frees it, so the
        /// caller owns no unmanaged memory.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetSerialNumber();
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetManufacturerName();
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetModelId();
        
        /// <summary>
        /// A managed bool in a COM interface is marshaled as a VARIANT_BOOL by default, so true
        /// travels as -1 and false as 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void SetTrustedMode([System.Runtime.InteropServices.In()] bool fHomeComputer);
    }
    
    /// <summary>
    /// Coclass interface with the same GUID as IMobileDevice, so a cast to it queries the same COM
    /// interface. CoClassAttribute lets C# accept new MobileDevice() and create MobileDeviceClass.
    /// It also inherits the event interface, so one reference gives both the methods and the
    /// events.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B3128376-B826-4292-8297-E0CE68298504")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(MobileDeviceLibraryLib.MobileDeviceClass))]
    public interface MobileDevice : MobileDeviceLibraryLib.IMobileDevice, MobileDeviceLibraryLib._IMobileDeviceEvents_Event {
    }
    
    /// <summary>
    /// Runtime callable wrapper for the contacts object; constructing it creates the COM class with
    /// this GUID. ClassInterfaceType.None exposes only the listed interfaces. Every method is an
    /// InternalCall extern whose body the runtime supplies.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("82907FB9-0090-4CD2-8E78-73A6494ABEB0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class MobileContactsClass : MobileDeviceLibraryLib.IMobileContacts, MobileDeviceLibraryLib.MobileContacts {
        
        /// <summary>
        /// tpType is both In and Out: the caller's value goes in, and whatever the COM side writes
        /// lands in the same variable afterwards. The two strings exist as BSTRs only for the
        /// duration of the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void Sync([System.Runtime.InteropServices.In()] MobileDeviceLibraryLib.ContactsStore ContactStoreType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrUsername, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrUserdata, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref MobileDeviceLibraryLib.TransportProtocolType tpType);
        
        /// <summary>
        /// Takes no arguments, so which run it stops is decided inside the COM object, not by any
        /// state held here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void AbortSync();
        
        /// <summary>
        /// Both strings are marshaled as BSTRs, the same way as in Sync.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void SyncThreeWay([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrUsername, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrUserdata);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void ForceSlowSync();
        
        /// <summary>
        /// Returns four counters at once through out parameters. Each is a uint ranging from 0 to
        /// 4294967295, and the caller need not initialize the variables.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void GetChangesToDevice(out uint addCount, out uint modifyCount, out uint deleteCount, out uint failedCount);
        
        /// <summary>
        /// Same out-parameter shape as GetChangesToDevice, dispatched by DispId 6.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void GetChangesToStore(out uint addCount, out uint modifyCount, out uint deleteCount, out uint failedCount);
    }
    
    /// <summary>
    /// CoClassAttribute lets new MobileContacts() compile into creating MobileContactsClass,
    /// returned typed as this interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C3CBBDBF-1E32-4503-84FE-1D06D097A7CA")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(MobileDeviceLibraryLib.MobileContactsClass))]
    public interface MobileContacts : MobileDeviceLibraryLib.IMobileContacts {
    }
    
    /// <summary>
    /// Dual interface like IMobileDevice: its single method is reachable by vtable slot or by
    /// DispId 1.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("C1501A64-4819-49CA-9A3A-BFB1AFEF0542")]
    public interface IMobileSMS {
        
        /// <summary>
        /// The SAFEARRAY of VT_RECORD elements becomes a managed array whose elements are converted
        /// to SMSMESSAGE. It is returned as System.Array, so callers read elements through Array
        /// methods or a cast. fReadAll crosses as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(MobileDeviceLibraryLib.SMSMESSAGE))]
        System.Array ReadMessages([System.Runtime.InteropServices.In()] bool fReadAll);
    }
    
    /// <summary>
    /// The standard COM ISequentialStream under its well-known IID. Being IUnknown-based, its
    /// members are called only through vtable slots in the order declared here.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0C733A30-2A1C-11CE-ADE5-00AA0044773D")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISequentialStream {
        
        /// <summary>
        /// These methods have no DispIds, so slot position alone identifies them and reordering
        /// breaks every call.
        /// </summary>
        void RemoteRead(out byte pv, [System.Runtime.InteropServices.In()] uint cb, out uint pcbRead);
        
        void RemoteWrite([System.Runtime.InteropServices.In()] ref byte pv, [System.Runtime.InteropServices.In()] uint cb, out uint pcbWritten);
    }
    
    /// <summary>
    /// The standard COM IStream IID. In COM it extends ISequentialStream, so its vtable starts with
    /// the two read and write slots.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0000000C-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStream : MobileDeviceLibraryLib.ISequentialStream {
        
        /// <summary>
        /// Redeclared with new because a managed COM interface does not inherit its base's vtable
        /// slots. The base methods must be repeated first, in the same order, so RemoteSeek lands
        /// in the slot after them.
        /// </summary>
        new void RemoteRead(out byte pv, [System.Runtime.InteropServices.In()] uint cb, out uint pcbRead);
        
        new void RemoteWrite([System.Runtime.InteropServices.In()] ref byte pv, [System.Runtime.InteropServices.In()] uint cb, out uint pcbWritten);
        
        /// <summary>
        /// dlibMove is a signed _LARGE_INTEGER passed by value, so the position can move backward.
        /// dwOrigin picks the base the offset applies to, and the new position returns as an
        /// unsigned _ULARGE_INTEGER.
        /// </summary>
        void RemoteSeek([System.Runtime.InteropServices.In()] MobileDeviceLibraryLib._LARGE_INTEGER dlibMove, [System.Runtime.InteropServices.In()] uint dwOrigin, out MobileDeviceLibraryLib._ULARGE_INTEGER plibNewPosition);
        
        void SetSize([System.Runtime.InteropServices.In()] MobileDeviceLibraryLib._ULARGE_INTEGER libNewSize);
        
        /// <summary>
        /// pstm is marshaled as an interface pointer, so any IStream implementation can be the
        /// target. The bytes read and bytes written come back as separate counts.
        /// </summary>
        void RemoteCopyTo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MobileDeviceLibraryLib.IStream pstm, [System.Runtime.InteropServices.In()] MobileDeviceLibraryLib._ULARGE_INTEGER cb, out MobileDeviceLibraryLib._ULARGE_INTEGER pcbRead, out MobileDeviceLibraryLib._ULARGE_INTEGER pcbWritten);
        
        void Commit([System.Runtime.InteropServices.In()] uint grfCommitFlags);
        
        void Revert();
        
        void LockRegion([System.Runtime.InteropServices.In()] MobileDeviceLibraryLib._ULARGE_INTEGER libOffset, [System.Runtime.InteropServices.In()] MobileDeviceLibraryLib._ULARGE_INTEGER cb, [System.Runtime.InteropServices.In()] uint dwLockType);
        
        void UnlockRegion([System.Runtime.InteropServices.In()] MobileDeviceLibraryLib._ULARGE_INTEGER libOffset, [System.Runtime.InteropServices.In()] MobileDeviceLibraryLib._ULARGE_INTEGER cb, [System.Runtime.InteropServices.In()] uint dwLockType);
        
        /// <summary>
        /// Fills a tagSTATSTG record through an out parameter. grfStatFlag is passed to the COM
        /// side unchanged.
        /// </summary>
        void Stat(out MobileDeviceLibraryLib.tagSTATSTG pstatstg, [System.Runtime.InteropServices.In()] uint grfStatFlag);
        
        /// <summary>
        /// Returns a second stream through an interface-typed out parameter; the caller receives a
        /// separate wrapper for it.
        /// </summary>
        void Clone([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out MobileDeviceLibraryLib.IStream ppstm);
    }
    
    /// <summary>
    /// Masks passed to EnumConnections. The enum is not marked Flags, but each named bit is a power
    /// of two, so callers combine values with | and the integer crosses unchanged. Media bits
    /// occupy the low six bits; availability bits start at 64.
    /// </summary>
    public enum MediaState {
        
        MDM_MEDIA_NONE = 1,
        
        MDM_MEDIA_SERIAL = 2,
        
        MDM_MEDIA_BT = 4,
        
        MDM_MEDIA_IR = 8,
        
        MDM_MEDIA_RAPI = 16,
        
        /// <summary>
        /// 63 = 1+2+4+8+16+32, all six low bits, including bit 32, which has no name here.
        /// </summary>
        MDM_MEDIA_ALL = 63,
        
        MDM_AVAIL_VICINITY = 64,
        
        MDM_AVAIL_CONNECTED = 128,
        
        MDM_AVAIL_AUTHENTICATED = 256,
        
        MDM_AVAIL_INITIALIZED = 512,
        
        MDM_AVAIL_DESTROYED = 4096,
        
        /// <summary>
        /// 8128 = 64+128+256+512+1024+2048+4096, every bit from 64 through 4096. This includes 1024
        /// and 2048, which have no names here.
        /// </summary>
        MDM_AVAIL_ALL = 8128,
        
        /// <summary>
        /// Shares the value 16 with MDM_MEDIA_RAPI, so the two cannot be told apart at runtime. A
        /// comparison matches either name, and ToString may print either.
        /// </summary>
        MDM_DEVICE_WINDOWSMOBILE = 16,
        
        /// <summary>
        /// 8191 = 63 + 8128, every bit from 1 through 4096, so it combines MDM_MEDIA_ALL and
        /// MDM_AVAIL_ALL.
        /// </summary>
        MDM_DEVICES_ALL = 8191,
    }
    
    /// <summary>
    /// ComSourceInterfaces names the event source interface as a string; embedded nulls separate
    /// entries and the doubled null ends the list. Adding a handler to one of the extern events
    /// makes the runtime hook a sink to that COM source. The methods implement IMobileDevice
    /// implicitly by signature, so the class and interface must stay in step.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("5ED64678-6B96-4CDD-A493-2C0E87BACE2A")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("MobileDeviceLibraryLib._IMobileDeviceEvents\0\0")]
    public class MobileDeviceClass : MobileDeviceLibraryLib.IMobileDevice, MobileDeviceLibraryLib.MobileDevice, MobileDeviceLibraryLib._IMobileDeviceEvents_Event {
        
        /// <summary>
        /// Same DispIds and marshaling as the matching IMobileDevice members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void Initialize([System.Runtime.InteropServices.In()] ref MobileDeviceLibraryLib.CONNECTIONINFO pciConn);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void UnInitialize();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object GetService([System.Runtime.InteropServices.In()] MobileDeviceLibraryLib.ServiceIdentifier sidService);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void ReleaseService([System.Runtime.InteropServices.In()] MobileDeviceLibraryLib.ServiceIdentifier sidService);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetSerialNumber();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetManufacturerName();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetModelId();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern void SetTrustedMode([System.Runtime.InteropServices.In()] bool fHomeComputer);
        
        /// <summary>
        /// The add and remove accessors are supplied by the runtime, which registers or removes the
        /// handler with the COM event source. The same holds for each event below.
        /// </summary>
        public virtual extern event MobileDeviceLibraryLib._IMobileDeviceEvents_OnSyncStateChangedEventHandler OnSyncStateChanged;
        
        public virtual extern event MobileDeviceLibraryLib._IMobileDeviceEvents_OnFileOperationStateChangedEventHandler OnFileOperationStateChanged;
        
        public virtual extern event MobileDeviceLibraryLib._IMobileDeviceEvents_OnChangesToDeviceComputedEventHandler OnChangesToDeviceComputed;
        
        public virtual extern event MobileDeviceLibraryLib._IMobileDeviceEvents_OnChangesToStoreComputedEventHandler OnChangesToStoreComputed;
        
        public virtual extern event MobileDeviceLibraryLib._IMobileDeviceEvents_OnStartingATSyncEventHandler OnStartingATSync;
    }
    
    /// <summary>
    /// Dual interface for the manager object. It is the entry point that yields the CONNECTIONINFO
    /// records and the device objects.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("1C7DC544-98C8-4631-973F-79798648AC02")]
    public interface IMobileDeviceManager {
        
        /// <summary>
        /// Returns the connections selected by the MediaState mask as a managed array of
        /// CONNECTIONINFO records. Each element can then be passed by ref to the other methods
        /// here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(MobileDeviceLibraryLib.CONNECTIONINFO))]
        System.Array EnumConnections([System.Runtime.InteropServices.In()] MobileDeviceLibraryLib.MediaState uMState);
        
        /// <summary>
        /// The result is already typed as the MobileDevice coclass interface, so both the
        /// IMobileDevice methods and the events are reachable from it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MobileDeviceLibraryLib.MobileDevice InitializeDevice([System.Runtime.InteropServices.In()] ref MobileDeviceLibraryLib.CONNECTIONINFO pciConn);
        
        /// <summary>
        /// Like InitializeDevice, but also passes a passkey string to the COM side, marshaled as a
        /// BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MobileDeviceLibraryLib.MobileDevice AuthenticateAndInitializeDevice([System.Runtime.InteropServices.In()] ref MobileDeviceLibraryLib.CONNECTIONINFO pciConn, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPasskey);
        
        /// <summary>
        /// The return has no MarshalAs, so BluetoothServices uses its default marshaling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        MobileDeviceLibraryLib.BluetoothServices EnumSupportedServices([System.Runtime.InteropServices.In()] ref MobileDeviceLibraryLib.CONNECTIONINFO pciConn);
        
        /// <summary>
        /// The VARIANT_BOOL result becomes a managed bool. A failed HRESULT surfaces as an
        /// exception, not as false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        bool IsConnectionAvailable([System.Runtime.InteropServices.In()] ref MobileDeviceLibraryLib.CONNECTIONINFO pciConn);
        
        /// <summary>
        /// A single byte, so the multiplier can only range from 0 to 255.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void SetDiscoveryTimeout([System.Runtime.InteropServices.In()] byte bTimeoutMultiplier);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void DeleteAuthentication([System.Runtime.InteropServices.In()] ref MobileDeviceLibraryLib.CONNECTIONINFO pciConn);
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void DeleteDeviceFiles([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrDeviceId);
        
        /// <summary>
        /// Takes the same identifier string as DeleteDeviceFiles, so it can be called first with
        /// the value later passed there.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        bool CanDeleteDeviceFiles([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrDeviceId);
    }
    
    /// <summary>
    /// Coclass interface with the same GUID as IMobileDeviceManager. CoClassAttribute lets new
    /// MobileDeviceManager() create MobileDeviceManagerClass, and it adds the device enumeration
    /// events.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1C7DC544-98C8-4631-973F-79798648AC02")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(MobileDeviceLibraryLib.MobileDeviceManagerClass))]
    public interface MobileDeviceManager : MobileDeviceLibraryLib.IMobileDeviceManager, MobileDeviceLibraryLib._IMDMDeviceEnumEvents_Event {
    }
    
    /// <summary>
    /// Creates the manager COM object with this GUID. Its event source is the interface named in
    /// ComSourceInterfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("DF894269-87F9-4243-89F0-D63090D7BF97")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("MobileDeviceLibraryLib._IMDMDeviceEnumEvents\0\0")]
    public class MobileDeviceManagerClass : MobileDeviceLibraryLib.IMobileDeviceManager, MobileDeviceLibraryLib.MobileDeviceManager, MobileDeviceLibraryLib._IMDMDeviceEnumEvents_Event {
        
        /// <summary>
        /// Same marshaling as the interface declaration: the SAFEARRAY of records becomes a managed
        /// array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(MobileDeviceLibraryLib.CONNECTIONINFO))]
        public virtual extern System.Array EnumConnections([System.Runtime.InteropServices.In()] MobileDeviceLibraryLib.MediaState uMState);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern MobileDeviceLibraryLib.MobileDevice InitializeDevice([System.Runtime.InteropServices.In()] ref MobileDeviceLibraryLib.CONNECTIONINFO pciConn);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern MobileDeviceLibraryLib.MobileDevice AuthenticateAndInitializeDevice([System.Runtime.InteropServices.In()] ref MobileDeviceLibraryLib.CONNECTIONINFO pciConn, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPasskey);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern MobileDeviceLibraryLib.BluetoothServices EnumSupportedServices([System.Runtime.InteropServices.In()] ref MobileDeviceLibraryLib.CONNECTIONINFO pciConn);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern bool IsConnectionAvailable([System.Runtime.InteropServices.In()] ref MobileDeviceLibraryLib.CONNECTIONINFO pciConn);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void SetDiscoveryTimeout([System.Runtime.InteropServices.In()] byte bTimeoutMultiplier);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void DeleteAuthentication([System.Runtime.InteropServices.In()] ref MobileDeviceLibraryLib.CONNECTIONINFO pciConn);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void DeleteDeviceFiles([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrDeviceId);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern bool CanDeleteDeviceFiles([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrDeviceId);
        
        /// <summary>
        /// The runtime registers the handler with the COM source interface when the handler is
        /// added, and removes it again when the handler is removed.
        /// </summary>
        public virtual extern event MobileDeviceLibraryLib._IMDMDeviceEnumEvents_OnDeviceDetailsAvailableEventHandler OnDeviceDetailsAvailable;
        
        public virtual extern event MobileDeviceLibraryLib._IMDMDeviceEnumEvents_OnDeviceDetailsChangedEventHandler OnDeviceDetailsChanged;
    }
}
