/*
 * Declares managed bindings to a registered COM component: creatable COM classes whose members
 * have no C# bodies and are carried out by the runtime's COM interop, the dual dispatch interfaces
 * they implement, a transport enum and one plain managed class. VallerixClass holds nearly all of
 * the callable members. They take terminal ids, table numbers and entry fields, return status
 * values, and raise events through its event source interface. Some of its methods return
 * collection objects (Coupons, TCPBoards) that callers walk with foreach. Each collection type
 * exposes the same dispatch id -4 GetEnumerator, which EnumeratorToEnumVariantMarshaler turns from
 * the component's IEnumVARIANT into a managed IEnumerator. TCPBoardInfoClass is filled in managed
 * code and handed to SetTerminalInfo as a COM interface.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace GalroRia
{

	/// <summary>
	/// Because of ComImport and Guid, new CouponsClass() makes the runtime create the COM object
	/// registered under this class id; if the component is not registered, construction throws a
	/// COMException. ClassInterface None means callers reach it only through its implemented
	/// interfaces.
	/// </summary>
	[Guid("B7F89D16-4668-4663-8524-4C0B1022DCDD"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class CouponsClass : ICoupons, Coupons, IEnumerable
	{
		/// <summary>
		/// Dispatch id -4 is the standard COM new-enumerator id, so foreach over the object lands
		/// here. The marshaler wraps the returned IEnumVARIANT as an IEnumerator whose Current is a
		/// plain object that the caller must cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		public extern virtual IEnumerator GetEnumerator();
	}

	/// <summary>
	/// The values are pinned explicitly, so reordering or adding members does not change the
	/// integer that each existing name stands for.
	/// </summary>
	public enum InterfaceType
	{
		TcpIpInterface = 0,
		SerialRS232Interface = 1
	}
	
	/// <summary>
	/// Created and enumerated exactly like CouponsClass; only the class id and implemented
	/// interfaces differ, so a change to the enumeration attributes has to be repeated on every
	/// collection class and its interface.
	/// </summary>
	[Guid("E4B92FE5-A504-46CC-B38A-D6AE8A9EBDDB"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	public class PaymentsClass : IPayments, Payments, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		public extern virtual IEnumerator GetEnumerator();
	}

	
	/// <summary>
	/// FControl marks this class as a control in the type library. ComSourceInterfaces names
	/// _DVallerixEvents as its outgoing interface, which is what makes the five events below
	/// subscribable with +=. Every member is bound by its DispId, so editing a DispId sends the
	/// call to a different member of the component.
	/// </summary>
	[ComImport, Guid("98A18CB1-5610-4AC6-A939-B0C1DC53648F"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("GalroRia._DVallerixEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	public class VallerixClass : _DVallerix, Vallerix, _DVallerixEvents_Event
	{
		/// <summary>
		/// The path crosses as a BSTR in both directions, on get and on set.
		/// </summary>
		[DispId(1)]
		public extern virtual string WorkingPath { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(2)]
		public extern virtual short Family { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

		/// <summary>
		/// Adding a handler with += subscribes through the _DVallerixEvents source, and -=
		/// unsubscribes. While a handler stays attached, its target object stays reachable from
		/// this instance.
		/// </summary>
		public virtual extern event _DVallerixEvents_OnSalesArriveEventHandler OnSalesArrive;

		public virtual extern event _DVallerixEvents_OnTerminalUpdateEventHandler OnTerminalUpdate;

		public virtual extern event _DVallerixEvents_OnTableReceivedEventHandler OnTableReceived;

		public virtual extern event _DVallerixEvents_OnOperationCompleteEventHandler OnOperationComplete;

		public virtual extern event _DVallerixEvents_OnTransactionCompleteEventHandler OnTransactionComplete;

		/// <summary>
		/// PreserveSig hands the component's result back as the return value instead of turning it
		/// into an exception, so callers must inspect the bool or int themselves. This holds for
		/// every method that follows.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
		public extern virtual bool StartServer();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
		public extern virtual bool StopServer();
		
		/// <summary>
		/// Takes the same terminal and coupon-range triple as GetLoggedCoupons, so a range can be
		/// read back before it is cleared.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
		public extern virtual int ClearLogs(int TerminalId, int initialCoupon, int finalCoupon);
		
		/// <summary>
		/// The address goes over as a BSTR; RemoveTerminal takes only the id, so the id is the
		/// handle for a terminal once it has been added.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
		public extern virtual bool AddTerminal(int TerminalId, [MarshalAs(UnmanagedType.BStr)] string address);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
		public extern virtual bool RemoveTerminal(int TerminalId);
		
		/// <summary>
		/// The result is a COM interface reference. Walk it with foreach, which goes through its
		/// dispatch id -4 GetEnumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual Coupons GetLoggedCoupons(int TerminalId, int initialCoupon, int finalCoupon);
		
		/// <summary>
		/// price and costPrice cross as COM CURRENCY, a 64-bit integer scaled by 10,000, so 12.5
		/// travels as 125000 and no digit past the fourth decimal place can be carried. margin is
		/// an int here.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
		public extern virtual int AddProductEntry([MarshalAs(UnmanagedType.BStr)] string Code, [MarshalAs(UnmanagedType.BStr)] string Description, [MarshalAs(UnmanagedType.Currency)] decimal price, short taxIndex, short Department, int StockAmount, int flags, short keyGroup, [MarshalAs(UnmanagedType.Currency)] decimal costPrice, int margin, short grpDepto, int commission, short remoteNumber, int minimumStock, int idealStock);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
		public extern virtual int InsertTable(int TerminalId, short table);
		
		/// <summary>
		/// Declared void, so no status comes back from this call; its outcome can only be seen
		/// through the other members.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
		public extern virtual void InitializeUpdate(short table);
		
		/// <summary>
		/// timeOut is passed through as it is; the managed side enforces no unit or limit on it.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
		public extern virtual int WaitForOperation(int timeOut);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(16)]
		public extern virtual short GetOperationStatus();
		
		/// <summary>
		/// Every argument is positional. Several adjacent string fields share a type
		/// (address1/address2, fone1/fone2), so swapping two of them still compiles and shows up
		/// only in the data the component stores. currentDebt and debtLimit use the same
		/// four-decimal CURRENCY conversion as product prices.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(17)]
		public extern virtual int AddClientEntry(int key, [MarshalAs(UnmanagedType.BStr)] string ClientId, [MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string address1, [MarshalAs(UnmanagedType.BStr)] string address2, short Status, [MarshalAs(UnmanagedType.BStr)] string localArea, [MarshalAs(UnmanagedType.BStr)] string city, [MarshalAs(UnmanagedType.BStr)] string state, [MarshalAs(UnmanagedType.BStr)] string zip, [MarshalAs(UnmanagedType.BStr)] string fone1, [MarshalAs(UnmanagedType.BStr)] string fone2, [MarshalAs(UnmanagedType.BStr)] string contact, [MarshalAs(UnmanagedType.BStr)] string email, [MarshalAs(UnmanagedType.Currency)] decimal currentDebt, [MarshalAs(UnmanagedType.Currency)] decimal debtLimit, bool hasLimite);
		
		/// <summary>
		/// profile is a short here, while AddOperatorEntryEx takes it as a string, so the two calls
		/// cannot share a profile value without converting it.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(18)]
		public extern virtual int AddOperatorEntry([MarshalAs(UnmanagedType.BStr)] string id, [MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string password, short profile, int permissions);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(19)]
		public extern virtual int ReadTable(int TerminalId, short table);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(20)]
		public extern virtual int AddDepartmentEntry(short Number, [MarshalAs(UnmanagedType.BStr)] string Description, int flags, short Tax);
		
		/// <summary>
		/// Same field list as AddProductEntry with a leading action argument. Its margin is an int,
		/// unlike the decimal margin of AddProductEntryEx.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(21)]
		public extern virtual int UpdateProductEntry(short action, [MarshalAs(UnmanagedType.BStr)] string Code, [MarshalAs(UnmanagedType.BStr)] string Description, [MarshalAs(UnmanagedType.Currency)] decimal price, short taxIndex, short Department, int StockAmount, int flags, short keyGroup, [MarshalAs(UnmanagedType.Currency)] decimal costPrice, int margin, short grpDepto, int commission, short remoteNumber, int minimumStock, int idealStock);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(22)]
		public extern virtual int UpdateTable(int TerminalId, short table);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(24)]
		public extern virtual int DoGenericOperation(int TerminalId, int operationId);
		
		/// <summary>
		/// Takes the same terminal and table pair as ReadTable, and VoidInsertTable mirrors
		/// InsertTable the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(25)]
		public extern virtual int VoidReadTable(int TerminalId, short table);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(26)]
		public extern virtual int VoidInsertTable(int TerminalId, short table);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(27)]
		public extern virtual int AddSalesmanEntry([MarshalAs(UnmanagedType.BStr)] string id, [MarshalAs(UnmanagedType.BStr)] string Name, int commission);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(28)]
		public extern virtual int AddDepartmentGroupEntry(short Number, [MarshalAs(UnmanagedType.BStr)] string Name);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(29)]
		public extern virtual int AddTenderingTypeEntry([MarshalAs(UnmanagedType.BStr)] string tenderingName, int flags);
		
		/// <summary>
		/// Identifies the transaction by the same kind of int id that GetTransactionStatus takes.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(30)]
		public extern virtual int VoidTransaction(int transactionId);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(31)]
		public extern virtual int AddMessageEntry([MarshalAs(UnmanagedType.BStr)] string text, short type, int flags);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(32)]
		public extern virtual int AddAssemblyItemEntry([MarshalAs(UnmanagedType.BStr)] string productCode, [MarshalAs(UnmanagedType.BStr)] string partCode, int partQuantity);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(33)]
		public extern virtual int AddTaxEntry(int taxValue, short taxIndex, short type);

		/// <summary>
		/// The returned TCPBoards collection offers Count as well as foreach enumeration.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(35)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual TCPBoards SearchTerminals();
    
		/// <summary>
		/// A managed TCPBoardInfoClass passed here reaches the component through a COM-callable
		/// wrapper, so the component reads its properties by calling back into managed code.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(36)]
		public extern virtual int SetTerminalInfo([In] [MarshalAs(UnmanagedType.Interface)] TCPBoardInfo terminalInfo);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(37)]
		public extern virtual short GetTransactionStatus(int transaction);
			
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(38)]
		public extern virtual double GetVersion();
				
		/// <summary>
		/// Returns the FitConfiguration type that SetFitTerminalInfo accepts, and both take the
		/// same mac string.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(39)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual FitConfiguration GetFITConfig([MarshalAs(UnmanagedType.BStr)] string mac);
		
		/// <summary>
		/// port is an int here, while TCPBoardInfoClass stores LocalPort and PeerPort as short.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(40)]
		public extern virtual short FwUpdate([MarshalAs(UnmanagedType.BStr)] string file, [MarshalAs(UnmanagedType.BStr)] string ip, int port, [MarshalAs(UnmanagedType.BStr)] string mac);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(41)]
		public extern virtual int SetFitTerminalInfo([MarshalAs(UnmanagedType.BStr)] string mac, [In] [MarshalAs(UnmanagedType.Interface)] FitConfiguration terminalInfo);
		
		/// <summary>
		/// Compared with AddProductEntry, this adds unity and Discount, drops keyGroup and
		/// grpDepto, and takes margin as a CURRENCY decimal rather than an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(42)]
		public extern virtual int AddProductEntryEx([MarshalAs(UnmanagedType.BStr)] string Code, [MarshalAs(UnmanagedType.BStr)] string Description, [MarshalAs(UnmanagedType.BStr)] string unity, [MarshalAs(UnmanagedType.Currency)] decimal price, short taxIndex, short Department, int StockAmount, int flags, [MarshalAs(UnmanagedType.Currency)] decimal costPrice, [MarshalAs(UnmanagedType.Currency)] decimal margin, [MarshalAs(UnmanagedType.Currency)] decimal Discount, int commission, short remoteNumber, int minimumStock, int idealStock);
	
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(43)]
		public extern virtual int AddSalesmanEntryEx([MarshalAs(UnmanagedType.BStr)] string id, [MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string address, [MarshalAs(UnmanagedType.BStr)] string complement, [MarshalAs(UnmanagedType.BStr)] string phone, [MarshalAs(UnmanagedType.BStr)] string contact, [MarshalAs(UnmanagedType.BStr)] string email, short Number, [MarshalAs(UnmanagedType.BStr)] string nick, int commission, [MarshalAs(UnmanagedType.Currency)] decimal total);
	
		/// <summary>
		/// Extends AddOperatorEntry with contact fields, and here profile is a string instead of a
		/// short.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(44)]
		public extern virtual int AddOperatorEntryEx([MarshalAs(UnmanagedType.BStr)] string id, [MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string address, [MarshalAs(UnmanagedType.BStr)] string complement, [MarshalAs(UnmanagedType.BStr)] string phone, [MarshalAs(UnmanagedType.BStr)] string contact, [MarshalAs(UnmanagedType.BStr)] string email, short Number, [MarshalAs(UnmanagedType.BStr)] string nick, [MarshalAs(UnmanagedType.BStr)] string password, [MarshalAs(UnmanagedType.BStr)] string profile);
	
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(47)]
		public extern virtual int AddMeasureUnityEntry([MarshalAs(UnmanagedType.BStr)] string shortName, [MarshalAs(UnmanagedType.BStr)] string type);
		
		/// <summary>
		/// DescriptionFail is passed by reference as a BSTR, so the component can replace it. Read
		/// it after the call, together with the int result.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(48)]
		public extern virtual int WriteFlash([MarshalAs(UnmanagedType.BStr)] string Cmd, [MarshalAs(UnmanagedType.BStr)] string FilePath, [MarshalAs(UnmanagedType.BStr)] string SerialPort, [MarshalAs(UnmanagedType.BStr)] ref string DescriptionFail);
	}

	/// <summary>
	/// The type library marks this as a dispatchable, non-extensible dual interface. Its members
	/// are bound by DispId.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("35E06955-501E-4A0C-8DB3-787916EA6719")]
	public interface ICoupons : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		IEnumerator GetEnumerator();
	}
		
	/// <summary>
	/// PaymentsClass implements this interface, so code that holds only an IPayments can still
	/// enumerate it with foreach.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport, Guid("FD2FF3AD-1682-4F9F-83CB-9C880A20AD7D")]
	public interface IPayments : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Follows the same create-then-foreach pattern as CouponsClass, with its own class id.
	/// </summary>
	[ComImport, Guid("6ACAD926-39C7-4BC0-BCC4-D1EA275CEC3F"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class RegisteredItemsClass : IRegisteredItems, RegisteredItems, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		public extern virtual IEnumerator GetEnumerator();
	}

	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("E73C315E-D69F-4EDC-83B6-A01AE8B4D669"), ComImport]
	public interface IRegisteredItems : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		IEnumerator GetEnumerator();
	}
	
	/// <summary>
	/// This is the only collection class in this file that adds a member besides GetEnumerator.
	/// </summary>
	[ComImport, Guid("B032BADA-66F0-4CB4-9969-F09E48A5328E"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class TCPBoardsClass : ITCPBoards, TCPBoards, IEnumerable
	{
		/// <summary>
		/// Read-only. A caller can check for zero boards before enumerating, for example after
		/// SearchTerminals.
		/// </summary>
		[DispId(1)]
		public extern virtual int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		public extern virtual IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Declares both Count and the enumerator, so code holding only the interface needs no cast to
	/// reach either one.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("F21A46D7-FE65-43E2-BE77-1B1314C68C5B"), ComImport]
	public interface ITCPBoards : IEnumerable
	{
		[DispId(1)]
		int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		IEnumerator GetEnumerator();
	}
	
	/// <summary>
	/// A plain managed class, not a COM object, so a board description can be built without
	/// the component.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class TCPBoardInfoClass : TCPBoardInfo
	{
		/// <summary>
		/// Auto-properties start at their defaults: null for strings, 0 for numbers. Any field left
		/// unset reaches SetTerminalInfo as null or 0.
		/// </summary>
		public virtual string GateWay { get; set; }
		public virtual int IdleTimeOut { get; set; }
		public virtual string IPAddress { get; set; }
		/// <summary>
		/// Being a short, it holds only -32768 to 32767. An unchecked cast of port 50000 stores
		/// 50000 - 65536 = -15536.
		/// </summary>
		public virtual short LocalPort { get; set; }
		public virtual string MacAddress { get; set; }
		/// <summary>
		/// A byte, so only values 0 to 255 can be stored.
		/// </summary>
		public virtual byte Mode { get; set; }
		public virtual short Model { get; set; }
		public virtual string Name { get; set; }
		public virtual string PeerAddress { get; set; }
		public virtual short PeerPort { get; set; }
		public virtual string SubNet { get; set; }
		public virtual string Version { get; set; }
	}
}
