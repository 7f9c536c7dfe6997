namespace Zenderel.View.Forms.Telas
{
    partial class BelsavioSerialConfigPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.s2CheckBox = new System.Windows.Forms.CheckBox();
            this.s1CheckBox = new System.Windows.Forms.CheckBox();
            this.s1StopBits = new System.Windows.Forms.ComboBox();
            this.stopBitsLabel = new System.Windows.Forms.Label();
            this.s1Size = new System.Windows.Forms.ComboBox();
            this.sizeLabel = new System.Windows.Forms.Label();
            this.s1Parity = new System.Windows.Forms.ComboBox();
            this.parityLabel = new System.Windows.Forms.Label();
            this.s1BaudRate = new System.Windows.Forms.ComboBox();
            this.baudRateLabel = new System.Windows.Forms.Label();
            this.s2BaudRate = new System.Windows.Forms.ComboBox();
            this.s2Parity = new System.Windows.Forms.ComboBox();
            this.s2Size = new System.Windows.Forms.ComboBox();
            this.s2StopBits = new System.Windows.Forms.ComboBox();
            this.handshakingLabel = new System.Windows.Forms.Label();
            this.s1Handshaking = new System.Windows.Forms.ComboBox();
            this.s2Handshaking = new System.Windows.Forms.ComboBox();
            this.timeoutLabel = new System.Windows.Forms.Label();
            this.s2timeoutError = new Zenderel.View.Forms.BelsavioErrorLabel();
            this.s1timeoutError = new Zenderel.View.Forms.BelsavioErrorLabel();
            this.s2Timeout = new Zenderel.View.Forms.BelsavioTextBox();
            this.s1Timeout = new Zenderel.View.Forms.BelsavioTextBox();
            this.SuspendLayout();
            // 
            // s2CheckBox
            // 
            this.s2CheckBox.AutoSize = true;
            this.s2CheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.s2CheckBox.Checked = true;
            this.s2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.s2CheckBox.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.s2CheckBox.Location = new System.Drawing.Point(298, 3);
            this.s2CheckBox.Name = "s2CheckBox";
            this.s2CheckBox.Size = new System.Drawing.Size(71, 22);
            this.s2CheckBox.TabIndex = 17;
            this.s2CheckBox.Text = "Serial 2";
            this.s2CheckBox.UseVisualStyleBackColor = false;
            this.s2CheckBox.CheckedChanged += new System.EventHandler(this.s2CheckBox_CheckedChanged);
            // 
            // s1CheckBox
            // 
            this.s1CheckBox.AutoSize = true;
            this.s1CheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.s1CheckBox.Checked = true;
            this.s1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.s1CheckBox.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.s1CheckBox.Location = new System.Drawing.Point(133, 3);
            this.s1CheckBox.Name = "s1CheckBox";
            this.s1CheckBox.Size = new System.Drawing.Size(71, 22);
            this.s1CheckBox.TabIndex = 16;
            this.s1CheckBox.Text = "Serial 1";
            this.s1CheckBox.UseVisualStyleBackColor = false;
            this.s1CheckBox.CheckedChanged += new System.EventHandler(this.s1CheckBox_CheckedChanged);
            // 
            // s1StopBits
            // 
            this.s1StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.s1StopBits.FormattingEnabled = true;
            this.s1StopBits.Items.AddRange(new object[] {
            "1 stop bit",
            "2 stop bits"});
            this.s1StopBits.Location = new System.Drawing.Point(133, 112);
            this.s1StopBits.Name = "s1StopBits";
            this.s1StopBits.Size = new System.Drawing.Size(121, 21);
            this.s1StopBits.TabIndex = 24;
            // 
            // stopBitsLabel
            // 
            this.stopBitsLabel.AutoSize = true;
            this.stopBitsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.stopBitsLabel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.stopBitsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stopBitsLabel.Location = new System.Drawing.Point(3, 115);
            this.stopBitsLabel.Name = "stopBitsLabel";
            this.stopBitsLabel.Size = new System.Drawing.Size(60, 18);
            this.stopBitsLabel.TabIndex = 179;
            this.stopBitsLabel.Text = "Stop Bits";
            // 
            // s1Size
            // 
            this.s1Size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.s1Size.FormattingEnabled = true;
            this.s1Size.Items.AddRange(new object[] {
            "8 bits",
            "7 bits"});
            this.s1Size.Location = new System.Drawing.Point(133, 85);
            this.s1Size.Name = "s1Size";
            this.s1Size.Size = new System.Drawing.Size(121, 21);
            this.s1Size.TabIndex = 22;
            // 
            // sizeLabel
            // 
            this.sizeLabel.AutoSize = true;
            this.sizeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.sizeLabel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.sizeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sizeLabel.Location = new System.Drawing.Point(3, 88);
            this.sizeLabel.Name = "sizeLabel";
            this.sizeLabel.Size = new System.Drawing.Size(32, 18);
            this.sizeLabel.TabIndex = 177;
            this.sizeLabel.Text = "Size";
            // 
            // s1Parity
            // 
            this.s1Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.s1Parity.FormattingEnabled = true;
            this.s1Parity.Items.AddRange(new object[] {
            "Sem paridade",
            "Par",
            "Ímpar"});
            this.s1Parity.Location = new System.Drawing.Point(133, 58);
            this.s1Parity.Name = "s1Parity";
            this.s1Parity.Size = new System.Drawing.Size(121, 21);
            this.s1Parity.TabIndex = 20;
            // 
            // parityLabel
            // 
            this.parityLabel.AutoSize = true;
            this.parityLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.parityLabel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.parityLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.parityLabel.Location = new System.Drawing.Point(3, 61);
            this.parityLabel.Name = "parityLabel";
            this.parityLabel.Size = new System.Drawing.Size(59, 18);
            this.parityLabel.TabIndex = 175;
            this.parityLabel.Text = "Paridade";
            // 
            // s1BaudRate
            // 
            this.s1BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.s1BaudRate.FormattingEnabled = true;
            this.s1BaudRate.Items.AddRange(new object[] {
            "    1200 bps",
            "    1400 bps",
            "    4800 bps",
            "    9600 bps",
            "  19200 bps",
            "  38400 bps",
            "  57600 bps",
            "115200 bps"});
            this.s1BaudRate.Location = new System.Drawing.Point(133, 31);
            this.s1BaudRate.Name = "s1BaudRate";
            this.s1BaudRate.Size = new System.Drawing.Size(121, 21);
            this.s1BaudRate.TabIndex = 18;
            // 
            // baudRateLabel
            // 
            this.baudRateLabel.AutoSize = true;
            this.baudRateLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.baudRateLabel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.baudRateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.baudRateLabel.Location = new System.Drawing.Point(3, 34);
            this.baudRateLabel.Name = "baudRateLabel";
            this.baudRateLabel.Size = new System.Drawing.Size(76, 18);
            this.baudRateLabel.TabIndex = 173;
            this.baudRateLabel.Text = "Baud - Rate";
            // 
            // s2BaudRate
            // 
            this.s2BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.s2BaudRate.FormattingEnabled = true;
            this.s2BaudRate.Items.AddRange(new object[] {
            "    1200 bps",
            "    1400 bps",
            "    4800 bps",
            "    9600 bps",
            "  19200 bps",
            "  38400 bps",
            "  57600 bps",
            "115200 bps"});
            this.s2BaudRate.Location = new System.Drawing.Point(298, 31);
            this.s2BaudRate.Name = "s2BaudRate";
            this.s2BaudRate.Size = new System.Drawing.Size(121, 21);
            this.s2BaudRate.TabIndex = 19;
            // 
            // s2Parity
            // 
            this.s2Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.s2Parity.FormattingEnabled = true;
            this.s2Parity.Items.AddRange(new object[] {
            "Sem paridade",
            "Par",
            "Ímpar"});
            this.s2Parity.Location = new System.Drawing.Point(298, 58);
            this.s2Parity.Name = "s2Parity";
            this.s2Parity.Size = new System.Drawing.Size(121, 21);
            this.s2Parity.TabIndex = 21;
            // 
            // s2Size
            // 
            this.s2Size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.s2Size.FormattingEnabled = true;
            this.s2Size.Items.AddRange(new object[] {
            "8 bits",
            "7 bits"});
            this.s2Size.Location = new System.Drawing.Point(298, 85);
            this.s2Size.Name = "s2Size";
            this.s2Size.Size = new System.Drawing.Size(121, 21);
            this.s2Size.TabIndex = 23;
            // 
            // s2StopBits
            // 
            this.s2StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.s2StopBits.FormattingEnabled = true;
            this.s2StopBits.Items.AddRange(new object[] {
            "1 stop bit",
            "2 stop bits"});
            this.s2StopBits.Location = new System.Drawing.Point(298, 112);
            this.s2StopBits.Name = "s2StopBits";
            this.s2StopBits.Size = new System.Drawing.Size(121, 21);
            this.s2StopBits.TabIndex = 25;
            // 
            // handshakingLabel
            // 
            this.handshakingLabel.AutoSize = true;
            this.handshakingLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.handshakingLabel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.handshakingLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.handshakingLabel.Location = new System.Drawing.Point(3, 142);
            this.handshakingLabel.Name = "handshakingLabel";
            this.handshakingLabel.Size = new System.Drawing.Size(83, 18);
            this.handshakingLabel.TabIndex = 179;
            this.handshakingLabel.Text = "Handshaking";
            // 
            // s1Handshaking
            // 
            this.s1Handshaking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.s1Handshaking.FormattingEnabled = true;
            this.s1Handshaking.Items.AddRange(new object[] {
            "RTS/CTS",
            "Desabilitado"});
            this.s1Handshaking.Location = new System.Drawing.Point(133, 139);
            this.s1Handshaking.Name = "s1Handshaking";
            this.s1Handshaking.Size = new System.Drawing.Size(121, 21);
            this.s1Handshaking.TabIndex = 26;
            // 
            // s2Handshaking
            // 
            this.s2Handshaking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.s2Handshaking.FormattingEnabled = true;
            this.s2Handshaking.Items.AddRange(new object[] {
            "RTS/CTS",
            "Desabilitado"});
            this.s2Handshaking.Location = new System.Drawing.Point(298, 139);
            this.s2Handshaking.Name = "s2Handshaking";
            this.s2Handshaking.Size = new System.Drawing.Size(121, 21);
            this.s2Handshaking.TabIndex = 27;
            // 
            // timeoutLabel
            // 
            this.timeoutLabel.AutoSize = true;
            this.timeoutLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.timeoutLabel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.timeoutLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.timeoutLabel.Location = new System.Drawing.Point(3, 171);
            this.timeoutLabel.Name = "timeoutLabel";
            this.timeoutLabel.Size = new System.Drawing.Size(57, 18);
            this.timeoutLabel.TabIndex = 179;
            this.timeoutLabel.Text = "Timeout";
            // 
            // s2timeoutError
            // 
            this.s2timeoutError.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.s2timeoutError.ForeColor = System.Drawing.Color.Transparent;
            this.s2timeoutError.Location = new System.Drawing.Point(425, 160);
            this.s2timeoutError.MaximumSize = new System.Drawing.Size(17, 24);
            this.s2timeoutError.MinimumSize = new System.Drawing.Size(17, 24);
            this.s2timeoutError.Name = "s2timeoutError";
            this.s2timeoutError.Size = new System.Drawing.Size(17, 24);
            this.s2timeoutError.TabIndex = 265;
            this.s2timeoutError.ToolTipText = "";
            this.s2timeoutError.Visible = false;
            // 
            // s1timeoutError
            // 
            this.s1timeoutError.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.s1timeoutError.ForeColor = System.Drawing.Color.Transparent;
            this.s1timeoutError.Location = new System.Drawing.Point(260, 160);
            this.s1timeoutError.MaximumSize = new System.Drawing.Size(17, 24);
            this.s1timeoutError.MinimumSize = new System.Drawing.Size(17, 24);
            this.s1timeoutError.Name = "s1timeoutError";
            this.s1timeoutError.Size = new System.Drawing.Size(17, 24);
            this.s1timeoutError.TabIndex = 265;
            this.s1timeoutError.ToolTipText = "";
            this.s1timeoutError.Visible = false;
            // 
            // s2Timeout
            // 
            this.s2Timeout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.s2Timeout.FieldKey = "";
            this.s2Timeout.LabelText = "";
            this.s2Timeout.Location = new System.Drawing.Point(298, 166);
            this.s2Timeout.MaxLength = 5;
            this.s2Timeout.MinimumSize = new System.Drawing.Size(12, 15);
            this.s2Timeout.MinLength = 1;
            this.s2Timeout.Name = "s2Timeout";
            this.s2Timeout.Size = new System.Drawing.Size(121, 18);
            this.s2Timeout.TabIndex = 29;
            this.s2Timeout.TextCase = Zenderel.View.Forms.TextCase.ANY;
            this.s2Timeout.TextLocked = false;
            this.s2Timeout.TextValidation = Zenderel.View.Forms.TextValidation.INTEGER_NON_NEGATIVE;
            // 
            // s1Timeout
            // 
            this.s1Timeout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.s1Timeout.FieldKey = "";
            this.s1Timeout.LabelText = "";
            this.s1Timeout.Location = new System.Drawing.Point(133, 166);
            this.s1Timeout.MaxLength = 5;
            this.s1Timeout.MinimumSize = new System.Drawing.Size(12, 15);
            this.s1Timeout.MinLength = 1;
            this.s1Timeout.Name = "s1Timeout";
            this.s1Timeout.Size = new System.Drawing.Size(121, 18);
            this.s1Timeout.TabIndex = 28;
            this.s1Timeout.TextCase = Zenderel.View.Forms.TextCase.ANY;
            this.s1Timeout.TextLocked = false;
            this.s1Timeout.TextValidation = Zenderel.View.Forms.TextValidation.INTEGER_NON_NEGATIVE;
            // 
            // BelsavioSerialConfigPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.s2timeoutError);
            this.Controls.Add(this.s1timeoutError);
            this.Controls.Add(this.s2Timeout);
            this.Controls.Add(this.s1Timeout);
            this.Controls.Add(this.s2CheckBox);
            this.Controls.Add(this.s1CheckBox);
            this.Controls.Add(this.s2StopBits);
            this.Controls.Add(this.s2Handshaking);
            this.Controls.Add(this.s1Handshaking);
            this.Controls.Add(this.s1StopBits);
            this.Controls.Add(this.timeoutLabel);
            this.Controls.Add(this.handshakingLabel);
            this.Controls.Add(this.stopBitsLabel);
            this.Controls.Add(this.s2Size);
            this.Controls.Add(this.s1Size);
            this.Controls.Add(this.sizeLabel);
            this.Controls.Add(this.s2Parity);
            this.Controls.Add(this.s1Parity);
            this.Controls.Add(this.parityLabel);
            this.Controls.Add(this.s2BaudRate);
            this.Controls.Add(this.s1BaudRate);
            this.Controls.Add(this.baudRateLabel);
            this.Name = "BelsavioSerialConfigPanel";
            this.Size = new System.Drawing.Size(446, 194);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox s2CheckBox;
        private System.Windows.Forms.CheckBox s1CheckBox;
        private System.Windows.Forms.ComboBox s1StopBits;
        private System.Windows.Forms.Label stopBitsLabel;
        private System.Windows.Forms.ComboBox s1Size;
        private System.Windows.Forms.Label sizeLabel;
        private System.Windows.Forms.ComboBox s1Parity;
        private System.Windows.Forms.Label parityLabel;
        private System.Windows.Forms.ComboBox s1BaudRate;
        private System.Windows.Forms.Label baudRateLabel;
        private System.Windows.Forms.ComboBox s2BaudRate;
        private System.Windows.Forms.ComboBox s2Parity;
        private System.Windows.Forms.ComboBox s2Size;
        private System.Windows.Forms.ComboBox s2StopBits;
        private System.Windows.Forms.Label handshakingLabel;
        private System.Windows.Forms.ComboBox s1Handshaking;
        private System.Windows.Forms.ComboBox s2Handshaking;
        private System.Windows.Forms.Label timeoutLabel;
        private Zenderel.View.Forms.BelsavioErrorLabel s1timeoutError;
        private Zenderel.View.Forms.BelsavioTextBox s1Timeout;
        private Zenderel.View.Forms.BelsavioTextBox s2Timeout;
        private Zenderel.View.Forms.BelsavioErrorLabel s2timeoutError;
    }
}
