/*
 * Shows one terminal's identity and lets the user edit and write the settings of its two serial
 * ports. setConfig must run first, because clearScreen reads target to fill the label and then
 * reads the terminal's configuration by MAC address into config. The save handler writes the
 * panel's values into that same config, sends it while a loading screen is shown, and reports the
 * result code. Both the save and close handlers cast ParentForm to
 * MicroterminalConfigurationScreen, so the screen only works inside that form, and both return it
 * to the terminal search screen.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using GalroRia;

using AxGalroRia;

using Belsavio.Vallerix;
using Belsavio.Globalization;
using Belsavio.Util;

namespace Zenderel.View.Forms.Telas
{
    /// <summary>
    ///     Configuração das portas seriais de um terminal: lida do terminal quando a tela é
    ///     mostrada, e gravada nele pelo botão salvar. Serve aos modelos 1, 2 e 3.
    /// </summary>
    public class TerminalConfigurationScreen : UserControl, GlobalizedViewInterface
    {
        /// <summary>
        /// Returned through getErrorMap, and cleared by clearScreen before each read.
        /// </summary>
        private Hashtable errorMap = new Hashtable();

        /// <summary>
        ///     O terminal alvo.
        /// </summary>
        protected TCPBoardInfo target;

        /// <summary>
        ///     O ActiveX de configuração dos terminais.
        /// </summary>
        protected AxVallerix Vallerix;

        /// <summary>
        ///     A configuração lida do terminal; null quando ele não respondeu.
        /// </summary>
        private IFitConfiguration config;

        private BelsavioScreen belsavioScreen;
        private BelsavioLabel sectionLabel;
        private Label terminalLabel;
        private BelsavioLabel serialLabel;
        private BelsavioSerialConfigPanel serialPanel;
        private BelsavioButton saveButton;
        private BelsavioButton closeButton;

        public TerminalConfigurationScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Controls sit at fixed pixel positions in a 795 by 567 area. The full-size belsavioScreen
        /// is added last, so it is at the back of the z-order, behind the labels, panel and
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.belsavioScreen = new BelsavioScreen();
            this.sectionLabel = new BelsavioLabel();
            this.terminalLabel = new Label();
            this.serialLabel = new BelsavioLabel();
            this.serialPanel = new BelsavioSerialConfigPanel();
            this.saveButton = new BelsavioButton();
            this.closeButton = new BelsavioButton();
            this.SuspendLayout();
            this.belsavioScreen.BackColor = Color.Transparent;
            this.belsavioScreen.Location = new Point(0, 0);
            this.belsavioScreen.Size = new Size(795, 567);
            this.sectionLabel.BackColor = Color.Transparent;
            this.sectionLabel.Location = new Point(0, 66);
            this.sectionLabel.Size = new Size(354, 20);
            this.terminalLabel.BackColor = Color.FromArgb(232, 245, 255);
            this.terminalLabel.Font = new Font("Trebuchet MS", 9.75F);
            this.terminalLabel.Location = new Point(29, 96);
            this.terminalLabel.Size = new Size(500, 100);
            this.serialLabel.BackColor = Color.Transparent;
            this.serialLabel.Location = new Point(0, 210);
            this.serialLabel.Size = new Size(354, 20);
            this.serialPanel.Location = new Point(29, 240);
            this.saveButton.Location = new Point(575, 493);
            this.saveButton.TipoBotao = BelsavioButton.buttonTypes.SMALL;
            this.saveButton.BelsavioButtonClickEvent += new EventHandler(this.saveButton_BelsavioButtonClickEvent);
            this.closeButton.Location = new Point(685, 493);
            this.closeButton.TipoBotao = BelsavioButton.buttonTypes.SMALL;
            this.closeButton.BelsavioButtonClickEvent += new EventHandler(this.closeButton_BelsavioButtonClickEvent);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(232, 245, 255);
            this.Controls.Add(this.serialPanel);
            this.Controls.Add(this.terminalLabel);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.sectionLabel);
            this.Controls.Add(this.serialLabel);
            this.Controls.Add(this.belsavioScreen);
            this.Name = "TerminalConfigurationScreen";
            this.Size = new Size(795, 567);
            this.ResumeLayout(false);
        }

        /// <summary>
        ///     Muda o terminal a configurar.
        /// </summary>
        public void setConfig(AxVallerix vallerix, TCPBoardInfo mt)
        {
            // Only stores the two values. clearScreen dereferences target, so calling it before
            // this throws.
            Vallerix = vallerix;
            target = mt;
        }

        public Hashtable getErrorMap()
        {
            return errorMap;
        }

        public void loadCulture()
        {
            serialPanel.loadCulture();
            // ParentForm is null until the control is inside a form, so this call needs the screen
            // already placed.
            ParentForm.Text        = "BelsaVio Utility  - " + LanguageConfig.GetString("vallerix-config-caption");
            belsavioScreen.TextPart1 = LanguageConfig.GetString("vallerix-config-text1");
            belsavioScreen.TextPart2 = LanguageConfig.GetString("vallerix-config-text2");
            belsavioScreen.TextPart3 = LanguageConfig.GetString("vallerix-config-text3");
            sectionLabel.Text      = LanguageConfig.GetString("vallerix-fw-section");
            serialLabel.Text       = LanguageConfig.GetString("vallerix-config-serial-section");
            saveButton.Text        = LanguageConfig.GetString("button-save");
            closeButton.Text       = LanguageConfig.GetString("button-close");
        }

        /// <summary>
        ///     Mostra o terminal e lê dele a configuração das portas seriais.
        /// </summary>
        public void clearScreen()
        {
            // Both resets come before the read, so a failed read below leaves the panel as
            // serialPanel.clearScreen left it, not with the previous terminal's values.
            ValidationErrorUtils.clearErrors(errorMap);
            serialPanel.clearScreen();
            // Builds a five-line label, each line a localized caption, ": " and a value. The model
            // number is shown through getModelName.
            terminalLabel.Text = LanguageConfig.GetString("vallerix-fw-name") + ": " + target.Name + Environment.NewLine
                + LanguageConfig.GetString("vallerix-fw-model") + ": " + VallerixUtils.getModelName(target.Model) + Environment.NewLine
                + LanguageConfig.GetString("vallerix-fw-ip") + ": " + target.IPAddress + Environment.NewLine
                + LanguageConfig.GetString("vallerix-fw-mac") + ": " + target.MacAddress + Environment.NewLine
                + LanguageConfig.GetString("vallerix-fw-version") + ": " + target.Version;
            config = VallerixUtils.getFitConfig(Vallerix, target.MacAddress);
            // The save handler writes into config, so save stays disabled when the read gave
            // nothing.
            saveButton.Enabled = config != null;
            if (config == null)
            {
                PopupUtils.globalizedErrorStringPopup("vallerix-config-read-error");
                return;
            }
            serialPanel.Serial1 = VallerixUtils.getSerial1(config);
            serialPanel.Serial2 = VallerixUtils.getSerial2(config);
        }

        /// <summary>
        ///     Grava a configuração no terminal, se os campos são válidos, e volta à busca.
        /// </summary>
        private void saveButton_BelsavioButtonClickEvent(object sender, EventArgs e)
        {
            // The errors of invalid fields are shown beside them, and nothing is sent.
            if (!serialPanel.applyValidation())
            {
                return;
            }
            MicroterminalConfigurationScreen mtConfigScreen = (MicroterminalConfigurationScreen) this.ParentForm;
            // The panel's values go into the object read in clearScreen, and that same object is
            // what setFitConfig sends below.
            VallerixUtils.setupSerials(config, serialPanel.Serial1, serialPanel.Serial2);
            mtConfigScreen.loadingScreen.Text = LanguageConfig.GetString("vallerix-config-wait");
            mtConfigScreen.loadingScreen.Show();
            mtConfigScreen.loadingScreen.BringToFront();
            mtConfigScreen.loadingScreen.beginLoadWithoutBar();
            // Lets pending window messages run, so the loading screen paints before the blocking
            // setFitConfig call holds the UI thread.
            Application.DoEvents();
            int result = VallerixUtils.setFitConfig(Vallerix, config, target.MacAddress);
            mtConfigScreen.loadingScreen.Hide();
            // Any result other than 0 is an error. For example, a result of 3 shows " (3) "
            // followed by the localized error text.
            if (result == 0)
            {
                PopupUtils.globalizedInfoPopup("vallerix-config-success-msg", "vallerix-config-success-caption");
            }
            else
            {
                PopupUtils.errorStringPopup(" (" + result + ") " + LanguageConfig.GetString("vallerix-config-error"));
            }
            // The screen returns to the search whether the write succeeded or failed.
            mtConfigScreen.changeScreen(MicroterminalConfigurationScreen.screens.SEARCH_TERMINALS);
        }

        private void closeButton_BelsavioButtonClickEvent(object sender, EventArgs e)
        {
            // Leaves without writing anything to the terminal.
            MicroterminalConfigurationScreen mtConfigScreen = (MicroterminalConfigurationScreen) this.ParentForm;
            mtConfigScreen.changeScreen(MicroterminalConfigurationScreen.screens.SEARCH_TERMINALS);
        }
    }
}
