/*
 * Holds the application settings as one XML-serialized object, kept in a static current instance
 * that other code reads through CURRENT or getCurrentConfig. configure picks a culture, starts the
 * logger, deserializes "zenderel.config.<culture>.xml" into a new current instance and then
 * assigns that culture, while updateConfig writes the current instance back to the file named by
 * its own cultureName. A separate one-line "belsavio.lang" file stores the chosen language.
 * criptographData is a self-inverse character substitution used to keep the user password in
 * transformed form.
 */
using System;
using System.IO;
using System.Collections;
using System.Text;
using System.Xml.Serialization;
using Belsavio.Util;

namespace Belsavio.Util
{
    [XmlRoot ( "Config" )]
    public class BelsavioConfig
    {
        #region Config Members
        [XmlElement ( "connectionString" )]
        public string connectionString = "";
        [XmlElement ( "dbUserName" )]
        public string dbUserName = "root";
        [XmlElement ( "dbUserPass" )]
        public string dbUserPass = "DB_PASSWORD_PLACEHOLDER";
        /// <summary>
        /// Stored in the substituted form produced by criptographData; userPass is the readable
        /// view of it.
        /// </summary>
        [XmlElement ( "cripteduserPass" )]
        public string cripteduserPass = "876543";
        [XmlElement ( "cultureName" )]
        public string cultureName = "pt-BR";
        [XmlElement ( "helpFile01" )]
        public string helpFile01 = "help\\Belsavio-pt-BR.chm";
        [XmlElement ( "helpFile02" )]
        public string helpFile02 = "help\\MicroterminalConfig-pt-BR.chm";
        [XmlElement ( "dateFormat" )]
        public string dateFormat = "'%d/%m/%Y'";
        [XmlElement ( "dateTimeFormat" )]
        public string dateTimeFormat = "'%d/%m/%Y %H:%i:%S'";
        [XmlElement ( "moneyUnit" )]
        public string moeda = "R$";
        [XmlElement ( "decimalSeparator" )]
        public string decimalSeparator = ",";
        [XmlElement ( "thousandSeparator" )]
        public string thousandSeparator = ".";
        [XmlElement ( "fiscalPrinter" )]
        public bool fiscalPrinter = true;
        [XmlElement ( "dosification" )]
        public bool dosification = false;
        [XmlElement ( "taxIdentification" )]
        public string taxIdentification = "CNPJ";
        [XmlElement ( "IVA" )]
        public bool iva;
        [XmlElement ( "cityIVA" )]
        public bool cityIVA;
        [XmlElement ( "departmentNeedAliquot" )]
        public bool departmentNeedAliquot;
        [XmlElement ( "storeComission" )]
        public decimal storeComission = 0.0m;
        /// <summary>
        /// Not serialized itself: it reads and writes cripteduserPass of the static current
        /// instance, whichever instance it is called on, applying criptographData in both
        /// directions because the substitution undoes itself.
        /// </summary>
        [XmlIgnore]
        public string userPass
        {
            get { return BelsavioConfig.criptographData ( currentConfig.cripteduserPass ); }
            set { currentConfig.cripteduserPass = BelsavioConfig.criptographData ( value ); }
        }
        [XmlElement ( "useZippedDatabase" )]
        public bool useZippedDatabase = true;
        /// <summary>
        /// Serialized as repeated state elements. The getter returns a fresh array copy, so editing
        /// that array does not change the settings; the setter replaces stateList's contents and
        /// ignores null, leaving the existing list as it was.
        /// </summary>
        [XmlElement ( "state" )]
        public State[] states
        {
            get
            {
                State[] aux = new State[stateList.Count];
                this.stateList.CopyTo ( aux );
                return aux;
            }
            set
            {
                if ( value == null )
                    return;
                this.stateList.Clear ();
                foreach ( State st in value )
                    this.stateList.Add ( st );

            }
        }
        [XmlElement ( "developerMode" )]
        public bool developerMode;
        #endregion
        /// <summary>
        /// Replaced wholesale by loadConfig, so references obtained earlier through CURRENT keep
        /// pointing at the old object.
        /// </summary>
        private static BelsavioConfig currentConfig = new BelsavioConfig ();
        public static BelsavioConfig CURRENT
        {
            get { return BelsavioConfig.getCurrentConfig (); }
        }

        /// <summary>
        /// getCurrentStates hands out this live list, so changes made through it are written by the
        /// next saveConfig.
        /// </summary>
        private ArrayList stateList = new ArrayList ();

        public static BelsavioConfig getCurrentConfig ()
        {
            return currentConfig;
        }
        public static ArrayList getCurrentStates ()
        {
            return currentConfig.stateList;
        }

        /// <summary>
        /// If BELSAVIO_LANG is unset the culture is null, and concatenation then yields the file
        /// name "zenderel.config..xml".
        /// </summary>
        public static void configure ()
        {
            string lang = Environment.GetEnvironmentVariable ( "BELSAVIO_LANG" );
            configure ( lang );
        }
        /// <summary>
        /// Order matters: the logger is started first, and a missing or malformed XML file throws
        /// out of loadConfig before the culture is assigned. Example: "pt-BR" loads
        /// "zenderel.config.pt-BR.xml".
        /// </summary>
        public static void configure ( string culture )
        {
            Util.Logger.start ();
            string xmlFile = "zenderel.config." + culture + ".xml";
            BelsavioConfig.loadConfig ( xmlFile );
            Globalization.LanguageConfig.getInstance ().assignCulture ( culture );
        }

        /// <summary>
        /// XmlSerializer creates the object with its field initializers, so any element absent from
        /// the file keeps its default from the declarations above.
        /// </summary>
        protected static void loadConfig ( string xmlFile )
        {
            XmlSerializer serializer = new XmlSerializer ( typeof ( BelsavioConfig ) );

            using ( TextReader reader = new StreamReader ( xmlFile ) )
            {
                currentConfig = (BelsavioConfig)serializer.Deserialize ( reader );
            }
        }

        public static void saveConfig ( string xmlFile )
        {
            TextWriter tw = new StreamWriter ( xmlFile );
            XmlSerializer xserialize = new XmlSerializer ( typeof ( BelsavioConfig ) );
            xserialize.Serialize ( tw, currentConfig );
            tw.Close ();
        }

        /// <summary>
        /// The file name comes from the current cultureName, so changing that field before this
        /// call saves to a different file than the one loaded.
        /// </summary>
        public static void updateConfig ()
        {
            string c_lang = getCurrentConfig ().cultureName;
            string xmlFile = "zenderel.config." + c_lang + ".xml";
            saveConfig ( xmlFile );
        }

        public static bool isLanguageSet ()
        {
            try
            {
                // An empty "belsavio.lang" makes ReadLine return null, so Length throws and this
                // returns false; an empty first line also gives false.
                return ( getLanguage ().Length > 0 );
            } catch ( Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the first line of "belsavio.lang", or an empty string when the file is absent or
        /// reading fails, logging the failure.
        /// </summary>
        public static string getLanguage ()
        {
            try
            {
                if ( File.Exists ( "belsavio.lang" ) )
                {
                    StreamReader sr = new StreamReader ( "belsavio.lang", System.Text.Encoding.UTF8 );
                    string lang = sr.ReadLine ();
                    sr.Close ();
                    return lang;
                }
                else
                    return "";
            } catch ( Exception e )
            {
                Util.Logger.add ( e );
                return "";
            }
        }

        /// <summary>
        /// Overwrites the file as UTF-8; errors are logged and swallowed, so the caller gets no
        /// signal of failure.
        /// </summary>
        public static void setLanguage ( string lang )
        {
            try
            {
                StreamWriter sw = new StreamWriter ( "belsavio.lang", false, System.Text.Encoding.UTF8 );
                sw.WriteLine ( lang );
                sw.Close ();
            } catch ( Exception e )
            {
                Util.Logger.add ( e );
            }
        }

        /// <summary>
        /// Mirrors each ASCII digit and letter within its own range and leaves every other
        /// character unchanged, so applying it twice returns the input. Example: "a1Z" becomes
        /// "z8A", since 'a' maps to 'z', '1' to '9' - '1' + '0' = '8', and 'Z' to 'A'.
        /// </summary>
        public static string criptographData ( string entrada )
        {
            int i;
            char[] c_orig = entrada.ToCharArray ();
            string saida = "";

            for ( i = 0; i < c_orig.Length; i++ )
            {
                if ( c_orig[i] >= '0' && c_orig[i] <= '9' )
                    saida += (char)( '9' - c_orig[i] + '0' );
                else if ( c_orig[i] >= 'A' && c_orig[i] <= 'Z' )
                    saida += (char)( 'Z' - c_orig[i] + 'A' );
                else if ( c_orig[i] >= 'a' && c_orig[i] <= 'z' )
                    saida += (char)( 'z' - c_orig[i] + 'a' );
                else
                    saida += c_orig[i];
            }
            return saida;
        }

    }
}
