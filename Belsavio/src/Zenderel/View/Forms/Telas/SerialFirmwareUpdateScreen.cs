using System;
using System.Collections;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

using AxGalroRia;

using Belsavio.Globalization;
using Belsavio.Util;

namespace Zenderel.View.Forms.Telas
{
    /// <summary>
    ///     Atualização de firmware por uma porta serial: o arquivo, a porta, e o envio.
    /// </summary>
    public class SerialFirmwareUpdateScreen : UserControl, GlobalizedViewInterface
    {
        private Hashtable errorMap = new Hashtable();

        /// <summary>
        ///     O ActiveX de configuração dos terminais.
        /// </summary>
        protected AxVallerix Vallerix;

        private BelsavioScreen belsavioScreen;
        private BelsavioLabel imageLabel;
        private TextBox firmwareTextBox;
        private BelsavioButton selectButton;
        private BelsavioLabel portLabel;
        private ComboBox portComboBox;
        private BelsavioButton firmwareButton;
        private BelsavioButton closeButton;
        private OpenFileDialog fileDialog;

        public SerialFirmwareUpdateScreen()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.belsavioScreen = new BelsavioScreen();
            this.imageLabel = new BelsavioLabel();
            this.firmwareTextBox = new TextBox();
            this.selectButton = new BelsavioButton();
            this.portLabel = new BelsavioLabel();
            this.portComboBox = new ComboBox();
            this.firmwareButton = new BelsavioButton();
            this.closeButton = new BelsavioButton();
            this.fileDialog = new OpenFileDialog();
            this.SuspendLayout();
            this.belsavioScreen.BackColor = Color.Transparent;
            this.belsavioScreen.Location = new Point(0, 0);
            this.belsavioScreen.Size = new Size(795, 567);
            this.imageLabel.BackColor = Color.Transparent;
            this.imageLabel.Location = new Point(0, 129);
            this.imageLabel.Size = new Size(354, 20);
            this.firmwareTextBox.Location = new Point(32, 173);
            this.firmwareTextBox.Size = new Size(377, 20);
            this.selectButton.Location = new Point(421, 166);
            this.selectButton.TipoBotao = BelsavioButton.buttonTypes.SMALL;
            this.selectButton.BelsavioButtonClickEvent += new EventHandler(this.selectButton_BelsavioButtonClickEvent);
            this.portLabel.BackColor = Color.Transparent;
            this.portLabel.Location = new Point(0, 228);
            this.portLabel.Size = new Size(354, 20);
            this.portComboBox.Location = new Point(32, 272);
            this.portComboBox.Size = new Size(200, 21);
            this.firmwareButton.Location = new Point(396, 494);
            this.firmwareButton.TipoBotao = BelsavioButton.buttonTypes.MEDIUM;
            this.firmwareButton.BelsavioButtonClickEvent += new EventHandler(this.firmwareButton_BelsavioButtonClickEvent);
            this.closeButton.Location = new Point(685, 493);
            this.closeButton.TipoBotao = BelsavioButton.buttonTypes.SMALL;
            this.closeButton.BelsavioButtonClickEvent += new EventHandler(this.closeButton_BelsavioButtonClickEvent);
            this.fileDialog.DefaultExt = "bin";
            this.fileDialog.Filter = "BIN files|*.bin|HEX files|*.hex";
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(232, 245, 255);
            this.Controls.Add(this.firmwareTextBox);
            this.Controls.Add(this.selectButton);
            this.Controls.Add(this.portComboBox);
            this.Controls.Add(this.firmwareButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.imageLabel);
            this.Controls.Add(this.portLabel);
            this.Controls.Add(this.belsavioScreen);
            this.Name = "SerialFirmwareUpdateScreen";
            this.Size = new Size(795, 567);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void setConfig(AxVallerix vallerix)
        {
            Vallerix = vallerix;
        }

        public Hashtable getErrorMap()
        {
            return errorMap;
        }

        /// <summary>
        ///     Carrega os textos e a lista das portas seriais desta máquina; o arquivo escolhido
        ///     volta ao texto de seleção.
        /// </summary>
        public void loadCulture()
        {
            ParentForm.Text          = "BelsaVio Utility  - " + LanguageConfig.GetString("vallerix-serial-fw-caption");
            belsavioScreen.TextPart1 = LanguageConfig.GetString("vallerix-fw-text1");
            belsavioScreen.TextPart2 = LanguageConfig.GetString("vallerix-fw-text2");
            belsavioScreen.TextPart3 = LanguageConfig.GetString("vallerix-serial-fw-text3");
            imageLabel.Text          = LanguageConfig.GetString("vallerix-fw-image");
            portLabel.Text           = LanguageConfig.GetString("vallerix-serial-fw-port");
            firmwareTextBox.Text     = LanguageConfig.GetString("vallerix-fw-select");
            fileDialog.Title         = LanguageConfig.GetString("vallerix-fw-dialog");
            selectButton.Text        = LanguageConfig.GetString("button-search");
            firmwareButton.Text      = LanguageConfig.GetString("vallerix-button-send-fw");
            closeButton.Text         = LanguageConfig.GetString("button-close");
            portComboBox.Items.Clear();
            portComboBox.Items.AddRange(SerialPort.GetPortNames());
        }

        public void clearScreen()
        {
            ValidationErrorUtils.clearErrors(errorMap);
        }

        private void selectButton_BelsavioButtonClickEvent(object sender, EventArgs e)
        {
            fileDialog.ShowDialog(this);
            if (!string.IsNullOrEmpty(fileDialog.FileName))
            {
                firmwareTextBox.Text = fileDialog.FileName;
            }
            else
            {
                firmwareTextBox.Text = LanguageConfig.GetString("vallerix-fw-select");
            }
        }

        /// <summary>
        ///     Grava o firmware pela porta escolhida e diz o resultado; numa falha, a descrição que
        ///     o controle dá.
        /// </summary>
        private void firmwareButton_BelsavioButtonClickEvent(object sender, EventArgs e)
        {
            MicroterminalConfigurationScreen mtConfigScreen = (MicroterminalConfigurationScreen) this.ParentForm;
            mtConfigScreen.loadingScreen.Text = LanguageConfig.GetString("vallerix-m1-wait-send-fw");
            mtConfigScreen.loadingScreen.Show();
            mtConfigScreen.loadingScreen.BringToFront();
            mtConfigScreen.loadingScreen.beginLoadWithoutBar();
            firmwareButton.Enabled = false;
            Application.DoEvents();
            string descriptionFail = "";
            int result = Vallerix.WriteFlash("", firmwareTextBox.Text, portComboBox.Text, ref descriptionFail);
            mtConfigScreen.loadingScreen.Hide();
            if (result == 0)
            {
                PopupUtils.globalizedInfoPopup("vallerix-fw-success-msg", "vallerix-fw-success-caption");
            }
            else
            {
                PopupUtils.errorStringPopup(" (" + result + ") " + descriptionFail);
            }
            firmwareButton.Enabled = true;
        }

        private void closeButton_BelsavioButtonClickEvent(object sender, EventArgs e)
        {
            MicroterminalConfigurationScreen mtConfigScreen = (MicroterminalConfigurationScreen) this.ParentForm;
            mtConfigScreen.changeScreen(MicroterminalConfigurationScreen.screens.SEARCH_TERMINALS);
        }
    }
}
