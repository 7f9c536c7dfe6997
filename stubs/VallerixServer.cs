// Stand-in for the Vallerix control's server (a COM server driving terminals on the network),
// which cannot run here. Compiled into AxInterop.GalroRia only when not building on Windows; the
// AxHost stand-in creates it. Its network is the file terminals.txt in the working path, one
// terminal a line: name;model;ip;mac;version;localPort; a stopped server finds none. It keeps each listed terminal's
// configuration in memory, and "writes" firmware by copying the image into the working path.
// Members that the program does not call throw NotSupportedException.
namespace AxGalroRia
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using GalroRia;

    internal class VallerixServer : _DVallerix
    {
        internal readonly List<_DVallerixEvents> sinks = new List<_DVallerixEvents>();
        private readonly Dictionary<string, FitConfiguration> configs = new Dictionary<string, FitConfiguration>();
        private int operations;
        private bool running;

        public string WorkingPath { get; set; }

        public short Family { get; set; }

        public bool StartServer()
        {
            this.running = this.WorkingPath != null && Directory.Exists(this.WorkingPath);
            return this.running;
        }

        public bool StopServer()
        {
            this.running = false;
            return true;
        }

        public double GetVersion()
        {
            return 1.0;
        }

        public TCPBoards SearchTerminals()
        {
            return new Boards(this.running ? this.readTerminals() : new List<TCPBoardInfo>());
        }

        public FitConfiguration GetFITConfig(string mac)
        {
            if (this.indexOf(mac, null) == 0)
            {
                return null;
            }
            FitConfiguration kept;
            return copy(this.configs.TryGetValue(mac, out kept) ? kept : new Configuration());
        }

        public int SetFitTerminalInfo(string mac, FitConfiguration terminalInfo)
        {
            int terminal = this.indexOf(mac, null);
            if (terminal != 0)
            {
                this.configs[mac] = copy(terminalInfo);
            }
            foreach (_DVallerixEvents sink in this.sinks.ToArray())
            {
                sink.OnTerminalUpdate(terminal, (short)tableId.TerminalInfoBase, terminal == 0);
            }
            return terminal == 0 ? 1 : 0;
        }

        /// <summary>
        /// 0 when sent; 1: no listed terminal has that ip and mac; 2: the image could not be
        /// written; 4: no such file.
        /// </summary>
        public short FwUpdate(string file, string ip, int port, string mac)
        {
            int terminal = this.indexOf(mac, ip);
            short result = 0;
            if (terminal == 0)
            {
                result = 1;
            }
            else if (!File.Exists(file))
            {
                result = 4;
            }
            else
            {
                try
                {
                    File.Copy(file, Path.Combine(this.WorkingPath, mac + ".bin"), true);
                }
                catch (IOException)
                {
                    result = 2;
                }
            }
            foreach (_DVallerixEvents sink in this.sinks.ToArray())
            {
                sink.OnOperationComplete(terminal, ++this.operations, result != 0);
            }
            return result;
        }

        public int WriteFlash(string Cmd, string FilePath, string SerialPort, ref string DescriptionFail)
        {
            if (!File.Exists(FilePath))
            {
                DescriptionFail = "Arquivo de firmware não encontrado: " + FilePath;
                return 1;
            }
            if (string.IsNullOrEmpty(SerialPort))
            {
                DescriptionFail = "Nenhuma porta serial informada";
                return 2;
            }
            try
            {
                File.Copy(FilePath, Path.Combine(this.WorkingPath, Path.GetFileName(SerialPort) + ".bin"), true);
            }
            catch (IOException e)
            {
                DescriptionFail = e.Message;
                return 3;
            }
            return 0;
        }

        private List<TCPBoardInfo> readTerminals()
        {
            List<TCPBoardInfo> list = new List<TCPBoardInfo>();
            string file = Path.Combine(this.WorkingPath ?? "", "terminals.txt");
            if (!File.Exists(file))
            {
                return list;
            }
            foreach (string line in File.ReadAllLines(file))
            {
                string[] f = line.Split(';');
                if (f.Length < 6)
                {
                    continue;
                }
                TCPBoardInfo info = new TCPBoardInfoClass();
                info.Name = f[0];
                info.Model = Convert.ToInt16(f[1]);
                info.IPAddress = f[2];
                info.MacAddress = f[3];
                info.Version = f[4];
                info.LocalPort = Convert.ToInt16(f[5]);
                list.Add(info);
            }
            return list;
        }

        /// <summary>
        /// The 1-based place of the listed terminal with that mac (and that ip, unless null); 0
        /// when none is listed.
        /// </summary>
        private int indexOf(string mac, string ip)
        {
            List<TCPBoardInfo> list = this.readTerminals();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].MacAddress == mac && (ip == null || list[i].IPAddress == ip))
                {
                    return i + 1;
                }
            }
            return 0;
        }

        private static FitConfiguration copy(IFitConfiguration from)
        {
            FitConfiguration to = new Configuration();
            foreach (PropertyInfo p in typeof(IFitConfiguration).GetProperties())
            {
                p.SetValue(to, p.GetValue(from));
            }
            return to;
        }

        private class Boards : TCPBoards
        {
            private readonly List<TCPBoardInfo> list;

            public Boards(List<TCPBoardInfo> list)
            {
                this.list = list;
            }

            public int Count
            {
                get { return this.list.Count; }
            }

            public IEnumerator GetEnumerator()
            {
                return this.list.GetEnumerator();
            }
        }

        private class Configuration : FitConfiguration
        {
            public string COM1_baudrate { get; set; } = "0";
            public string COM1_enabled { get; set; } = "0";
            public string COM1_parity { get; set; } = "0";
            public string COM1_size { get; set; } = "0";
            public string COM1_stopbit { get; set; } = "0";
            public string COM1_handshaking { get; set; } = "0";
            public string COM1_timeout { get; set; } = "0";
            public string COM2_baudrate { get; set; } = "0";
            public string COM2_enabled { get; set; } = "0";
            public string COM2_parity { get; set; } = "0";
            public string COM2_size { get; set; } = "0";
            public string COM2_stopbit { get; set; } = "0";
            public string COM2_handshaking { get; set; } = "0";
            public string COM2_timeout { get; set; } = "0";
        }

        public int ClearLogs(int TerminalId, int initialCoupon, int finalCoupon) { throw new NotSupportedException(); }
        public bool AddTerminal(int TerminalId, string address) { throw new NotSupportedException(); }
        public bool RemoveTerminal(int TerminalId) { throw new NotSupportedException(); }
        public Coupons GetLoggedCoupons(int TerminalId, int initialCoupon, int finalCoupon) { throw new NotSupportedException(); }
        public int AddProductEntry(string Code, string Description, decimal price, short taxIndex, short Department, int StockAmount, int flags, short keyGroup, decimal costPrice, int margin, short grpDepto, int commission, short remoteNumber, int minimumStock, int idealStock) { throw new NotSupportedException(); }
        public int InsertTable(int TerminalId, short table) { throw new NotSupportedException(); }
        public void InitializeUpdate(short table) { throw new NotSupportedException(); }
        public int WaitForOperation(int timeOut) { throw new NotSupportedException(); }
        public short GetOperationStatus() { throw new NotSupportedException(); }
        public int AddClientEntry(int key, string ClientId, string Name, string address1, string address2, short Status, string localArea, string city, string state, string zip, string fone1, string fone2, string contact, string email, decimal currentDebt, decimal debtLimit, bool hasLimite) { throw new NotSupportedException(); }
        public int AddOperatorEntry(string id, string Name, string password, short profile, int permissions) { throw new NotSupportedException(); }
        public int ReadTable(int TerminalId, short table) { throw new NotSupportedException(); }
        public int AddDepartmentEntry(short Number, string Description, int flags, short Tax) { throw new NotSupportedException(); }
        public int UpdateProductEntry(short action, string Code, string Description, decimal price, short taxIndex, short Department, int StockAmount, int flags, short keyGroup, decimal costPrice, int margin, short grpDepto, int commission, short remoteNumber, int minimumStock, int idealStock) { throw new NotSupportedException(); }
        public int UpdateTable(int TerminalId, short table) { throw new NotSupportedException(); }
        public int DoGenericOperation(int TerminalId, int operationId) { throw new NotSupportedException(); }
        public int VoidReadTable(int TerminalId, short table) { throw new NotSupportedException(); }
        public int VoidInsertTable(int TerminalId, short table) { throw new NotSupportedException(); }
        public int AddSalesmanEntry(string id, string Name, int commission) { throw new NotSupportedException(); }
        public int AddDepartmentGroupEntry(short Number, string Name) { throw new NotSupportedException(); }
        public int AddTenderingTypeEntry(string tenderingName, int flags) { throw new NotSupportedException(); }
        public int VoidTransaction(int transactionId) { throw new NotSupportedException(); }
        public int AddMessageEntry(string text, short type, int flags) { throw new NotSupportedException(); }
        public int AddAssemblyItemEntry(string productCode, string partCode, int partQuantity) { throw new NotSupportedException(); }
        public int AddTaxEntry(int taxValue, short taxIndex, short type) { throw new NotSupportedException(); }
        public int SetTerminalInfo(TCPBoardInfo terminalInfo) { throw new NotSupportedException(); }
        public short GetTransactionStatus(int transaction) { throw new NotSupportedException(); }
        public int AddProductEntryEx(string Code, string Description, string unity, decimal price, short taxIndex, short Department, int StockAmount, int flags, decimal costPrice, decimal margin, decimal Discount, int commission, short remoteNumber, int minimumStock, int idealStock) { throw new NotSupportedException(); }
        public int AddSalesmanEntryEx(string id, string Name, string address, string complement, string phone, string contact, string email, short Number, string nick, int commission, decimal total) { throw new NotSupportedException(); }
        public int AddOperatorEntryEx(string id, string Name, string address, string complement, string phone, string contact, string email, short Number, string nick, string password, string profile) { throw new NotSupportedException(); }
        public int AddMeasureUnityEntry(string shortName, string type) { throw new NotSupportedException(); }
    }
}
