/*
 * Tests the library layer class by class: BelsavioConfig (culture files, saved configurations, the
 * language file and the stored password), Logger, ConversionUtils, BeanValidation,
 * ValidationErrorUtils, TransactionalLogParser and VallerixUtils. BelsavioConfig.CURRENT and the
 * culture texts are static and shared between tests. Any test that changes them calls
 * configure("pt-BR") again before it ends, and the expected texts and number formats all assume
 * that culture. belsavio.lang and belsavio.log are opened by relative name, so the tests that
 * touch them or the configuration run inside Ui.Run. Pure conversions, such as check digits, BCD
 * and serial mapping, are called directly.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using Belsavio.Globalization;
using Belsavio.Util;
using Belsavio.Validation;
using Belsavio.Vallerix;
using GalroRia;
using Xunit;
using Zenderel.View.Forms;

namespace Belsavio.Tests.Belsavio
{
    /// <summary>
    /// The library calls behind the screens. They read and write their files in the program's
    /// folder, so they run there, on the program's thread.
    /// </summary>
    public class BelsavioConfigTests
    {
        /// <summary>
        /// Exposes loadConfig under the name load, so the save test can read a written file back
        /// into CURRENT without going through configure, which would reload the culture's own file
        /// instead.
        /// </summary>
        private class ConfigFile : BelsavioConfig
        {
            public static void load(string file)
            {
                loadConfig(file);
            }
        }

        [Fact]
        public void Configure_loads_the_configuration_and_the_texts_of_the_culture()
        {
            Ui.Run(() =>
            {
                // configure selects the culture and fills both BelsavioConfig.CURRENT and the
                // LanguageConfig texts that the following lines read.
                BelsavioConfig.configure("pt-BR");

                Assert.Equal("pt-BR", BelsavioConfig.CURRENT.cultureName);
                Assert.Equal("Procurar", LanguageConfig.GetString("vallerix-button-search"));
                // A key with no text in the culture file comes back unchanged instead of raising
                // an error.
                Assert.Equal("no-such-key", LanguageConfig.GetString("no-such-key"));
                // The culture info follows the configured culture, and pt-BR formats decimals with
                // a comma.
                Assert.Equal(",", LanguageConfig.CURRENT_CULTURE_INFO.NumberFormat.NumberDecimalSeparator);
                // A culture that has no file of its own raises FileNotFoundException rather than
                // falling back to one that loaded earlier.
                Assert.Throws<FileNotFoundException>(() => BelsavioConfig.configure("xx-XX"));
            });
        }

        [Fact]
        public void A_saved_configuration_loads_back_with_its_states()
        {
            // GetTempFileName creates the file empty. It is deleted outside Ui.Run once the lambda
            // has finished with it.
            string file = Path.GetTempFileName();
            Ui.Run(() =>
            {
                BelsavioConfig.configure("pt-BR");
                BelsavioConfig.CURRENT.decimalSeparator = ".";
                BelsavioConfig.CURRENT.states = new[] { new State { symbol = "SP", name = "São Paulo", cities = new[] { new City { name = "Campinas" } } } };
                // Writes CURRENT, including the changed separator and the one state, to the
                // temporary file.
                BelsavioConfig.saveConfig(file);
                // configure reloads the culture's own file, so the next assertion proves the saved
                // state is gone until the temporary file is loaded.
                BelsavioConfig.configure("pt-BR");
                Assert.Null(ConversionUtils.getStateBySymbol("SP"));

                ConfigFile.load(file);

                Assert.Equal(".", BelsavioConfig.CURRENT.decimalSeparator);
                Assert.Equal("Campinas", ConversionUtils.getStateBySymbol("SP").cities[0].name);
                // getStateByName finds the same state by its full name, and that state's ToString
                // gives its symbol.
                Assert.Equal("SP", ConversionUtils.getStateByName("São Paulo").ToString());
                // Symbol lookup is case-sensitive: "sp" does not find "SP".
                Assert.Null(ConversionUtils.getStateBySymbol("sp"));
                // Restores the culture's configuration so later tests do not see the "." separator
                // or the added state.
                BelsavioConfig.configure("pt-BR");
            });
            File.Delete(file);
        }

        [Fact]
        public void The_language_file_keeps_the_chosen_language()
        {
            Ui.Run(() =>
            {
                try
                {
                    // setLanguage records the choice in belsavio.lang in the working folder.
                    // Deleting that file below shows that getLanguage and isLanguageSet depend on
                    // it.
                    BelsavioConfig.setLanguage("es-ES");
                    Assert.Equal("es-ES", LanguageConfig.getLanguage());
                    Assert.True(BelsavioConfig.isLanguageSet());
                    File.Delete("belsavio.lang");
                    // Once the file is gone, getLanguage returns empty text and isLanguageSet
                    // turns false.
                    Assert.Equal("", BelsavioConfig.getLanguage());
                    Assert.False(BelsavioConfig.isLanguageSet());
                }
                finally
                {
                    // Runs even when an assertion fails, so the language file exists again with
                    // pt-BR for the tests that build their window from it.
                    BelsavioConfig.setLanguage("pt-BR");
                }
            });
        }

        [Fact]
        public void The_stored_password_mirrors_digits_and_letters()
        {
            // Each digit d becomes 9 - d, so 1→8, 2→7 … 6→3, giving "876543".
            Assert.Equal("876543", BelsavioConfig.criptographData("123456"));
            // Letters are mirrored inside the alphabet and keep their case (A→Z, b→y, Z→A), digits
            // are mirrored as above (0→9), and "-" passes through unchanged.
            Assert.Equal("ZyA-9", BelsavioConfig.criptographData("AbZ-0"));
            Ui.Run(() =>
            {
                BelsavioConfig.configure("pt-BR");
                // userPass hands back the readable form of the password held in the pt-BR
                // configuration.
                Assert.Equal("123456", BelsavioConfig.CURRENT.userPass);
                BelsavioConfig.CURRENT.userPass = "4321";
                // Setting userPass stores the mirrored form: "4321" becomes 5,6,7,8.
                Assert.Equal("5678", BelsavioConfig.CURRENT.cripteduserPass);
                // Reloads the configuration so the changed password does not reach later tests.
                BelsavioConfig.configure("pt-BR");
            });
        }
    }

    public class LoggerTests
    {
        [Fact]
        public void Each_kind_of_entry_is_written_under_its_heading()
        {
            Ui.Run(() =>
            {
                string nl = Environment.NewLine;
                Logger.addWarning("w-1");
                Logger.addError("e-1");
                Logger.addCustom("c-1");
                Logger.add("m-1");
                Logger.add(new Exception("x-1"));

                string log;
                // FileShare.ReadWrite lets the file open even if Logger still holds it for
                // writing, and Encoding.Unicode reads it as UTF-16, the encoding these assertions
                // expect.
                using (StreamReader reader = new StreamReader(new FileStream("belsavio.log", FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.Unicode))
                {
                    log = reader.ReadToEnd();
                }
                // A warning is written as its heading on one line, then the text indented by a
                // tab.
                Assert.Contains("Warning:" + nl + "\tw-1" + nl, log);
                // addCustom writes its text as it is, with no heading and no tab, straight after
                // the preceding error entry.
                Assert.Contains("Error:" + nl + "\te-1" + nl + "c-1" + nl, log);
                Assert.Contains("Message:" + nl + "\tm-1" + nl, log);
                // An exception is logged by its message under its own heading, followed by a stack
                // trace section.
                Assert.Contains("Exception:" + nl + "\tx-1" + nl, log);
                Assert.Contains("Stack trace:", log);
            });
        }
    }

    public class ConversionUtilsTests
    {
        [Fact]
        public void Money_and_decimal_text_use_the_configured_separator()
        {
            Ui.Run(() =>
            {
                BelsavioConfig.configure("pt-BR");
                // MONEY_ZERO is built with the configured separator, so it reads "0,00" under
                // pt-BR.
                Assert.Equal("0,00", ConversionUtils.MONEY_ZERO);
                Assert.Equal("0,00", ConversionUtils.moneyToString(0.00m));
                // Money text always shows two decimals: 12.5 becomes "12,50".
                Assert.Equal("12,50", ConversionUtils.moneyToString(12.5m));
                Assert.Equal("12,00", ConversionUtils.toString(12m));
                // toString pads 12 to two decimals but keeps all three digits of 12.345.
                Assert.Equal("12,345", ConversionUtils.toString(12.345m));
                // toMoney takes "." as the group separator and "," as the decimal separator, so
                // "1.234,5" reads as 1234.5.
                Assert.Equal(1234.5m, ConversionUtils.toMoney("1.234,5"));
            });
        }

        [Fact]
        public void Conversions_refuse_text_they_cannot_read()
        {
            Ui.Run(() =>
            {
                BelsavioConfig.configure("pt-BR");
                // For toInt, empty text reads as 0, while text with a non-digit raises
                // FormatException.
                Assert.Equal(0, ConversionUtils.toInt(""));
                Assert.Equal(42, ConversionUtils.toInt("42"));
                Assert.Throws<FormatException>(() => ConversionUtils.toInt("4x"));
                // toDecimal does not accept empty text. The message is the "Invalid decimal:"
                // prefix with nothing after it.
                Assert.Equal("Invalid decimal:", Assert.Throws<Exception>(() => ConversionUtils.toDecimal("")).Message);
                // For unreadable text the message starts with that text followed by a colon.
                Assert.StartsWith("abc:", Assert.Throws<Exception>(() => ConversionUtils.toDecimal("abc")).Message);
                // Dates are read day first, as day/month/year.
                Assert.Equal(new DateTime(2020, 12, 31), ConversionUtils.toDateTime("31/12/2020"));
                Assert.Equal("Invalid date:", Assert.Throws<Exception>(() => ConversionUtils.toDateTime(null)).Message);
                // Month 31 is refused, and the message starts with the rejected text.
                Assert.StartsWith("31/31/2020:", Assert.Throws<Exception>(() => ConversionUtils.toDateTime("31/31/2020")).Message);
            });
        }
    }

    public class BeanValidationTests
    {
        /// <summary>
        /// Loads the BeanValidation type from the assembly that holds BelsavioTextBox and uses
        /// Ui.Call to call the member named by rule with value, then casts the result to bool.
        /// </summary>
        private static bool valid(string rule, string value)
        {
            return (bool)Ui.Call(typeof(BelsavioTextBox).Assembly.GetType("Belsavio.Validation.BeanValidation"), rule, value);
        }

        [Fact]
        public void Cpf_and_cnpj_check_digits_are_verified()
        {
            Assert.True(valid("cpf", "52998224725"));
            // Changing the final check digit from 5 to 4 makes the same number fail.
            Assert.False(valid("cpf", "52998224724"));
            // Punctuation is not stripped, so only bare digits pass.
            Assert.False(valid("cpf", "529.982.247-25"));
            // All zeros is refused.
            Assert.False(valid("cpf", "00000000000"));
            Assert.True(valid("cnpj", "11222333000181"));
            // The "cgc" rule also exists and refuses a number with a wrong last check digit.
            Assert.False(valid("cgc", "11222333000180"));
            // A number one digit short, 13 digits here, is refused.
            Assert.False(valid("cnpj", "1122233300018"));
        }

        [Fact]
        public void Text_is_numeric_or_alphabetic_as_a_whole()
        {
            Assert.True(valid("numeric", "123"));
            // The whole text must match, so one letter after the digits fails the check.
            Assert.False(valid("numeric", "12a"));
            Assert.True(valid("alpha", "abc"));
            Assert.False(valid("alpha", "ab1"));
            Assert.True(valid("alphanumeric", "a1"));
            Assert.False(valid("alphanumeric", "a-1"));
        }
    }

    public class ValidationErrorUtilsTests
    {
        [Fact]
        public void Errors_reach_the_labels_of_their_fields_and_are_cleared()
        {
            Ui.Run(() =>
            {
                BelsavioConfig.configure("pt-BR");
                BelsavioErrorLabel a = new BelsavioErrorLabel();
                BelsavioErrorLabel b = new BelsavioErrorLabel();
                // Maps each field name to the label that shows that field's errors.
                Hashtable map = new Hashtable { { "a", a }, { "b", b } };

                // The error for "zzz" has no label and is skipped. The result is true because at
                // least one error reached a label.
                Assert.True(ValidationErrorUtils.mapErrosIntoLabels(map, new ArrayList { new BeanFieldError("a", "error-non-int"), new BeanFieldError("a", "error-ipv4"), new BeanFieldError("zzz", "error-ipv4") }));
                // Several errors on one field are joined with "\n" in the order given, each key
                // turned into its pt-BR text.
                Assert.Equal("Digite um número inteiro.\nEndereço IP inválido.", a.getErrorText());
                // Counts labels that show an error, not errors: label a holds two errors and b
                // none, which gives 1.
                Assert.Equal(1, ValidationErrorUtils.getErrorCount(map));
                Assert.True(ValidationErrorUtils.hasAnyError(map));

                // Mapping again first clears the earlier errors. The result is false because no
                // error in this list matches a field, and hasAnyError then shows label a emptied.
                Assert.False(ValidationErrorUtils.mapErrosIntoLabels(map, new ArrayList { new BeanFieldError("zzz", "error-ipv4") }));
                Assert.False(ValidationErrorUtils.hasAnyError(map));

                // displayError adds one error to a label without clearing the ones already there.
                Assert.True(ValidationErrorUtils.displayError(map, new BeanFieldError("b", "error-ipv4")));
                Assert.True(ValidationErrorUtils.displayError(map, new BeanFieldError("b", "error-non-int")));
                Assert.False(ValidationErrorUtils.displayError(map, new BeanFieldError("zzz", "error-non-int")));
                // Both errors appear in the order the calls were made.
                Assert.Equal("Endereço IP inválido.\nDigite um número inteiro.", b.getErrorText());

                ValidationErrorUtils.clearErrors(map);
                Assert.Equal(0, ValidationErrorUtils.getErrorCount(map));
            });
        }
    }

    public class TransactionalLogParserTests
    {
        [Fact]
        public void The_log_is_appended_backed_up_read_entry_by_entry_and_cleared()
        {
            Ui.Run(() =>
            {
                // Starts from an empty log and no backup file, so the appended entries and the
                // backup hold only what this test writes.
                TransactionalLogParser.clearTransactionalLog();
                File.Delete(TransactionalLogParser.TRANSACTIONAL_BACKUP_FILE);
                // Each entry ends with "\n", which the parser uses to split entries.
                TransactionalLogParser.appendToLog("first\n");
                TransactionalLogParser.appendToLog("second\n");
                TransactionalLogParser.backupTransactionalLog();
                // A second backup appends the log to the backup file again instead of replacing
                // it, and backing up does not empty the log.
                TransactionalLogParser.backupTransactionalLog();

                TransactionalLogParser parser = new TransactionalLogParser();
                // getNext returns each entry in turn, without its line ending.
                Assert.Equal("first", parser.getNext().entry);
                Assert.Equal("second", parser.getNext().entry);
                Assert.Null(parser.getNext());
                // Past the end, getNext keeps returning null.
                Assert.Null(parser.getNext());
                Assert.Equal(new[] { "first", "second", "first", "second" }, File.ReadAllLines(TransactionalLogParser.TRANSACTIONAL_BACKUP_FILE));

                TransactionalLogParser.clearTransactionalLog();
                Assert.Null(new TransactionalLogParser().getNext());
                // A missing log file also gives null instead of an exception.
                Assert.Null(new TransactionalLogParser("no-such.log").getNext());
            });
        }
    }

    public class VallerixUtilsTests
    {
        /// <summary>
        /// Gives setupSerials and getSerial1/getSerial2 a configuration object with the COM1_ and
        /// COM2_ properties that the assertions read.
        /// </summary>
        private class Configuration : FitConfiguration
        {
            public string COM1_baudrate { get; set; }
            public string COM1_enabled { get; set; }
            public string COM1_parity { get; set; }
            public string COM1_size { get; set; }
            public string COM1_stopbit { get; set; }
            public string COM1_handshaking { get; set; }
            public string COM1_timeout { get; set; }
            public string COM2_baudrate { get; set; }
            public string COM2_enabled { get; set; }
            public string COM2_parity { get; set; }
            public string COM2_size { get; set; }
            public string COM2_stopbit { get; set; }
            public string COM2_handshaking { get; set; }
            public string COM2_timeout { get; set; }
        }

        /// <summary>
        /// Puts the seven settings in one fixed order so two configurations compare as arrays.
        /// </summary>
        private static string[] fields(UfcSerialConfiguration s)
        {
            return new[] { s.Enabled, s.BaudRate, s.Parity, s.Size, s.StopBit, s.Handshaking, s.Timeout };
        }

        [Fact]
        public void Families_and_models_have_their_names()
        {
            Assert.Equal("FIT", VallerixUtils.getFamilyName(FamilyType.FIT));
            Assert.Equal("BEMAPOS_TCP", VallerixUtils.getFamilyName(FamilyType.BEMAPOS_TCP));
            Assert.Equal("???", VallerixUtils.getFamilyName(FamilyType.UNKNOWN));
            // Any value outside the enum is named "???", like UNKNOWN.
            Assert.Equal("???", VallerixUtils.getFamilyName((FamilyType)99));
            // Model numbers 3 and 7 both give FIT-IMAGE.
            Assert.Equal(new[] { "FIT-BASIC", "FIT-INTEGRA", "FIT-IMAGE", "FIT-IMAGE" }, new[] { 1, 2, 3, 7 }.Select(VallerixUtils.getModelName));
        }

        [Fact]
        public void Bcd_and_byte_arrays_become_numbers_and_text()
        {
            // Each byte gives two decimal digits, high nibble first: 0x12 0x34 becomes "1234".
            Assert.Equal("1234", VallerixUtils.BCDtoString(new byte[] { 0x12, 0x34 }));
            // A D nibble is written as 0 and puts a minus sign in front wherever it sits: 0xD5
            // gives "-05", and 0x12 0x3D gives "-1230".
            Assert.Equal("-05", VallerixUtils.BCDtoString(new byte[] { 0xD5 }));
            Assert.Equal("-1230", VallerixUtils.BCDtoString(new byte[] { 0x12, 0x3D }));
            Assert.Equal(1234, VallerixUtils.BCDtoShort(new byte[] { 0x12, 0x34 }));
            Assert.Equal(42, VallerixUtils.BCDtoShort(new byte[] { 0x42 }));
            // Bytes are read as single-byte characters (0xE9 as é) and reading stops at the first
            // zero byte, so the 0x43 after it is dropped.
            Assert.Equal("Aé", VallerixUtils.ByteArrayToString(new byte[] { 0x41, 0xE9, 0, 0x43 }));
            // A null array gives empty text rather than an exception.
            Assert.Equal("", VallerixUtils.ByteArrayToString(null));
        }

        [Fact]
        public void A_terminal_list_saved_to_a_file_loads_back()
        {
            string file = Path.GetTempFileName();
            UfcTCPBoardList list = new UfcTCPBoardList();
            list.add(new UfcTCPBoardInfo { Name = "CAIXA", IPAddress = "127.0.0.5", MacAddress = "AA:05", Model = 2, LocalPort = 9201 });

            // saveTerminalList reports success with true.
            Assert.True(VallerixUtils.saveTerminalList(list, file));
            UfcTCPBoardList loaded = VallerixUtils.loadTerminalList(file);

            Assert.Equal(1, loaded.Count);
            // The loaded list is indexed from 1, and Model and LocalPort come back as short
            // values.
            Assert.Equal(new object[] { "CAIXA", "127.0.0.5", "AA:05", (short)2, (short)9201 }, new object[] { loaded[1].Name, loaded[1].IPAddress, loaded[1].MacAddress, loaded[1].Model, loaded[1].LocalPort });
            // A missing file loads as null.
            Assert.Null(VallerixUtils.loadTerminalList(file + ".missing"));
            // The target folder does not exist, so saving returns false instead of throwing.
            Assert.False(VallerixUtils.saveTerminalList(list, Path.Combine(file + ".missing", "list.bmt")));
            File.Delete(file);
        }

        [Fact]
        public void Serial_settings_map_to_the_terminal_configuration_and_back()
        {
            UfcSerialConfiguration serial1 = new UfcSerialConfiguration { Enabled = "1", BaudRate = "3", Parity = "2", Size = "1", StopBit = "1", Handshaking = "0", Timeout = "150" };
            UfcSerialConfiguration serial2 = new UfcSerialConfiguration { Enabled = "0", BaudRate = "7", Parity = "1", Size = "0", StopBit = "0", Handshaking = "1", Timeout = "20" };
            Configuration config = new Configuration();

            // Copies each setting of serial1 into the matching COM1_ property and each setting of
            // serial2 into the matching COM2_ property.
            VallerixUtils.setupSerials(config, serial1, serial2);

            Assert.Equal(new[] { "1", "3", "2", "1", "1", "0", "150" }, new[] { config.COM1_enabled, config.COM1_baudrate, config.COM1_parity, config.COM1_size, config.COM1_stopbit, config.COM1_handshaking, config.COM1_timeout });
            Assert.Equal(new[] { "0", "7", "1", "0", "0", "1", "20" }, new[] { config.COM2_enabled, config.COM2_baudrate, config.COM2_parity, config.COM2_size, config.COM2_stopbit, config.COM2_handshaking, config.COM2_timeout });
            // getSerial1 and getSerial2 rebuild settings equal to the ones that were stored.
            Assert.Equal(fields(serial1), fields(VallerixUtils.getSerial1(config)));
            Assert.Equal(fields(serial2), fields(VallerixUtils.getSerial2(config)));
        }

        [Fact]
        public void Firmware_errors_have_their_text_and_a_missing_file_is_code_4()
        {
            Ui.Run(() =>
            {
                BelsavioConfig.configure("pt-BR");
                // The first argument is null. A missing image file gives code 4.
                Assert.Equal(4, VallerixUtils.firmwareUpdate(null, "no-such-image.bin", "127.0.0.11", 9201, "00:1A:2B:3C:4D:01"));
                Assert.Equal("Arquivo de firmware não encontrado.", VallerixUtils.firmwareErrorToString(4));
                // Code 1 has its own text, different from the missing-file text.
                Assert.Equal("Terminal não encontrado na rede.", VallerixUtils.firmwareErrorToString(1));
            });
        }
    }
}
