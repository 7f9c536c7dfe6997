/*
 * Edits two serial port settings side by side: each port has a check box, combo boxes for baud
 * rate, parity, data size, stop bits and handshaking, and a timeout text box. The Serial1 and
 * Serial2 properties translate between these controls and UfcSerialConfiguration objects. In those
 * objects every combo choice is stored as its selected index in string form, and the enabled flag
 * as "1" or "0". loadCulture pairs each timeout box with its error label and swaps in localized
 * texts. Toggling a port's check box enables or disables that port's controls and raises
 * SerialEnabledChanged.
 */
using System;
using System.Windows.Forms;
using Belsavio.Globalization;
using Zenderel.View.Forms;
using Belsavio.Vallerix;
using Zenderel.View.Forms.Telas;

namespace Zenderel.View.Forms.Telas
{
    public partial class BelsavioSerialConfigPanel : UserControl, Belsavio.Util.GlobalizedViewInterface
    {

        /// <summary>
        /// Maps field keys to error labels; it stays empty until loadCulture fills it, so
        /// clearScreen and getErrorMap see no entries before that call.
        /// </summary>
        private System.Collections.Hashtable errorMap = new System.Collections.Hashtable();

        public BelsavioSerialConfigPanel()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Index 0 picks the first item of each list, for example "8 bits" and "1 stop bit".
            // The check boxes start checked in the designer, so every control also starts enabled.
            s1BaudRate.SelectedIndex = 0;
            s1Parity.SelectedIndex = 0;
            s1Size.SelectedIndex = 0;
            s1StopBits.SelectedIndex = 0;

            s2BaudRate.SelectedIndex = 0;
            s2Parity.SelectedIndex = 0;
            s2Size.SelectedIndex = 0;
            s2StopBits.SelectedIndex = 0;

            s1Handshaking.SelectedIndex = 0;
            s2Handshaking.SelectedIndex = 0;
        }

        public void loadCulture()
        {
            errorMap["s1-timeout"]        = s1timeoutError;
            errorMap["s2-timeout"]        = s2timeoutError;

            // These FieldKey strings equal the errorMap keys above, which pairs each timeout box
            // with its error label.
            s1Timeout.FieldKey = "s1-timeout";
            s2Timeout.FieldKey = "s2-timeout";

            s1Timeout.MaxLength = 5;
            s2Timeout.MaxLength = 5;

            baudRateLabel.Text = LanguageConfig.GetString("serial-baud-rate");
            parityLabel.Text = LanguageConfig.GetString("serial-parity");
            sizeLabel.Text = LanguageConfig.GetString("serial-size");
            stopBitsLabel.Text = LanguageConfig.GetString("serial-stop-bits");

            // Items are replaced in place by index, so positions must stay fixed: Serial1 and
            // Serial2 store the index, not the text, and stored values keep their meaning in every
            // language.
            s1Handshaking.Items[0] = s2Handshaking.Items[0] = LanguageConfig.GetString("serial-handshaking-on");
            s1Handshaking.Items[1] = s2Handshaking.Items[1] = LanguageConfig.GetString("serial-handshaking-off");

            s1Parity.Items[0] = s2Parity.Items[0] = LanguageConfig.GetString("serial-parity-none");
            s1Parity.Items[1] = s2Parity.Items[1] = LanguageConfig.GetString("serial-parity-par");
            s1Parity.Items[2] = s2Parity.Items[2] = LanguageConfig.GetString("serial-parity-impar");
        }
        
        public void clearScreen()
        {
            Belsavio.Util.ValidationErrorUtils.clearErrors(errorMap);
        }

        public System.Collections.Hashtable getErrorMap()
        {
            return errorMap;
        }

        /// <summary>
        /// Both ports share one SerialEnabledChanged event, so listeners read this to learn the
        /// combined state.
        /// </summary>
        public bool SerialEnabled
        {
            get
            {
                // This is true when either port is checked.
                return s1CheckBox.Checked || s2CheckBox.Checked;
            }
        }

        /// <summary>
        /// Forcing validation on all controls.
        /// </summary>
        /// <returns></returns>
        public bool applyValidation()
        {
            // The & runs both, so each failing timeout shows its error.
            return
                s1Timeout.applyValidation()&
                s2Timeout.applyValidation();
        }

        public event EventHandler SerialEnabledChanged;

        public UfcSerialConfiguration Serial1
        {
            get
            {
                // Default settings give Enabled "1" and "0" for the other fields; the timeout is
                // passed on as raw text without parsing.
                UfcSerialConfiguration serial1 = new UfcSerialConfiguration();
                serial1.Enabled    = s1CheckBox.Checked ? "1" : "0";
                serial1.BaudRate   = s1BaudRate.SelectedIndex.ToString();
                serial1.Parity     = s1Parity.SelectedIndex.ToString();
                serial1.Size       = s1Size.SelectedIndex.ToString();
                serial1.StopBit    = s1StopBits.SelectedIndex.ToString();
                serial1.Timeout    = s1Timeout.Text;
                serial1.Handshaking = s1Handshaking.SelectedIndex.ToString();
                return serial1;
            }
            set
            {
                // Setting Checked to a new value fires CheckedChanged, which updates the port's
                // controls and raises SerialEnabledChanged.
                s1CheckBox.Checked      = value.Enabled == "1";
                // Each string is parsed as an index: a non-numeric string throws FormatException,
                // a null string gives 0, and an index past the list's end throws from
                // SelectedIndex.
                s1BaudRate.SelectedIndex = Convert.ToInt32(value.BaudRate);
                s1Parity.SelectedIndex   = Convert.ToInt32(value.Parity);
                s1Size.SelectedIndex     = Convert.ToInt32(value.Size);
                s1StopBits.SelectedIndex = Convert.ToInt32(value.StopBit);
                s1Timeout.Text = value.Timeout;
                s1Handshaking.SelectedIndex = Convert.ToInt32(value.Handshaking);
            }
        }

        public UfcSerialConfiguration Serial2
        {
            get
            {
                // Same mapping as Serial1, read from the second column of controls.
                UfcSerialConfiguration serial2 = new UfcSerialConfiguration();
                serial2.Enabled    = s2CheckBox.Checked ? "1" : "0";
                serial2.BaudRate   = s2BaudRate.SelectedIndex.ToString();
                serial2.Parity     = s2Parity.SelectedIndex.ToString();
                serial2.Size       = s2Size.SelectedIndex.ToString();
                serial2.StopBit    = s2StopBits.SelectedIndex.ToString();
                serial2.Timeout    = s2Timeout.Text;
                serial2.Handshaking = s2Handshaking.SelectedIndex.ToString();
                return serial2;
            }
            set
            {
                // Same parsing and range rules as the Serial1 setter.
                s2CheckBox.Checked    = value.Enabled == "1";
                s2BaudRate.SelectedIndex   = Convert.ToInt32(value.BaudRate) ;
                s2Parity.SelectedIndex     = Convert.ToInt32(value.Parity);
                s2Size.SelectedIndex       = Convert.ToInt32(value.Size);
                s2StopBits.SelectedIndex   = Convert.ToInt32(value.StopBit);
                s2Timeout.Text             = value.Timeout;
                s2Handshaking.SelectedIndex = Convert.ToInt32(value.Handshaking);
            }
        }
        public void s1CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The chained assignment gives every combo of port 1 the check box state; the timeout
            // box is locked through TextLocked instead of Enabled.
            s1BaudRate.Enabled = s1Parity.Enabled = s1Size.Enabled = s1Handshaking.Enabled =
                            s1StopBits.Enabled = s1CheckBox.Checked;
            s1Timeout.TextLocked = !s1CheckBox.Checked;
            if (SerialEnabledChanged != null)
                SerialEnabledChanged(this, e);
        }
        private void s2CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the port 1 handler for the second column, raising the same shared event.
            s2BaudRate.Enabled = s2Parity.Enabled = s2Size.Enabled = s2Handshaking.Enabled =
                                                                     s2StopBits.Enabled = s2CheckBox.Checked;
            s2Timeout.TextLocked = !s2CheckBox.Checked;
            if (SerialEnabledChanged != null)
                SerialEnabledChanged(this, e);
        }
    }
}
