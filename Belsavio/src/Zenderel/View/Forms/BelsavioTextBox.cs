/*
 * A bordered single-line input that wraps an inner TextBox inset one pixel, recolours it on focus
 * and when locked, and checks its content against a chosen TextValidation rule. Choosing a rule
 * through the TextValidation setter also sets length limits, which applyValidation later uses.
 * applyValidation clears this field's messages, then posts new ones to an error listener found by
 * walking up to a GlobalizedViewInterface ancestor and looking up fieldKey in its error map.
 * Reading Text trims and validates, except while CreateParams is being built. Money and percentage
 * fields are rewritten to digits with two decimal places on key release and on leaving, and
 * leaving always revalidates.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.IO;
using System.Windows.Forms;

using Belsavio.Util;
using Belsavio.Validation;
using Belsavio.Globalization;

namespace Zenderel.View.Forms
{
    /// <summary>
    /// The rule applyValidation checks. PASSWORD and PASSWORD_2 have no case there, so only the
    /// minimum-length check applies to them, while NONE returns right after that same check.
    /// </summary>
    public enum TextValidation { NONE, MICROTERMINAL_TEXT, CPF_CNPJ, ADDRESS, INTEGER, INTEGER_NON_NEGATIVE, MONEY, IP_PORT, IP_V4, IP_SUBMASK, FILENAME, DIRECTORY, PERCENTAGE, DIGITS, BAR_CODE, CHAR_NON_NEGATIVE, SQL_AWARE, DB_CODE, PASSWORD, PASSWORD_2 };

    /// <summary>
    /// The UserControl's own BackColor shows through the one-pixel gap around the borderless inner
    /// TextBox and acts as its frame.
    /// </summary>
    public class BelsavioTextBox : UserControl
    {

        private IContainer components;
        private TextBox textBox;

        /// <summary>
        /// Background of the inner box while it has focus; INACTIVE_COLOR is used after it loses
        /// focus and DISABLED_COLOR whenever TextLocked is set.
        /// </summary>
        protected static Color ACTIVE_COLOR = Color.FromArgb(240, 240, 255);
        public static Color DISABLED_COLOR = Color.FromArgb(225, 225, 255);
        protected static Color INACTIVE_COLOR = Color.FromArgb(255, 255, 255);

        protected TextCase textCase;
        /// <summary>
        /// A field initializer does not go through the TextValidation setter, so the default
        /// SQL_AWARE leaves MaxLength at the designer's 100 and minLength at -1.
        /// </summary>
        protected TextValidation validation = TextValidation.SQL_AWARE;

        /// <summary>
        /// Backs TextLocked: the control stays enabled and focusable, but the key handlers swallow
        /// input and keep the locked colour.
        /// </summary>
        protected bool fakeDisabled = false;
        protected string fieldKey = "";

        /// <summary>
        /// -1 turns the length check off, because applyValidation tests it only when minLength
        /// &gt;= 0.
        /// </summary>
        protected int minLength = -1;
        /// <summary>
        /// The integer range check runs only when minValue &lt;= maxValue, so these defaults (1
        /// &gt; -1) skip it; with MinValue 0 and MaxValue 99, "150" fails with
        /// error-int-value-range.
        /// </summary>
        protected int minValue = 1; // default minimum value
        protected int maxValue = -1; // no maximum

        public int MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }
        public int MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        public BelsavioTextBox()
        {
            InitializeComponent();
            fieldKey = "";

            // Two extra pixels of height and width give the one-pixel frame on each side; the
            // Resize handler repeats this so the frame holds at any size.
            this.Height = textBox.Height + 2;
            textBox.Width = this.Width - 2;
            textBox.Location = new Point(1, 1);
        }

        private void BelsavioTextBox_Resize(object sender, EventArgs e)
        {
            this.Height = textBox.Height + 2;
            textBox.Width = this.Width - 2;
            textBox.Location = new Point(1, 1);
        }

        public TextBox TextBox
        {
            get { return textBox; }
            set { textBox = value; }
        }

        /// <summary>
        /// Setting true only recolours; typing is blocked by the KeyPress and KeyDown handlers.
        /// Setting false also forces Enabled back to true.
        /// </summary>
        public bool TextLocked
        {
            get
            {
                return fakeDisabled;
            }
            set
            {
                fakeDisabled = value;
                if (fakeDisabled)
                {
                    textBox.BackColor = DISABLED_COLOR;
                }
                else
                {
                    this.Enabled = true;
                    textBox.BackColor = INACTIVE_COLOR;
                }
            }
        }

        /// <summary>
        /// Read by textBox_TextChanged to force case on every edit; MICROTERMINAL_TEXT always
        /// uppercases, whatever this holds.
        /// </summary>
        public TextCase TextCase
        {
            get
            {
                return textCase;
            }
            set
            {
                textCase = value;
            }
        }

        // validation/formatting control
        public int MinLength
        {
            get
            {
                return minLength;
            }
            set
            {
                minLength = value;
            }
        }

        /// <summary>
        /// Setting a rule changes MaxLength and minLength as a side effect, so MaxLength or
        /// MinLength set earlier may be overwritten; set them after this to keep them. Choosing
        /// NONE, SQL_AWARE or DB_CODE later does not undo limits left by an earlier rule.
        /// </summary>
        public TextValidation TextValidation
        {
            get
            {
                return validation;
            }
            set
            {
                validation = value;
                switch (validation)
                {
                    case TextValidation.MICROTERMINAL_TEXT:
                        textCase = TextCase.FORCE_UPPER;
                        break;
                    case TextValidation.CPF_CNPJ:
                        // Under pt-BR the text must be 11 to 14 characters long; in other cultures
                        // it may be 4 to 20, and isCpfCnpj accepts any content there.
                        if (BelsavioConfig.CURRENT.cultureName == "pt-BR")
                        {
                            textBox.MaxLength = 14;
                            minLength = 11;
                        }
                        else
                        {
                            textBox.MaxLength = 20;
                            minLength = 4;
                        }
                        break;
                    case TextValidation.ADDRESS:
                        textBox.MaxLength = 15;
                        break;
                    // INTEGER, MONEY and CHAR_NON_NEGATIVE only lower MaxLength and keep any
                    // smaller limit, while the other cases set it outright.
                    case TextValidation.INTEGER:
                    case TextValidation.INTEGER_NON_NEGATIVE:
                        if (textBox.MaxLength > 10)
                        {
                            textBox.MaxLength = 10;
                        }
                        minLength = 1;
                        break;
                    case TextValidation.MONEY:
                        if (textBox.MaxLength > 13)
                        {
                            textBox.MaxLength = 13;
                        }
                        minLength = 1;
                        break;
                    case TextValidation.IP_PORT:
                        textBox.MaxLength = 5;
                        minLength = 1;
                        break;
                    case TextValidation.DIRECTORY:
                    case TextValidation.FILENAME:
                        textBox.MaxLength = 512;
                        minLength = 1;
                        break;
                    case TextValidation.IP_V4:
                    case TextValidation.IP_SUBMASK:
                        textBox.MaxLength = 15;
                        minLength = 7;
                        break;
                    case TextValidation.CHAR_NON_NEGATIVE:
                        if (textBox.MaxLength > 3)
                        {
                            textBox.MaxLength = 3;
                        }
                        minLength = 1;
                        break;
                    case TextValidation.PERCENTAGE:
                        textBox.MaxLength = 5;
                        minLength = 1;
                        break;
                    case TextValidation.NONE:
                    case TextValidation.SQL_AWARE:
                    case TextValidation.DB_CODE:
                    default:
                        break;
                }
            }
        }//TextValidation

        public string FieldKey
        {
            get
            {
                return fieldKey;
            }
            set
            {
                fieldKey = value;
            }
        }

        /// <summary>
        /// Returns the trimmed text without writing it back or validating, unlike Text.
        /// </summary>
        public string LabelText
        {
            get
            {
                return textBox.Text.Trim();
            }
            set
            {
                textBox.Text = value;
            }
        }

        public override string Text
        {
            get
            {
                // Trimming writes back into the inner box, which raises TextChanged, and
                // validation then posts or clears error messages, so any read of Text can change
                // what the view shows.
                textBox.Text = textBox.Text.Trim();
                if (!readingCreateParams)
                {
                    applyValidation();
                }
                return textBox.Text;
            }
            set
            {
                textBox.Text = value;
            }
        }

        /// <summary>
        /// Mono's window system reads Text for the window caption whenever it builds the
        /// CreateParams (on every configure event); that read must not validate the field.
        /// </summary>
        private bool readingCreateParams = false;

        /// <summary>
        /// The flag is reset in finally so that later Text reads validate again even if the base
        /// getter throws.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                readingCreateParams = true;
                try
                {
                    return base.CreateParams;
                }
                finally
                {
                    readingCreateParams = false;
                }
            }
        }

        /// <summary>
        /// The Text read trims and validates again before conversion; any exception from
        /// ConversionUtils.toInt, for example on empty or non-numeric text, yields 0.
        /// </summary>
        public int getIntValue()
        {
            applyValidation();
            try
            {
                return ConversionUtils.toInt(this.Text);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public int MaxLength
        {
            get
            {
                return textBox.MaxLength;
            }
            set
            {
                textBox.MaxLength = value;
            }
        }

        /// <summary>
        /// Accepts a digit, either separator, or a '+' or '-' sign; checkSeparatorDigit below is
        /// the same test without signs.
        /// </summary>
        protected static bool checkSeparatorDigitSign(char c, char decimals, char thousands)
        {
            return char.IsDigit(c) || (c == decimals) || (c == thousands) || (c == '+') || (c == '-');
        }

        protected static bool checkSeparatorDigit(char c, char decimals, char thousands)
        {
            return char.IsDigit(c) || (c == decimals) || (c == thousands);
        }

        /// <summary>
        /// Error messages from one pass add up, because clearError runs once at the start and each
        /// showError appends. The length check runs before any rule, so text that is too short can
        /// collect two messages.
        /// </summary>
        public bool applyValidation()
        {
            /*
             *	Apply validation, returning true for valid data
             */
            bool valid = true;
            clearError();
            String s = this.textBox.Text;

            //minimum length
            if ((minLength >= 0) && (s.Length < minLength))
            {
                valid = false;
                showError("textbox-min-length");
            }

            switch (this.validation)
            {
                case TextValidation.NONE:
                    return valid;

                case TextValidation.CPF_CNPJ:
                    if (!isCpfCnpj())
                    {
                        valid = false;
                        showError("validation-error-cpf-cnpj");
                    }
                    break;
                case TextValidation.DIGITS:
                    if (!isDigits())
                    {
                        valid = false;
                        showError("error-non-digit");
                    }
                    break;
                case TextValidation.BAR_CODE:
                    if (!isBarCode())
                    {
                        valid = false;
                        showError("error-non-bar-code");
                    }
                    else
                    {
                        // completa com '0' a esquerda se a string for menor do que a capacidade do actual EAN13
                        string zeroFilled = s;
                        // Example: "12345" becomes "000000012345"; text already 12 or more
                        // characters long is left unchanged.
                        while (zeroFilled.Length < 12)
                        {
                            zeroFilled = "0" + zeroFilled;
                        }
                        this.textBox.Text = zeroFilled;
                    }
                    break;
                case TextValidation.DB_CODE:
                    if (!isBarCode())
                    {
                        valid = false;
                        showError("error-non-code");
                    }
                    else
                    {
                        string zeroFilled = s;
                        // isBarCode requires at least one character, all digits, so "7" passes and
                        // becomes "0007" while empty text fails with error-non-code.
                        while (zeroFilled.Length < 4)
                        {
                            zeroFilled = "0" + zeroFilled;
                        }
                        this.textBox.Text = zeroFilled;
                    }
                    break;
                case TextValidation.FILENAME:
                    // File.Exists and Directory.Exists look at the local file system when
                    // validation runs, so the path must already exist.
                    if (!isFilename())
                    {
                        showError("error-filename");
                        return false;
                    }
                    break;
                case TextValidation.DIRECTORY:
                    if (!isDirectory())
                    {
                        showError("error-directory");
                        return false;
                    }
                    break;
                case TextValidation.IP_PORT:
                    if (!isIpPort())
                    {
                        showError("error-ip-port");
                        return false;
                    }
                    break;
                case TextValidation.IP_V4:
                    if (!isIpV4())
                    {
                        showError("error-ipv4");
                        return false;
                    }
                    break;
                case TextValidation.IP_SUBMASK:
                    // isIpV4 runs first, so isSubnetMask only converts four parts that each parse
                    // to 0..255.
                    if (!isIpV4() || !isSubnetMask())
                    {
                        showError("error-subnetmask");
                        return false;
                    }
                    break;
                case TextValidation.MICROTERMINAL_TEXT:
                    if (!isMicroterminalText())
                    {
                        // The text is uppercased before the error is reported, so lowercase
                        // letters are corrected, while other characters outside the allowed set
                        // still fail on the next check.
                        this.textBox.Text = s.ToUpper();
                        showError("error-mt-text");
                        return false;
                    }
                    break;
                case TextValidation.ADDRESS:
                    foreach (char c2 in s)
                    {
                        if (!char.IsDigit(c2) && !char.IsNumber(c2) && (c2 != '(') && (c2 != ')') && (c2 != '.') && (c2 != '-'))
                        {
                            valid = false;
                            showError("error-invalid-address");
                            return valid;
                        }
                    }
                    break;
                case TextValidation.INTEGER:
                    try
                    {
                        if (s.Length == 0)
                        {
                            throw new Exception();
                        } //empty string must fail
                        // Parsing into Int64 separates the two failures: "3000000000" parses but
                        // exceeds Int32.MaxValue and reports error-int-overflow, while "12a" or a
                        // value beyond Int64 throws and reports error-non-int.
                        Int64 lv = Convert.ToInt64(s);
                        if (lv > Int32.MaxValue || (lv < Int32.MinValue))
                        {
                            valid = false;
                            showError("error-int-overflow");
                        }
                        else
                        {
                            if (!(minValue > maxValue))
                            {
                                if (lv < minValue || lv > maxValue)
                                {
                                    valid = false;
                                    showError("error-int-value-range");
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        valid = false;
                        showError("error-non-int");
                    }
                    break;
                case TextValidation.INTEGER_NON_NEGATIVE:
                    try
                    {
                        // Here there is no explicit empty check; Convert.ToInt64 throws a
                        // FormatException on "", so empty text still ends up as error-non-int.
                        Int64 lv = Convert.ToInt64(s);
                        if (lv > Int32.MaxValue)
                        {
                            valid = false;
                            showError("error-int-overflow");
                        }
                        else if (lv < 0)
                        {
                            valid = false;
                            showError("error-non-int-neg");
                        }
                        else
                        {
                            if (!(minValue > maxValue))
                            {
                                if (lv < minValue || lv > maxValue)
                                {
                                    valid = false;
                                    showError("error-int-value-range");
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        valid = false;
                        showError("error-non-int");
                    }
                    break;
                case TextValidation.MONEY:
                    // Trimming only affects the local copy; text that is negative, empty, or that
                    // ConversionUtils.toDecimal rejects reports error-non-money.
                    s = s.Trim();
                    try
                    {
                        decimal d = ConversionUtils.toDecimal(s);
                        if (d < 0 || (s.Length < 1))
                        {
                            throw new Exception();
                        }
                    }
                    catch (Exception)
                    {
                        valid = false;
                        showError("error-non-money");
                    }
                    break;
                case TextValidation.SQL_AWARE:
                    bool sqlOk = true;
                    // The text fails if it contains any one of these characters, such as a single
                    // quote, a semicolon or a backslash.
                    string[] badChars = new string[] { "'", "\"", "#", ";", "/", ">", "<", "=", "\\" };
                    foreach (string bad in badChars)
                    {
                        if (s.Contains(bad))
                        {
                            sqlOk = false;
                            break;
                        }
                    }
                    if (!sqlOk)
                    {
                        valid = false;
                        showError("error-sql-aware");
                    }
                    break;
                case TextValidation.CHAR_NON_NEGATIVE:
                    try
                    {
                        Int64 lv = Convert.ToInt64(s);
                        // Valid range is 0 to 255 inclusive; "256" reports error-char-overflow and
                        // "-1" reports error-non-char-neg.
                        if (lv >= 256)
                        {
                            valid = false;
                            showError("error-char-overflow");
                        }
                        else if (lv < 0)
                        {
                            valid = false;
                            showError("error-non-char-neg");
                        }
                    }
                    catch (Exception)
                    {
                        valid = false;
                        showError("error-non-int");
                    }
                    break;
                case TextValidation.PERCENTAGE:
                    s = s.Trim();
                    try
                    {
                        decimal d = ConversionUtils.toDecimal(s);
                        // Valid range is 0 up to but not including 100, so "100" fails and "0"
                        // passes.
                        if (d < 0 || (s.Length < 1) || (d < 0) || (d >= 100))
                        {
                            throw new Exception();
                        }
                    }
                    catch (Exception)
                    {
                        valid = false;
                        showError("error-non-percentage");
                    }
                    break;
            }//switch
            return valid;
        }

        /// <summary>
        /// The text needs exactly four dot-separated parts, each 0..255. An empty part, as in
        /// "1..2.3", makes Convert.ToInt32 throw and returns false. "-1" parses but is rejected by
        /// the range test.
        /// </summary>
        private bool isIpV4()
        {
            String s = this.textBox.Text;
            string[] tmp = s.Split('.');
            if ((tmp == null) || (tmp.Length != 4))
            {
                return false;
            }

            for (int i = 0; i < tmp.Length; i++)
            {
                try
                {
                    // Convert.ToInt32 accepts surrounding spaces and a leading '+', so such parts
                    // are rejected here, before parsing.
                    if (tmp[i].Contains(" ")
                        || tmp[i].Contains(",")
                        || tmp[i].Contains("+"))
                    {
                        return false;
                    }
                    int n = Convert.ToInt32(tmp[i]);
                    if ((n < 0) || (n > 255))
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }// isIpV4

        /// <summary>
        /// Allowed characters are digits, uppercase A to Z, '-', '+', '*', ':' and space; lowercase
        /// letters fail, which is why the text is uppercased as it is typed.
        /// </summary>
        private bool isMicroterminalChar(char c)
        {
            if (c >= '0' && c <= '9')
            {
                return true;
            }
            char[] valid = { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };
            foreach (char v in valid)
            {
                if (c == v)
                {
                    return true;
                }
            }
            if (c == '-' || c == '+' || c == '*' || c == ':' || c == '-' || c == ' ')
            {
                return true;
            }
            return false;
        }

        private bool isMicroterminalText()
        {
            for (int i = 0; i < textBox.Text.Length; i++)
            {
                if (!isMicroterminalChar(textBox.Text[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Empty text fails here, whereas isDigits lets it pass; BAR_CODE and DB_CODE therefore
        /// always need at least one digit.
        /// </summary>
        private bool isBarCode()
        {
            if ((textBox.Text == null) || (textBox.Text.Length < 1))
            {
                return false;
            }

            char[] chars = textBox.Text.ToCharArray();

            foreach (char c in chars)
            {
                if (!Char.IsDigit(c))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Empty text counts as digits, so only minLength can reject an empty DIGITS field.
        /// </summary>
        private bool isDigits()
        {
            if ((textBox.Text == null) || (textBox.Text.Length < 1))
            {
                return true;
            }

            char[] chars = textBox.Text.ToCharArray();

            foreach (char c in chars)
            {
                if (!Char.IsDigit(c))
                {
                    return false;
                }
            }

            return true;
        }

        private bool isCpfCnpj()
        {
            String s = this.textBox.Text;
            // Under pt-BR the text passes if either BeanValidation.cpf or BeanValidation.cnpj
            // accepts it; other cultures do not check it.
            if (BelsavioConfig.CURRENT.cultureName == "pt-BR")
            {
                bool ok = BeanValidation.cpf(s);
                bool ok2 = BeanValidation.cnpj(s);
                if (ok || ok2) { return true; }
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Called after isIpV4. The mask's bits must be ones followed by zeros.
        /// </summary>
        private bool isSubnetMask()
        {
            uint mask = 0;
            foreach (string part in this.textBox.Text.Split('.'))
            {
                mask = (mask << 8) | Convert.ToUInt32(part);
            }
            return ((~mask & (~mask + 1)) == 0);
        }

        private bool isDirectory()
        {
            return Directory.Exists(this.textBox.Text);
        }

        private bool isFilename()
        {
            return File.Exists(this.textBox.Text);
        }

        /// <summary>
        /// Only 1 to 65535 is accepted: "0" and "65536" fail, and a leading zero is allowed, so
        /// "08080" passes as 8080. Signs, dots, commas and spaces are rejected before parsing.
        /// </summary>
        private bool isIpPort()
        {
            String s = this.textBox.Text;
            if (s.Length < 1)
            {
                return false;
            }
            if (s.Contains(" "))
            {
                return false;
            }
            if (s.Contains(","))
            {
                return false;
            }
            if (s.Contains("."))
            {
                return false;
            }
            if (s.Contains("-"))
            {
                return false;
            }
            if (s.Contains("+"))
            {
                return false;
            }
            try
            {
                int n = Convert.ToInt32(s);
                if ((n > 0) && (n < 65536))
                {
                    return true;
                }
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// The loop examines this.Parent at level 0 and moves up while level &lt; 4, and the test
        /// after it checks the last node reached, so the nearest five ancestors can supply the
        /// view. Finding no view, or no listener under fieldKey, does nothing; any exception, such
        /// as a failed cast, is swallowed so validation never throws from here.
        /// </summary>
        protected void clearError()
        {
            try
            {
                Control parent;
                int level;
                // We search the parents up to the 4th level
                // Each time a new panel is created we have to increase the search
                for (parent = this.Parent, level = 0; parent != null && !(parent is GlobalizedViewInterface) && (level < 4);
                    parent = parent.Parent, level++)
                {
                }
                if ((parent != null) && (parent is GlobalizedViewInterface))
                {
                    GlobalizedViewInterface view = (GlobalizedViewInterface)parent;
                    Hashtable errorMap = view.getErrorMap();
                    BeanFieldErrorListener listener = (BeanFieldErrorListener)errorMap[this.fieldKey];
                    if (listener != null)
                    {
                        listener.setErrorText("");
                        listener.setErrorVisible(false);
                    }
                }
            }
            catch (Exception)
            {
            }
        }// clearError

        /// <summary>
        /// Uses the same ancestor search as clearError. textbox-min-length is formatted with
        /// minLength, and error-int-value-range with minValue and maxValue.
        /// </summary>
        protected void showError(String errorKey)
        {
            try
            {
                Control parent;
                int level;
                // We search the parents up to the 4th level
                // Each time a new panel is created we have to increase the search
                for (parent = this.Parent, level = 0; parent != null && !(parent is GlobalizedViewInterface) && (level < 4); parent = parent.Parent, level++)
                {
                }
                if ((parent != null) && (parent is GlobalizedViewInterface))
                {
                    GlobalizedViewInterface view = (GlobalizedViewInterface)parent;
                    Hashtable errorMap = view.getErrorMap();
                    BeanFieldErrorListener listener = (BeanFieldErrorListener)errorMap[this.fieldKey];
                    if (listener != null)
                    {
                        String s = LanguageConfig.GetString(errorKey);
                        // Fill in parameters dynamically
                        if (errorKey == "textbox-min-length")
                        {
                            s = String.Format(s, this.minLength);
                        }
                        if (errorKey == "error-int-value-range")
                        {
                            s = String.Format(s, this.minValue, this.maxValue);
                        }
                        // The new message goes above the existing text unless that text already
                        // contains it. Example: with "A" showing, "B" becomes "B\nA"; reporting
                        // "A" again leaves the text as it is. The error is made visible in every
                        // case.
                        String errorText = listener.getErrorText();
                        if (errorText.Length > 0)
                        {
                            if (!errorText.Contains(s))
                            {
                                s += ("\n" + errorText);
                            }
                        }
                        if (!errorText.Contains(s))
                        {
                            listener.setErrorText(s);
                        }
                        listener.setErrorVisible(true);
                    }
                }
            }
            catch (Exception)
            {
            }
        }//showError

        /// <summary>
        /// Leaving always ends with applyValidation, even for a locked field. For MONEY and
        /// PERCENTAGE the text is first rebuilt from its digits, and each read of this.Text inside
        /// this block also trims and validates.
        /// </summary>
        private void textBox_Leave(object sender, EventArgs e)
        {
            if (fakeDisabled)
            {
                textBox.BackColor = DISABLED_COLOR;
            }
            else
            {
                textBox.BackColor = INACTIVE_COLOR;

                if (validation == TextValidation.MONEY || validation == TextValidation.PERCENTAGE)
                {
                    //format amount
                    string currSep = BelsavioConfig.getCurrentConfig().decimalSeparator;
                    string oldText = this.Text;
                    this.Text = "";
                    for (int i = 0; i < oldText.Length; i++)
                    {
                        if (Char.IsDigit(oldText[i]))
                        {
                            this.Text += oldText[i];
                        }
                    }
                    // With two or fewer digits they form the integer part: "" gives "0,00", "5"
                    // gives "5,00", "05" gives "5,00" and "12" gives "12,00" when the separator is
                    // ','. With three or more digits the last two are the decimals.
                    switch (this.Text.Length)
                    {
                        case 0:
                            this.Text = "0" + currSep + "00";
                            break;
                        case 1:
                        case 2:
                            if ((this.Text[0] == '0') && (this.Text.Length == 2))
                            {
                                this.Text = this.Text[1] + currSep + "00";
                            }
                            else
                            {
                                this.Text = this.Text + currSep + "00";
                            }
                            break;
                        default:
                            string baseStr = this.Text;
                            // Example: "001234" gives integer part "0012", which becomes "12", and
                            // fraction "34", so the result is "12,34"; re-formatting "12,34" gives
                            // the same text.
                            string intpartStr = baseStr.Substring(0, baseStr.Length - 2);
                            int strippedZeros = 0;
                            foreach (char ch in intpartStr)
                            {
                                if (ch == '0')
                                {
                                    strippedZeros++;
                                }
                                else
                                {
                                    intpartStr = intpartStr.Substring(strippedZeros, intpartStr.Length - strippedZeros);
                                    // The -1 marks that a non-zero digit was found; otherwise
                                    // strippedZeros still equals the length, which means the
                                    // integer part was all zeros.
                                    strippedZeros = -1; //anything but zero equals consider done
                                    break;
                                }
                            }
                            if ((intpartStr.Length == strippedZeros) && (strippedZeros != -1))
                            {
                                // Example: "000" has integer part "0", all zeros, so it becomes
                                // "0" and the result is "0,00".
                                intpartStr = "0";
                            }
                            string fractionalStr = baseStr.Substring(baseStr.Length - 2, 2);
                            this.Text = intpartStr + currSep + fractionalStr;
                            break;
                    }
                }
            }
            applyValidation();
        }//textbox_Leave

        private void textBox_Enter(object sender, EventArgs e)
        {
            if (fakeDisabled)
            {
                textBox.BackColor = DISABLED_COLOR;
            }
            else
            {
                textBox.BackColor = ACTIVE_COLOR;
            }
        }

        /// <summary>
        /// The caret position is saved before the text is replaced and restored afterwards, so
        /// forcing case does not move the caret to the start.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            int position = textBox.SelectionStart;
            if (validation.Equals(TextValidation.MICROTERMINAL_TEXT))
            {
                textBox.Text = textBox.Text.ToUpper();
                textBox.SelectionStart = position;
                textBox.SelectionLength = 0;
                return;
            }
            else
            {
                switch (textCase)
                {
                    case TextCase.ANY:
                        break;
                    case TextCase.FORCE_UPPER:
                        textBox.Text = textBox.Text.ToUpper();
                        textBox.SelectionStart = position;
                        textBox.SelectionLength = 0;
                        break;
                    case TextCase.FORCE_LOWER:
                        textBox.Text = textBox.Text.ToLower();
                        textBox.SelectionStart = position;
                        textBox.SelectionLength = 0;
                        break;
                }
            }
        }//textBox_TextChanged

        /// <summary>
        /// Marking the key handled is what blocks typing while TextLocked keeps the control
        /// enabled; KeyDown below does the same for the key-down event.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (fakeDisabled)
            {
                textBox.BackColor = DISABLED_COLOR;
                e.Handled = true;
            }
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (fakeDisabled)
            {
                textBox.BackColor = DISABLED_COLOR;
                e.Handled = true;
            }
        }

        /// <summary>
        /// After each key release, only the digits are kept, and once there are more than two the
        /// separator goes before the last two. Typing 1, 2, 3, 4 shows "1", "12", "1,23", then
        /// "12,34" with ',' as separator. The caret is then moved to the end of the text.
        /// </summary>
        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            /*
             *	after each char press, format if necesary
             */
            if (!fakeDisabled && (validation == TextValidation.MONEY || validation == TextValidation.PERCENTAGE))
            {
                //format amount
                string currSep = BelsavioConfig.getCurrentConfig().decimalSeparator;
                string oldText = textBox.Text;
                // This assignment goes through the Text override setter and empties the inner box;
                // the digits are then appended to textBox.Text directly.
                Text = "";
                for (int i = 0; i < oldText.Length; i++)
                {
                    if (Char.IsDigit(oldText[i]))
                    {
                        textBox.Text += oldText[i];
                    }
                }
                if (textBox.Text.Length > 2)
                {
                    string baseStr = textBox.Text;
                    string intpartStr = baseStr.Substring(0, baseStr.Length - 2);
                    int strippedZeros = 0;
                    foreach (char ch in intpartStr)
                    {
                        if (ch == '0')
                        {
                            strippedZeros++;
                        }
                        else
                        {
                            intpartStr = intpartStr.Substring(strippedZeros, intpartStr.Length - strippedZeros);
                            strippedZeros = -1; //anything but zero equals consider done
                            break;
                        }
                    }
                    if ((intpartStr.Length == strippedZeros) && (strippedZeros != -1))
                    {
                        intpartStr = "0";
                    }
                    string fractionalStr = baseStr.Substring(baseStr.Length - 2, 2);
                    Text = intpartStr + currSep + fractionalStr;
                }
                textBox.SelectionStart = textBox.Text.Length;
            }
        }//textBox_KeyUp

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }//Dispose

        #region Component Designer generated code

        /// <summary>
        /// Sets up a borderless inner box with a default MaxLength of 100, which the TextValidation
        /// setter may lower, and wires the focus, key and text handlers that the rest of the class
        /// depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox.Location = new System.Drawing.Point(1, 1);
            this.textBox.MaxLength = 100;
            this.textBox.MinimumSize = new System.Drawing.Size(10, 13);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(100, 16);
            this.textBox.TabIndex = 0;
            this.textBox.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox.Leave += new System.EventHandler(this.textBox_Leave);
            this.textBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // BelsavioTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.textBox);
            this.MinimumSize = new System.Drawing.Size(12, 15);
            this.Name = "BelsavioTextBox";
            this.Size = new System.Drawing.Size(102, 15);
            this.Resize += new System.EventHandler(this.BelsavioTextBox_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }//InitializeComponent

        #endregion Component Designer generated code
    }
}
