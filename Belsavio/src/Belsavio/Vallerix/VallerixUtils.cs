/*
 * Wraps the AxVallerix control used to find and configure networked terminals, and converts its
 * data into serializable mirror classes. Most control calls are followed by a Thread.Sleep whose
 * length comes from VallerixConfig, so each of those helpers blocks the calling thread. init or
 * restartServer must set the working directory and family before the server is used. Terminal
 * lists pass from the control's TCPBoards into UfcTCPBoardList, which XmlSerializer writes to and
 * reads from files. Serial port settings are copied field by field between IFitConfiguration and
 * UfcSerialConfiguration, and byte helpers decode zero-terminated Latin-1 text and packed BCD
 * numbers.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using GalroRia;
using AxGalroRia;
using System.Windows.Forms;
using Belsavio.Util;
using System.Xml.Serialization;
using System.Xml;

namespace Belsavio.Vallerix
{
    public class VallerixUtils
    {
        /// <summary>
        /// Maps each FamilyType to a display name; UNKNOWN and any value outside the listed cases
        /// both give "???".
        /// </summary>
        public static string getFamilyName ( FamilyType fam )
        {
            switch ( fam )
            {
                case FamilyType.UNKNOWN:
                    return "???";
                case FamilyType.SB2000:
                    return "SB2000";
                case FamilyType.SB3010:
                    return "SB3010";
                case FamilyType.JAKARTA:
                    return "JAKARTA";
                case FamilyType.BEMAPOS:
                    return "BEMAPOS";
                case FamilyType.BEMAPOS_TCP:
                    return "BEMAPOS_TCP";
                case FamilyType.BEMAFOOD:
                    return "BEMAFOOD";
                case FamilyType.BEMASALE:
                    return "BEMASALE";
                case FamilyType.BEMASERVICE:
                    return "BEMASERVICE";
                case FamilyType.FIT:
                    return "FIT";
                default:
                    return "???";
            }
        }

        /// <summary>
        /// Only 1, 2 and 3 have their own names; every other number, including 0 and negatives,
        /// falls back to the same name as 3.
        /// </summary>
        public static string getModelName ( int model )
        {
            switch ( model )
            {
                case 1:
                    return "FIT-BASIC";
                case 2:
                    return "FIT-INTEGRA";
                case 3:
                    return "FIT-IMAGE";
                default:
                    return "FIT-IMAGE";
            }
        }

        /// <summary>
        /// Stops and restarts the server with the default family. The sequence is a fixed 100 ms
        /// pause, stop, ensure the vallerix folder under the startup path exists, set working path
        /// and family, wait SET_FAMILY_TIMEOUT, start, then wait START_SERVER_TIMEOUT. With the
        /// default settings this blocks for at least 100 + 500 + 200 = 800 ms. Returns
        /// StartServer's result.
        /// </summary>
        public static bool restartServer ( AxVallerix Vallerix )
        {
            System.Threading.Thread.Sleep ( 100 );
            Vallerix.StopServer ();
            try
            {
                // CreateDirectory does nothing if the folder already exists; any error here is
                // swallowed so the restart still goes on.
                Directory.CreateDirectory ( System.Windows.Forms.Application.StartupPath + "\\vallerix" );
            } catch ( Exception e )
            {
                e.GetType ();
            }
            Vallerix.WorkingPath = Application.StartupPath + "\\vallerix";
            // DEFAULT_FAMILY is held as an int and narrowed to short for the control's Family
            // property.
            Vallerix.Family = ( short ) VallerixConfig.DEFAULT_FAMILY;
            System.Threading.Thread.Sleep ( VallerixConfig.SET_FAMILY_TIMEOUT );
            bool ret = Vallerix.StartServer ();
            System.Threading.Thread.Sleep ( VallerixConfig.START_SERVER_TIMEOUT );
            return ret;
        }

        /// <summary>
        /// The wait happens after SearchTerminals returns and before the result is examined. A null
        /// and an empty result both give null, so callers must test for null rather than for Count
        /// zero.
        /// </summary>
        public static UfcTCPBoardList searchTerminals ( AxVallerix Vallerix, int timeout )
        {
            TCPBoards tcpBoards = Vallerix.SearchTerminals ();
            System.Threading.Thread.Sleep ( timeout );
            if ( tcpBoards == null )
                return null;
            if ( tcpBoards.Count < 1 )
                return null;
            return new UfcTCPBoardList ( tcpBoards );
        }

        /// <summary>
        /// Converts the control's boards to UfcTCPBoardInfo first, then writes indented UTF-8 XML
        /// under a terminal-list root. Any exception is logged and reported as false.
        /// </summary>
        public static bool saveTerminalList ( TCPBoards boardsVallerix, string filename )
        {
            try
            {
                UfcTCPBoardList boards = new UfcTCPBoardList ( boardsVallerix );
                XmlSerializer boardListSer = new XmlSerializer ( typeof ( UfcTCPBoardList ) );
                XmlTextWriter textWriter = new XmlTextWriter ( filename, Encoding.UTF8 );
                textWriter.Formatting = Formatting.Indented;
                boardListSer.Serialize ( textWriter, boards );
                textWriter.Close ();
                return true;
            } catch ( Exception e )
            {
                Logger.add ( e );
                return false;
            }
        }
        /// <summary>
        /// Produces the same file format as the TCPBoards overload, for a list that is already
        /// converted.
        /// </summary>
        public static bool saveTerminalList ( UfcTCPBoardList list, string filename )
        {
            try
            {
                XmlSerializer boardListSer = new XmlSerializer ( typeof ( UfcTCPBoardList ) );
                XmlTextWriter textWriter = new XmlTextWriter ( filename, Encoding.UTF8 );
                textWriter.Formatting = Formatting.Indented;
                boardListSer.Serialize ( textWriter, list );
                textWriter.Close ();
                return true;
            } catch ( Exception e )
            {
                Logger.add ( e );
                return false;
            }
        }

        /// <summary>
        /// Returns null when the file is missing, unreadable or not a valid terminal-list document,
        /// after logging the exception.
        /// </summary>
        public static UfcTCPBoardList loadTerminalList ( string filename )
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer ( typeof ( UfcTCPBoardList ) );

                using ( TextReader reader = new StreamReader ( filename ) )
                {
                    return (UfcTCPBoardList)serializer.Deserialize ( reader );
                }
            } catch ( Exception e )
            {
                Logger.add ( e );
                return null;
            }
        }
        /// <summary>
        /// Copies all seven serial settings of serial1 into the COM1 properties and of serial2 into
        /// COM2; neither argument may be null. getSerial1 and getSerial2 read the same fields back.
        /// </summary>
        public static void setupSerials ( IFitConfiguration conf, UfcSerialConfiguration serial1, UfcSerialConfiguration serial2 )
        {
            conf.COM1_baudrate = serial1.BaudRate;
            conf.COM1_enabled = serial1.Enabled;
            conf.COM1_parity = serial1.Parity;
            conf.COM1_size = serial1.Size;
            conf.COM1_stopbit = serial1.StopBit;
            conf.COM1_handshaking = serial1.Handshaking;
            conf.COM1_timeout = serial1.Timeout;

            conf.COM2_baudrate = serial2.BaudRate;
            conf.COM2_enabled = serial2.Enabled;
            conf.COM2_parity = serial2.Parity;
            conf.COM2_size = serial2.Size;
            conf.COM2_stopbit = serial2.StopBit;
            conf.COM2_handshaking = serial2.Handshaking;
            conf.COM2_timeout = serial2.Timeout;
        }
        /// <summary>
        /// Builds a new object from the COM1 properties, the inverse of the COM1 half of
        /// setupSerials.
        /// </summary>
        public static UfcSerialConfiguration getSerial1 ( IFitConfiguration conf )
        {
            UfcSerialConfiguration ser = new UfcSerialConfiguration ();
            ser.BaudRate = conf.COM1_baudrate;
            ser.Enabled = conf.COM1_enabled;
            ser.Parity = conf.COM1_parity;
            ser.Size = conf.COM1_size;
            ser.StopBit = conf.COM1_stopbit;
            ser.Timeout = conf.COM1_timeout;
            ser.Handshaking = conf.COM1_handshaking;
            return ser;
        }
        /// <summary>
        /// COM2 counterpart of getSerial1, reading the same seven settings.
        /// </summary>
        public static UfcSerialConfiguration getSerial2 ( IFitConfiguration conf )
        {
            UfcSerialConfiguration ser = new UfcSerialConfiguration ();
            ser.BaudRate = conf.COM2_baudrate;
            ser.Enabled = conf.COM2_enabled;
            ser.Parity = conf.COM2_parity;
            ser.Size = conf.COM2_size;
            ser.StopBit = conf.COM2_stopbit;
            ser.Timeout = conf.COM2_timeout;
            ser.Handshaking = conf.COM2_handshaking;

            return ser;
        }
        /// <summary>
        /// First-time startup: the same directory, working path and family setup as restartServer,
        /// but with no stop, no delays, and StartServer's result discarded.
        /// </summary>
        public static void init ( AxVallerix Vallerix )
        {
            try
            {
                Directory.CreateDirectory ( System.Windows.Forms.Application.StartupPath + "\\vallerix" );
            } catch ( Exception e )
            {
                e.GetType ();
            }
            Vallerix.WorkingPath = Application.StartupPath + "\\vallerix";
            Vallerix.Family = ( short ) VallerixConfig.DEFAULT_FAMILY;
            Vallerix.StartServer ();
        }

        /// <summary>
        /// Blocks for GET_CONFIG_TIMEOUT after the request, 2000 ms by default, then returns the
        /// object the control gave back.
        /// </summary>
        public static IFitConfiguration getFitConfig ( AxVallerix Vallerix, string mac )
        {
            IFitConfiguration cfg = Vallerix.GetFITConfig ( mac );
            System.Threading.Thread.Sleep ( VallerixConfig.GET_CONFIG_TIMEOUT );
            return cfg;
        }

        public static int setFitConfig ( AxVallerix Vallerix, IFitConfiguration config, string mac )
        {
            // The cast throws InvalidCastException unless config is actually a FitConfiguration.
            // The control's return code is passed back unchanged after SET_CONFIG_TIMEOUT.
            FitConfiguration fitconfig = (FitConfiguration)config;
            int ret = Vallerix.SetFitTerminalInfo ( mac, fitconfig );
            System.Threading.Thread.Sleep ( VallerixConfig.SET_CONFIG_TIMEOUT );
            return ret;
        }

        /// <summary>
        /// A missing file returns 4 without touching the control; otherwise the control's code is
        /// returned unchanged. Either code can be turned into text by firmwareErrorToString.
        /// </summary>
        public static short firmwareUpdate ( AxVallerix Vallerix, string file, string ip, short port, string mac )
        {
            if ( !File.Exists ( file ) )
                return 4;
            return Vallerix.FwUpdate ( file, ip, port, mac );
        }

        public static string firmwareErrorToString ( short errorCode )
        {
            // Example: code 4 builds the key "vallerix-fw-error4", which is then looked up in the
            // language resources.
            string key = "vallerix-fw-error" + errorCode.ToString ();
            return Globalization.LanguageConfig.GetString ( key );
        }

        /// <summary>
        /// Reads bytes up to the first zero, or the whole buffer if no byte is zero, and decodes
        /// them as Latin-1 (code page 28591), one character per byte. Example: {0x41, 0x42, 0x00,
        /// 0x43} gives "AB"; null gives an empty string.
        /// </summary>
        public static string ByteArrayToString ( Byte[] buffer )
        {
            if ( buffer == null )
                return string.Empty;
            // find position of zero delimiter
            int nIndex = 0;
            foreach ( byte b in buffer )
            {
                if ( b == 0 )
                    break;
                nIndex++;
            }

            {
                byte[] newBuffer = new byte[nIndex];
                Array.Copy ( buffer, 0, newBuffer, 0, nIndex );
                // convert byte array to string
                {
                    System.Text.Encoding latin1 = System.Text.Encoding.GetEncoding ( 28591 );

                    string strBuff = latin1.GetString ( newBuffer, 0, newBuffer.Length );
                    // terminated string
                    return strBuff.TrimEnd ( '\0' );
                }
            }
        }
        /// <summary>
        /// Each byte yields two characters, high nibble then low, each made by adding the nibble to
        /// '0'. A 0xD nibble in either half marks the number negative and is replaced by 0, and the
        /// minus sign goes in front of the whole string. Example: {0x12, 0x3D} gives "12", then
        /// 0x30 gives "30", so the result is "-1230". When both nibbles are 0xD only the high one
        /// is cleared. Other nibbles from 0xA to 0xF show as the characters after '9'.
        /// </summary>
        public static string BCDtoString ( Byte[] buffer )
        {
            string str = "";

            bool negativo = false;
            byte value;
            foreach ( byte b in buffer )
            {
                value = b;
                if ( ( b & 0xF0 ) == 0xD0 ) //0x1101XXXX
                {
                    negativo = true;
                    value = (byte)( b & 0x0F );
                }
                else if ( ( b & 0x0F ) == 0x0D ) //XXXX1101
                {
                    negativo = true;
                    value = (byte)( b & 0xF0 );
                }
                str += (char)( value / 16 + 0x30 );
                str += (char)( value % 16 + 0x30 );
            }
            if ( negativo )
                str = "-" + str;
            return str;
        }
        /// <summary>
        /// Decodes up to four packed BCD digits. With two or more bytes, byte 0 supplies thousands
        /// and hundreds and byte 1 tens and units; any further bytes are ignored. Example: {0x12,
        /// 0x34} gives 1000 + 200 + 30 + 4 = 1234, and {0x56} gives 56. Sign nibbles are not
        /// recognised, and an empty array throws.
        /// </summary>
        public static short BCDtoShort ( Byte[] bcdnumber )
        {
            short numero;
            if ( bcdnumber.Length > 1 )
            {
                numero = (short)( ( ( ( bcdnumber[1] & 0xF0 ) >> 4 ) * 10 ) + ( bcdnumber[1] & 0x0F ) );
                numero += (short)( ( ( ( bcdnumber[0] & 0xF0 ) >> 4 ) * 1000 ) + ( ( bcdnumber[0] & 0x0F ) * 100 ) );
            }
            else
                numero = (short)( ( ( bcdnumber[0] & 0xF0 ) >> 4 ) * 10 + ( bcdnumber[0] & 0x0F ) );

            return numero;
        }
    }

    /// <summary>
    /// Terminal settings kept entirely as strings, numeric ones included; each serial port starts
    /// from a UfcSerialConfiguration whose fields are all "0".
    /// </summary>
    public class UfcFitConfiguration
    {
        public string Name = "Pririro";
        public string ConfBacklight = "1";
        public string ConfLevelVolume = "5";
        public string LAN_DHCP = "0";
        public string LAN_GateWay = "203.0.113.12";
        public string LAN_IPLocal = "203.0.113.2";
        public string LAN_IPRemote = "203.0.113.204";
        public string LAN_ModeNetWork = "0";
        public string LAN_PortLocal = "9201";
        public string LAN_PortRemote = "9200";
        public string LAN_SubMask = "255.255.255.255";
        public string LAN_Timeout = "1000";
        public string LAN_TimeRetries = "3";
        public string Language = "0";
        public string Passowrd = "123456";
        public string SerialCmdS = "0x31";
        public string SerialConfigCmdS = "0";
        public string TimeOutReader = "2";
        public string TypeProtocol = "0";
        public UfcSerialConfiguration Serial1 = new UfcSerialConfiguration ();
        public UfcSerialConfiguration Serial2 = new UfcSerialConfiguration ();
    }
    /// <summary>
    /// String mirror of one serial port's settings, filled and read by setupSerials, getSerial1 and
    /// getSerial2.
    /// </summary>
    public class UfcSerialConfiguration
    {
        public string Enabled = "0";
        public string BaudRate = "0";
        public string Parity = "0";
        public string Size = "0";
        public string StopBit = "0";
        public string Handshaking = "0";
        public string Timeout = "0";
    }

    public class UfcTCPBoardInfo
    {
        /// <summary>
        /// The parameterless constructor lets XmlSerializer create instances when it reads a
        /// terminal list.
        /// </summary>
        public UfcTCPBoardInfo ()
        {
        }

        /// <summary>
        /// Copies the twelve board fields from the control's TCPBoardInfo; asVallerixBoardInfo
        /// performs the reverse copy.
        /// </summary>
        public UfcTCPBoardInfo ( TCPBoardInfo info )
        {
            this.GateWay = info.GateWay;
            this.IdleTimeOut = info.IdleTimeOut;
            this.IPAddress = info.IPAddress;
            this.LocalPort = info.LocalPort;
            this.MacAddress = info.MacAddress;
            this.Mode = info.Mode;
            this.Model = info.Model;
            this.Name = info.Name;
            this.PeerAddress = info.PeerAddress;
            this.PeerPort = info.PeerPort;
            this.SubNet = info.SubNet;
            this.Version = info.Version;
        }
        /// <summary>
        /// These initial values remain for any field missing from a loaded XML file.
        /// </summary>
        public string GateWay = "";
        public int IdleTimeOut = 1;
        public string IPAddress = "";
        public short LocalPort = 1;
        public string MacAddress = "";
        public byte Mode = 1;
        public short Model = 1;
        public string Name = "";
        public string PeerAddress = "";
        public short PeerPort = 1;
        public string SubNet = "";
        public string Version = "";

        /// <summary>
        /// Creates a fresh TCPBoardInfoClass and fills the same twelve fields, so a board read from
        /// XML can be handed back to the control.
        /// </summary>
        public TCPBoardInfo asVallerixBoardInfo ()
        {
            TCPBoardInfo info = new TCPBoardInfoClass ();
            info.GateWay = this.GateWay;
            info.IdleTimeOut = this.IdleTimeOut;
            info.IPAddress = this.IPAddress;
            info.LocalPort = this.LocalPort;
            info.MacAddress = this.MacAddress;
            info.Mode = this.Mode;
            info.Model = this.Model;
            info.Name = this.Name;
            info.PeerAddress = this.PeerAddress;
            info.PeerPort = this.PeerPort;
            info.SubNet = this.SubNet;
            info.Version = this.Version;
            return info;
        }
    }

    [XmlRoot ( "terminal-list" )]
    public class UfcTCPBoardList
    {
        /// <summary>
        /// Backing list, exposed to XmlSerializer as an array through terminals.
        /// </summary>
        private ArrayList boards = new ArrayList ();
        /// <summary>
        /// Each board becomes one terminal element. The getter returns a copy, so edits to that
        /// array are lost; the setter replaces the list and ignores null.
        /// </summary>
        [XmlElement ( "terminal" )]
        public UfcTCPBoardInfo[] terminals
        {
            get
            {
                UfcTCPBoardInfo[] aux = new UfcTCPBoardInfo[boards.Count];
                this.boards.CopyTo ( aux );
                return aux;
            }
            set
            {
                if ( value == null )
                    return;
                this.boards.Clear ();
                foreach ( UfcTCPBoardInfo brd in value )
                    this.boards.Add ( brd );

            }
        }

        public UfcTCPBoardList ()
        {
        }

        /// <summary>
        /// A null argument yields an empty list instead of throwing.
        /// </summary>
        public UfcTCPBoardList ( TCPBoards vallerixBoards )
        {
            if ( vallerixBoards != null )
            {
                foreach ( TCPBoardInfo info in vallerixBoards )
                {
                    UfcTCPBoardInfo brd = new UfcTCPBoardInfo ( info );
                    this.boards.Add ( brd );
                }
            }
        }

        /// <summary>
        ///Agrega um terminal a lista, usado no arquivo XML
        /// </summary>
        public void add ( UfcTCPBoardInfo info )
        {
            this.boards.Add ( info );
        }

        public TCPBoards asVallerixBoards ()
        {
            TCPBoards bds = new TCPBoardsClass ();
            foreach ( object o in boards )
            {
                UfcTCPBoardInfo brd = (UfcTCPBoardInfo)o;
            }

            return bds;
        }

        public int Count
        {
            get
            {
                return this.boards.Count;
            }
        }
        /// <summary>
        /// One-based: this[1] is the first board and this[Count] the last, while index 0 throws
        /// ArgumentOutOfRangeException from the underlying ArrayList.
        /// </summary>
        public UfcTCPBoardInfo this[int index]
        {
            get
            {
                return (UfcTCPBoardInfo)this.boards[index - 1];
            }
        }
        /// <summary>
        /// Enumerates the boards in insertion order; this public GetEnumerator is what lets foreach
        /// walk the list.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator ()
        {
            return this.boards.GetEnumerator ();
        }
    }
    /// <summary>
    /// Contains values used to configure Vallerix
    /// </summary>
    public class VallerixConfig
    {
        /// <summary>
        /// Read through DEFAULT_FAMILY by init and restartServer, which narrow it to short.
        /// </summary>
        public int defaultFamily = (int)FamilyType.FIT;
        /// <summary>
        /// The timeouts that are passed to Thread.Sleep are in milliseconds; FwUpdateTimeout has no
        /// initializer and so defaults to 0.
        /// </summary>
        public int StopServerTimeout = 100;
        public int StartServerTimeout = 200;
        public int SetFamilyTimeout = 500;
        public int GetConfigTimeout = 2000;
        public int SetConfigTimeout = 2000;
        public int FindTerminalsTimeout = 500;
        public int FwUpdateTimeout;

        /// <summary>
        /// The single shared instance behind the static properties; loadConfig replaces it.
        /// </summary>
        private static VallerixConfig singleton = new VallerixConfig ();

        private VallerixConfig ()
        {
        }

        /// <summary>
        /// Each static property reads the current singleton, so new values take effect as soon as
        /// loadConfig swaps it.
        /// </summary>
        public static int DEFAULT_FAMILY
        {
            get { return singleton.defaultFamily; }
        }
        public static int STOP_SERVER_TIMEOUT
        {
            get { return singleton.StopServerTimeout; }
        }
        public static int START_SERVER_TIMEOUT
        {
            get { return singleton.StartServerTimeout; }
        }
        public static int SET_FAMILY_TIMEOUT
        {
            get { return singleton.SetFamilyTimeout; }
        }
        public static int GET_CONFIG_TIMEOUT
        {
            get { return singleton.GetConfigTimeout; }
        }
        public static int SET_CONFIG_TIMEOUT
        {
            get { return singleton.SetConfigTimeout; }
        }
        public static int FIND_TERMINALS_TIMEOUT
        {
            get { return singleton.FindTerminalsTimeout; }
        }
        public static int FW_UPDATE_TIMEOUT
        {
            get { return singleton.FwUpdateTimeout; }
        }

        /// <summary>
        /// Loads "vallerixConfig.xml", a relative path resolved against the current working
        /// directory.
        /// </summary>
        public static void loadConfig ()
        {
            string xml = "vallerixConfig.xml";
            loadConfig ( xml );
        }

        /// <summary>
        /// Deserializes the given file into a new singleton. On any failure the error is logged and
        /// the singleton is reset to the built-in defaults, so settings from an earlier successful
        /// load are lost.
        /// </summary>
        public static void loadConfig ( string xml )
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer ( typeof ( VallerixConfig ) );

                using ( TextReader reader = new StreamReader ( xml ) )
                {
                    singleton = (VallerixConfig)serializer.Deserialize ( reader );
                }
            } catch ( Exception e )
            {
                Logger.add ( e );
                singleton = new VallerixConfig ();
            }
        }
    }
}
