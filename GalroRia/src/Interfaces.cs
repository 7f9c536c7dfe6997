#pragma warning disable 1591

namespace GalroRia
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;


    /// <summary>
    /// The interop layer calls this interface only through IDispatch, and the type library marks
    /// it dispatchable. Each call is resolved by its DispId,
    /// not by its position or name, so a DispId must match the type library exactly. The gaps in
    /// the numbering (9, 13, 23, 34, 45, 46) have to stay; renumbering would send calls to the
    /// wrong member.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("F3A52698-2C13-43A9-AEDF-56022EA67C68")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DVallerix
    {

        /// <summary>
        /// The folder the server works in; set before StartServer.
        /// </summary>
        [DispId(1)]
        string WorkingPath
        {
            // InternalCall marks each accessor as supplied by the runtime, which forwards it to
            // the COM object. BStr converts between a .NET string and a COM BSTR in both
            // directions.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The product family served, one of familyOfProducts as a short.
        /// </summary>
        [DispId(2)]
        short Family
        {
            // Family travels as a short, so a familyOfProducts value must be cast first. For
            // example, (short)familyOfProducts.Fit sends 9.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Over IDispatch a bool result arrives as a VARIANT_BOOL and the interop layer turns it
        /// back into a .NET bool.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool StartServer();

        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool StopServer();

        /// <summary>
        /// ClearLogs takes the same terminal and coupon range as GetLoggedCoupons, so a caller can
        /// read a range and then clear that same range.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ClearLogs(
            int TerminalId, 
            int initialCoupon, 
            int finalCoupon);

        /// <summary>
        /// The address goes across as a BSTR. The terminal is then known to the component by
        /// TerminalId, which the later per-terminal calls pass.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool AddTerminal(
            int TerminalId, 
            [MarshalAs(UnmanagedType.BStr)]
            string address);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool RemoveTerminal(int TerminalId);

        /// <summary>
        /// The result comes back as a COM interface pointer wrapped in a runtime callable wrapper,
        /// typed as Coupons.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Coupons GetLoggedCoupons(
            int TerminalId, 
            int initialCoupon, 
            int finalCoupon);

        /// <summary>
        /// Dispatch calls pass arguments by position, so the order here must match the component
        /// exactly. Swapping two neighbours of the same type, such as taxIndex and Department,
        /// would still compile but send the wrong values. Currency marshals a decimal as COM
        /// CURRENCY, a 64-bit integer scaled by 10,000 that keeps four decimal places. For example,
        /// a price of 12.3456 travels as 123456.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddProductEntry(
            [MarshalAs(UnmanagedType.BStr)]
            string Code, 
            [MarshalAs(UnmanagedType.BStr)]
            string Description, 
            [MarshalAs(UnmanagedType.Currency)]
            decimal price, 
            short taxIndex, 
            short Department, 
            int StockAmount, 
            int flags, 
            short keyGroup, 
            [MarshalAs(UnmanagedType.Currency)]
            decimal costPrice, 
            int margin, 
            short grpDepto, 
            int commission, 
            short remoteNumber, 
            int minimumStock, 
            int idealStock);

        /// <summary>
        /// The table argument takes a tableId value cast to short. For example,
        /// (short)tableId.ProductBase sends 1.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int InsertTable(int TerminalId, short table);

        /// <summary>
        /// InitializeUpdate returns nothing, so the result of the work it starts is not in its
        /// return value.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void InitializeUpdate(short table);

        /// <summary>
        /// WaitForOperation and GetOperationStatus both take no operation id, so they refer to
        /// whatever operation the component is tracking at that moment.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int WaitForOperation(int timeOut);

        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetOperationStatus();

        /// <summary>
        /// The 17 arguments go by position like the product entry. currentDebt and debtLimit use
        /// four-place CURRENCY, and hasLimite arrives as a VARIANT_BOOL.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddClientEntry(
            int key, 
            [MarshalAs(UnmanagedType.BStr)]
            string ClientId, 
            [MarshalAs(UnmanagedType.BStr)]
            string Name, 
            [MarshalAs(UnmanagedType.BStr)]
            string address1, 
            [MarshalAs(UnmanagedType.BStr)]
            string address2, 
            short Status, 
            [MarshalAs(UnmanagedType.BStr)]
            string localArea, 
            [MarshalAs(UnmanagedType.BStr)]
            string city, 
            [MarshalAs(UnmanagedType.BStr)]
            string state, 
            [MarshalAs(UnmanagedType.BStr)]
            string zip, 
            [MarshalAs(UnmanagedType.BStr)]
            string fone1, 
            [MarshalAs(UnmanagedType.BStr)]
            string fone2, 
            [MarshalAs(UnmanagedType.BStr)]
            string contact, 
            [MarshalAs(UnmanagedType.BStr)]
            string email, 
            [MarshalAs(UnmanagedType.Currency)]
            decimal currentDebt, 
            [MarshalAs(UnmanagedType.Currency)]
            decimal debtLimit, 
            bool hasLimite);

        /// <summary>
        /// profile is a short where userProfile has values 1 and 2. For example,
        /// (short)userProfile.ManagerProfile sends 1.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddOperatorEntry(
            [MarshalAs(UnmanagedType.BStr)]
            string id, 
            [MarshalAs(UnmanagedType.BStr)]
            string Name, 
            [MarshalAs(UnmanagedType.BStr)]
            string password, 
            short profile, 
            int permissions);

        /// <summary>
        /// ReadTable has the same argument shape as InsertTable and UpdateTable: a terminal id and
        /// a tableId value cast to short.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ReadTable(int TerminalId, short table);

        /// <summary>
        /// Number and Tax are shorts; flags is a plain int whose bits are not named by any enum
        /// here.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddDepartmentEntry(
            short Number, 
            [MarshalAs(UnmanagedType.BStr)]
            string Description, 
            int flags, 
            short Tax);

        /// <summary>
        /// Compared with AddProductEntry, only the leading action short is added. The remaining
        /// fifteen arguments keep the same order and types.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int UpdateProductEntry(
            short action, 
            [MarshalAs(UnmanagedType.BStr)]
            string Code, 
            [MarshalAs(UnmanagedType.BStr)]
            string Description, 
            [MarshalAs(UnmanagedType.Currency)]
            decimal price, 
            short taxIndex, 
            short Department, 
            int StockAmount, 
            int flags, 
            short keyGroup, 
            [MarshalAs(UnmanagedType.Currency)]
            decimal costPrice, 
            int margin, 
            short grpDepto, 
            int commission, 
            short remoteNumber, 
            int minimumStock, 
            int idealStock);

        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int UpdateTable(int TerminalId, short table);

        /// <summary>
        /// The operationId passed here is the same kind of number that OnOperationComplete reports
        /// back with the terminal id.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int DoGenericOperation(int TerminalId, int operationId);

        /// <summary>
        /// VoidReadTable has the same terminal and table shape as ReadTable.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int VoidReadTable(int TerminalId, short table);

        /// <summary>
        /// VoidInsertTable has the same terminal and table shape as InsertTable.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int VoidInsertTable(int TerminalId, short table);

        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddSalesmanEntry(
            [MarshalAs(UnmanagedType.BStr)]
            string id, 
            [MarshalAs(UnmanagedType.BStr)]
            string Name, 
            int commission);

        [DispId(28)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddDepartmentGroupEntry(
            short Number, 
            [MarshalAs(UnmanagedType.BStr)]
            string Name);

        [DispId(29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddTenderingTypeEntry(
            [MarshalAs(UnmanagedType.BStr)]
            string tenderingName, 
            int flags);

        /// <summary>
        /// transactionId is the number that GetTransactionStatus takes and that
        /// OnTransactionComplete reports.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int VoidTransaction(int transactionId);

        [DispId(31)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddMessageEntry(
            [MarshalAs(UnmanagedType.BStr)]
            string text, 
            short type, 
            int flags);

        [DispId(32)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddAssemblyItemEntry(
            [MarshalAs(UnmanagedType.BStr)]
            string productCode, 
            [MarshalAs(UnmanagedType.BStr)]
            string partCode, 
            int partQuantity);

        /// <summary>
        /// type is a short where typeOfTax runs from 0 (NA) to 8 (SN). For example,
        /// (short)typeOfTax.ISS sends 2.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddTaxEntry(
            int taxValue, 
            short taxIndex, 
            short type);

        /// <summary>
        /// The result is a TCPBoards collection interface, and each entry it lists is described by
        /// TCPBoardInfo.
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TCPBoards SearchTerminals();

        /// <summary>
        /// [In] marshals the TCPBoardInfo toward the component only, so changes the component makes
        /// are not copied back into the caller's object.
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetTerminalInfo(
            [MarshalAs(UnmanagedType.Interface)]
            [In()]
            TCPBoardInfo terminalInfo);

        [DispId(37)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetTransactionStatus(int transaction);

        /// <summary>
        /// GetVersion returns the version as a double rather than a string.
        /// </summary>
        [DispId(38)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double GetVersion();

        /// <summary>
        /// GetFITConfig looks the terminal up by MAC address text and returns a FitConfiguration.
        /// That call is how a caller obtains one, since FitConfiguration cannot be created with
        /// new.
        /// </summary>
        [DispId(39)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FitConfiguration GetFITConfig(
            [MarshalAs(UnmanagedType.BStr)]
            string mac);

        /// <summary>
        /// FwUpdate names the terminal by IP address, port and MAC address together, and the
        /// firmware by a file path.
        /// </summary>
        [DispId(40)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short FwUpdate(
            [MarshalAs(UnmanagedType.BStr)]
            string file, 
            [MarshalAs(UnmanagedType.BStr)]
            string ip, 
            int port, 
            [MarshalAs(UnmanagedType.BStr)]
            string mac);

        /// <summary>
        /// SetFitTerminalInfo takes the MAC address text plus a FitConfiguration marshaled in one
        /// direction only, like SetTerminalInfo.
        /// </summary>
        [DispId(41)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetFitTerminalInfo(
            [MarshalAs(UnmanagedType.BStr)]
            string mac, 
            [MarshalAs(UnmanagedType.Interface)]
            [In()]
            FitConfiguration terminalInfo);

        /// <summary>
        /// This differs from AddProductEntry in several ways. It adds unity after Description and
        /// takes margin as CURRENCY instead of int. It adds Discount and drops keyGroup and
        /// grpDepto. The two must not be mixed up when passing arguments by position.
        /// </summary>
        [DispId(42)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddProductEntryEx(
            [MarshalAs(UnmanagedType.BStr)]
            string Code, 
            [MarshalAs(UnmanagedType.BStr)]
            string Description, 
            [MarshalAs(UnmanagedType.BStr)]
            string unity, 
            [MarshalAs(UnmanagedType.Currency)]
            decimal price, 
            short taxIndex, 
            short Department, 
            int StockAmount, 
            int flags, 
            [MarshalAs(UnmanagedType.Currency)]
            decimal costPrice, 
            [MarshalAs(UnmanagedType.Currency)]
            decimal margin, 
            [MarshalAs(UnmanagedType.Currency)]
            decimal Discount, 
            int commission, 
            short remoteNumber, 
            int minimumStock, 
            int idealStock);

        /// <summary>
        /// This extends AddSalesmanEntry with contact fields, a short Number, a nick and a CURRENCY
        /// total. id, Name and commission keep their meaning from the shorter call.
        /// </summary>
        [DispId(43)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddSalesmanEntryEx(
            [MarshalAs(UnmanagedType.BStr)]
            string id, 
            [MarshalAs(UnmanagedType.BStr)]
            string Name, 
            [MarshalAs(UnmanagedType.BStr)]
            string address, 
            [MarshalAs(UnmanagedType.BStr)]
            string complement, 
            [MarshalAs(UnmanagedType.BStr)]
            string phone, 
            [MarshalAs(UnmanagedType.BStr)]
            string contact, 
            [MarshalAs(UnmanagedType.BStr)]
            string email, 
            short Number, 
            [MarshalAs(UnmanagedType.BStr)]
            string nick, 
            int commission, 
            [MarshalAs(UnmanagedType.Currency)]
            decimal total);

        /// <summary>
        /// Unlike AddOperatorEntry, the profile here is a BSTR rather than a short, so the
        /// userProfile enum values do not fit it directly. This call also has no permissions
        /// argument.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddOperatorEntryEx(
            [MarshalAs(UnmanagedType.BStr)]
            string id, 
            [MarshalAs(UnmanagedType.BStr)]
            string Name, 
            [MarshalAs(UnmanagedType.BStr)]
            string address, 
            [MarshalAs(UnmanagedType.BStr)]
            string complement, 
            [MarshalAs(UnmanagedType.BStr)]
            string phone, 
            [MarshalAs(UnmanagedType.BStr)]
            string contact, 
            [MarshalAs(UnmanagedType.BStr)]
            string email, 
            short Number, 
            [MarshalAs(UnmanagedType.BStr)]
            string nick, 
            [MarshalAs(UnmanagedType.BStr)]
            string password, 
            [MarshalAs(UnmanagedType.BStr)]
            string profile);

        /// <summary>
        /// The unit is described by two strings, its short name and its type.
        /// </summary>
        [DispId(47)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddMeasureUnityEntry(
            [MarshalAs(UnmanagedType.BStr)]
            string shortName, 
            [MarshalAs(UnmanagedType.BStr)]
            string type);

        /// <summary>
        /// DescriptionFail is passed by reference as a BSTR, so the caller must supply a string
        /// variable. After the call, that variable holds whatever text the component wrote back.
        /// </summary>
        [DispId(48)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int WriteFlash(
            [MarshalAs(UnmanagedType.BStr)]
            string Cmd, 
            [MarshalAs(UnmanagedType.BStr)]
            string FilePath, 
            [MarshalAs(UnmanagedType.BStr)]
            string SerialPort, 
            [MarshalAs(UnmanagedType.BStr)]
            ref string DescriptionFail);
    }

    // *********************************************************************//
    // DISPINTERFACE: _DVallerixEvents
    // Guid: E32882C8-B54D-4B0E-BF3E-4A13D762616C
    // *********************************************************************//
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("E32882C8-B54D-4B0E-BF3E-4A13D762616C")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DVallerixEvents
    {

        /// <summary>
        /// The component raises each event by calling these members through IDispatch on the sink,
        /// and the DispId selects which one runs. The numbers 1 to 5 must therefore match the
        /// component.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnSalesArrive(int TerminalId);

        /// <summary>
        /// failed arrives as a VARIANT_BOOL and tells whether sending the table to the terminal
        /// went wrong.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnTerminalUpdate(int TerminalId, short table, bool failed);

        /// <summary>
        /// OnTableReceived has the same shape as OnTerminalUpdate but reports a table read from the
        /// terminal.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnTableReceived(int TerminalId, short table, bool failed);

        /// <summary>
        /// operationId matches the one passed to DoGenericOperation.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnOperationComplete(int TerminalId, int operationId, bool failed);

        /// <summary>
        /// OnTransactionComplete carries no terminal id; the transaction is identified only by its
        /// number.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnTransactionComplete(int transactionId, bool failed);
    }

    // *********************************************************************//
    // Coclass interface: Vallerix, over _DVallerix and its events
    // *********************************************************************//
    [ComImport()]
    [Guid("6030FA25-BEDF-4964-B892-565AF96D089D")]
    [CoClass(typeof(VallerixClass))]
    public interface Vallerix : _DVallerix, _DVallerixEvents_Event
    {
    }

    /// <summary>
    /// The .NET events of _DVallerixEvents; _DVallerixEvents_EventProvider connects each handler
    /// to the component's connection point.
    /// </summary>
    [ComEventInterface(typeof(_DVallerixEvents), typeof(_DVallerixEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DVallerixEvents_Event
    {
        /// <summary>
        /// Adding or removing a handler on these events goes through the provider named on the
        /// ComEventInterface attribute. The events carry no state of their own.
        /// </summary>
        event _DVallerixEvents_OnSalesArriveEventHandler OnSalesArrive;

        event _DVallerixEvents_OnTerminalUpdateEventHandler OnTerminalUpdate;

        event _DVallerixEvents_OnTableReceivedEventHandler OnTableReceived;

        event _DVallerixEvents_OnOperationCompleteEventHandler OnOperationComplete;

        event _DVallerixEvents_OnTransactionCompleteEventHandler OnTransactionComplete;
    }

    /// <summary>
    /// The CoClass attribute lets `new Coupons()` create CouponsClass. Its members come entirely
    /// from ICoupons.
    /// </summary>
    [ComImport()]
    [Guid("1EB2B22F-F352-4AAC-A0AF-25935975EE31")]
    [CoClass(typeof(CouponsClass))]
    public interface Coupons : ICoupons
    {
    }

    /// <summary>
    /// Like Coupons, the CoClass attribute maps `new Payments()` to PaymentsClass.
    /// </summary>
    [ComImport()]
    [Guid("4AF11F3D-FF91-4737-B6CB-EE9188DBF7FA")]
    [CoClass(typeof(PaymentsClass))]
    public interface Payments : IPayments
    {
    }

    /// <summary>
    /// Like Coupons, the CoClass attribute maps `new RegisteredItems()` to RegisteredItemsClass.
    /// </summary>
    [ComImport()]
    [Guid("0539AA9C-D15E-4643-A80D-47A3C4E670C6")]
    [CoClass(typeof(RegisteredItemsClass))]
    public interface RegisteredItems : IRegisteredItems
    {
    }

    /// <summary>
    /// SearchTerminals returns this type. The CoClass attribute maps `new TCPBoards()` to
    /// TCPBoardsClass.
    /// </summary>
    [ComImport()]
    [Guid("0F99FDF5-9EB2-48E4-89FA-6D1933834494")]
    [CoClass(typeof(TCPBoardsClass))]
    public interface TCPBoards : ITCPBoards
    {
    }

    /// <summary>
    /// One terminal found on the network, as SearchTerminals lists it.
    /// </summary>
    [ComImport()]
    [Guid("88D21D32-6C93-4501-AC70-86AC8B6EABAF")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(TCPBoardInfoClass))]
    public interface TCPBoardInfo
    {
        /// <summary>
        /// No InterfaceType is given, so this ComImport interface is dual. Calls then go through
        /// the vtable in declaration order, so reordering or inserting members would shift every
        /// later slot.
        /// </summary>
        [DispId(1)]
        string GateWay { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(2)]
        int IdleTimeOut { get; set; }

        [DispId(3)]
        string IPAddress { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// A short holds -32768 to 32767, so a port number above 32767 does not fit in this
        /// property as a positive value.
        /// </summary>
        [DispId(4)]
        short LocalPort { get; set; }

        [DispId(5)]
        string MacAddress { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Mode is a single byte, so only values 0 to 255 can be stored.
        /// </summary>
        [DispId(6)]
        byte Mode { get; set; }

        [DispId(7)]
        short Model { get; set; }

        [DispId(8)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(9)]
        string PeerAddress { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// PeerPort has the same short range limit as LocalPort.
        /// </summary>
        [DispId(10)]
        short PeerPort { get; set; }

        [DispId(11)]
        string SubNet { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(12)]
        string Version { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// The serial ports of a FIT terminal. Every value travels as text: the index of the setting
    /// for baud rate, parity, size, stop bits and handshaking, "1" or "0" for enabled, and the
    /// timeout itself.
    /// </summary>
    [ComImport()]
    [Guid("02A60D87-CFD4-45FF-892F-101E3B9008DA")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IFitConfiguration
    {
        /// <summary>
        /// Like TCPBoardInfo, this interface is dual with vtable slots in declaration order. The
        /// COM1 block and the COM2 block must keep their order, with DispIds 1 to 7 and 8 to 14.
        /// </summary>
        [DispId(1)]
        string COM1_baudrate { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(2)]
        string COM1_enabled { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(3)]
        string COM1_parity { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(4)]
        string COM1_size { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(5)]
        string COM1_stopbit { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(6)]
        string COM1_handshaking { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(7)]
        string COM1_timeout { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(8)]
        string COM2_baudrate { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(9)]
        string COM2_enabled { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(10)]
        string COM2_parity { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(11)]
        string COM2_size { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(12)]
        string COM2_stopbit { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(13)]
        string COM2_handshaking { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(14)]
        string COM2_timeout { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// There is no CoClass attribute here, so `new FitConfiguration()` does not compile and
    /// instances come from the component.
    /// </summary>
    [ComImport()]
    [Guid("47EB6197-0589-4908-AE2E-4622D6D3464C")]
    public interface FitConfiguration : IFitConfiguration
    {
    }

    /// <summary>
    /// These delegates are ComVisible(false) because COM never sees them; they exist only for .NET
    /// event wiring. Their parameter lists must match the matching _DVallerixEvents members exactly.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVallerixEvents_OnOperationCompleteEventHandler(int TerminalId, int operationId, bool failed);

    /// <summary>
    /// Each delegate below matches an event member of _DVallerixEvents with the same name.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVallerixEvents_OnSalesArriveEventHandler(int TerminalId);

    [ComVisible(false)]
    public delegate void _DVallerixEvents_OnTableReceivedEventHandler(int TerminalId, short table, bool failed);

    [ComVisible(false)]
    public delegate void _DVallerixEvents_OnTerminalUpdateEventHandler(int TerminalId, short table, bool failed);

    [ComVisible(false)]
    public delegate void _DVallerixEvents_OnTransactionCompleteEventHandler(int transactionId, bool failed);

    /// <summary>
    /// The __MIDL___MIDL_itf_Vallerix enums duplicate the named enums below value for value. If the
    /// two disagree, the same number would mean different things depending on which enum a caller
    /// uses, so change both together.
    /// </summary>
    public enum __MIDL___MIDL_itf_Vallerix_0000_0001
    {
        /// <summary>
        /// Values run from 1 to 9 with no gaps, mirroring familyOfProducts.
        /// </summary>
        SB2000 = 1,
        SB3010 = 2,
        Jakarta = 3,
        PelrizoPos = 4,
        PelrizoPos_TCP = 5,
        PelrizoFood = 6,
        PelrizoSale = 7,
        PelrizoService = 8,
        Fit = 9,
    }

    public enum __MIDL___MIDL_itf_Vallerix_0000_0002
    {
        /// <summary>
        /// Values run from 0 to 8, mirroring typeOfTax.
        /// </summary>
        NA = 0,
        ICMS = 1,
        ISS = 2,
        II = 3,
        FF = 4,
        NN = 5,
        SI = 6,
        SF = 7,
        SN = 8,
    }

    public enum __MIDL___MIDL_itf_Vallerix_0000_0003
    {
        /// <summary>
        /// Values run from 1 to 5, mirroring itemStatus.
        /// </summary>
        Confirmed = 1,
        Canceled = 2,
        Returned = 3,
        Repayment = 4,
        EPayment = 5,
    }

    public enum __MIDL___MIDL_itf_Vallerix_0000_0004
    {
        /// <summary>
        /// Values are powers of two, mirroring productFlags.
        /// </summary>
        ByWeight = 1,
        ByVolume = 2,
        WithThreeDecimalDigits = 4,
    }

    public enum __MIDL___MIDL_itf_Vallerix_0000_0005
    {
        /// <summary>
        /// Values run from 0 to 21 with no gaps, mirroring tableId.
        /// </summary>
        NoBase = 0,
        ProductBase = 1,
        ClientBase = 2,
        OperatorBase = 3,
        DepartmentBase = 4,
        TributeBase = 5,
        SalesmenBase = 6,
        GroupDepartmentBase = 7,
        TenderingTypesBase = 8,
        TerminalInfoBase = 9,
        MessageBase = 10,
        AssemblyBase = 11,
        LogoBase = 12,
        FullDataBase = 13,
        StockBase = 14,
        SalesLogBase = 15,
        DosificacionBase = 16,
        ProvidersBase = 17,
        KeyConfigBase = 18,
        SystemConfigBase = 19,
        StockChangeBase = 20,
        MeasureUnityBase = 21,
    }

    public enum __MIDL___MIDL_itf_Vallerix_0000_0006
    {
        /// <summary>
        /// TcpIpInterface is 0, so it is the default value of this enum.
        /// </summary>
        TcpIpInterface = 0,
        SerialRS232Interface = 1,
    }

    public enum __MIDL___MIDL_itf_Vallerix_0000_0007
    {
        /// <summary>
        /// Values 1 and 2, mirroring userProfile.
        /// </summary>
        ManagerProfile = 1,
        OperatorProfile = 2,
    }

    /// <summary>
    /// This enum must keep the same values as __MIDL___MIDL_itf_Vallerix_0000_0001. The numbering
    /// starts at 1, so 0 is not a valid family.
    /// </summary>
    public enum familyOfProducts
    {
        SB2000 = 1,
        SB3010 = 2,
        Jakarta = 3,
        PelrizoPos = 4,
        PelrizoPos_TCP = 5,
        PelrizoFood = 6,
        PelrizoSale = 7,
        PelrizoService = 8,
        Fit = 9,
    }

    /// <summary>
    /// No member is 0, so default(itemStatus) names no status. An unset field of this type
    /// therefore prints as "0".
    /// </summary>
    public enum itemStatus
    {
        Confirmed = 1,
        Canceled = 2,
        Returned = 3,
        Repayment = 4,
        EPayment = 5,
    }

    /// <summary>
    /// Each value is a single bit, so values can be combined with bitwise OR. For example, ByWeight
    /// | WithThreeDecimalDigits gives 5. The enum has no Flags attribute, so 5.ToString() prints
    /// "5" rather than the two names.
    /// </summary>
    public enum productFlags
    {
        ByWeight = 1,
        ByVolume = 2,
        WithThreeDecimalDigits = 4,
    }

    /// <summary>
    /// Zero (NoBase) is the only value with no table. The other values run 1 to 21 without gaps and
    /// must keep the same numbers as __MIDL___MIDL_itf_Vallerix_0000_0005.
    /// </summary>
    public enum tableId
    {
        NoBase = 0,
        ProductBase = 1,
        ClientBase = 2,
        OperatorBase = 3,
        DepartmentBase = 4,
        TributeBase = 5,
        SalesmenBase = 6,
        GroupDepartmentBase = 7,
        TenderingTypesBase = 8,
        TerminalInfoBase = 9,
        MessageBase = 10,
        AssemblyBase = 11,
        LogoBase = 12,
        FullDataBase = 13,
        StockBase = 14,
        SalesLogBase = 15,
        DosificacionBase = 16,
        ProvidersBase = 17,
        KeyConfigBase = 18,
        SystemConfigBase = 19,
        StockChangeBase = 20,
        MeasureUnityBase = 21,
    }

    /// <summary>
    /// NA is 0, so it is the default value of an unset typeOfTax.
    /// </summary>
    public enum typeOfTax
    {
        NA = 0,
        ICMS = 1,
        ISS = 2,
        II = 3,
        FF = 4,
        NN = 5,
        SI = 6,
        SF = 7,
        SN = 8,
    }

    /// <summary>
    /// These two values fit the short profile of AddOperatorEntry once cast. They do not fit the
    /// string profile of AddOperatorEntryEx.
    /// </summary>
    public enum userProfile
    {
        ManagerProfile = 1,
        OperatorProfile = 2,
    }
}

#pragma warning restore 1591
