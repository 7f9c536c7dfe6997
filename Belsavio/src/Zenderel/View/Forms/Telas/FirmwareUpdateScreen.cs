using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

using GalroRia;

using AxGalroRia;

using Belsavio;
using Belsavio.Vallerix;
using Belsavio.Globalization;
using Belsavio.Util;

namespace Zenderel.View.Forms.Telas
{
    /// <summary>
    ///     Tela de atualização de firmware
    /// </summary>
    /// @since 1.5 / 2011-12-07
    public partial class FirmwareUpdateScreen : UserControl, GlobalizedViewInterface
    {
        /// <summary>
        ///     Mapa de erros.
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
        ///     Construtor.
        /// </summary>
        public FirmwareUpdateScreen()
        {
            // This constructor leaves Vallerix and target null. setConfig must run before
            // clearScreen, updateTerminalInfo, or the configure and send buttons, because all of
            // them read target.
            InitializeComponent();
        }

        /// <summary>
        ///     Construtor.
        /// </summary>
        /// <param name="vallerix">Activex wrapper de configuração dos terminais.</param>
        /// <param name="mt">Terminal alvo.</param>
        public FirmwareUpdateScreen(AxVallerix vallerix, TCPBoardInfo mt)
        {
            Vallerix = vallerix;
            target = mt;
            InitializeComponent();
        }

        /// <summary>
        ///     Muda a configuração de terminal.
        /// </summary>
        /// <param name="vallerix">Activex wrapper de configuração dos terminais.</param>
        /// <param name="mt">Terminal alvo.</param>
        public void setConfig(AxVallerix vallerix, TCPBoardInfo mt)
        {
            // This only stores the new terminal. The text boxes keep showing the previous one
            // until clearScreen or updateTerminalInfo runs.
            Vallerix = vallerix;
            target = mt;
        }

        /// <summary>
        ///     Recupera o mapa de errors.
        /// </summary>
        /// <returns>Mapa de erros.</returns>
        public Hashtable getErrorMap()
        {
            return errorMap;
        }

        /// <summary>
        ///     Carrega os textos traduzidos na tela, através
        ///     da globalização.
        /// </summary>
        public void loadCulture()
        {
            helpProvider1.HelpNamespace = BelsavioConfig.getCurrentConfig().helpFile02;
            helpProvider1.SetHelpKeyword(this, "tela_2.htm");
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            configureButton.Enabled       = true;
            imageLabel.Text               = LanguageConfig.GetString("vallerix-fw-image");
            sectionLabel.Text             = LanguageConfig.GetString("vallerix-fw-section");
            nameLabel.Text                = LanguageConfig.GetString("vallerix-fw-name");
            macLabel.Text                 = LanguageConfig.GetString("vallerix-fw-mac");
            ipLabel.Text                  = LanguageConfig.GetString("vallerix-fw-ip");
            modelLabel.Text               = LanguageConfig.GetString("vallerix-fw-model");
            versionLabel.Text             = LanguageConfig.GetString("vallerix-fw-version");
            // Reloading the culture also resets the firmware path to the placeholder, so any file
            // already chosen is discarded.
            firmwareTextBox.Text          = LanguageConfig.GetString("vallerix-fw-select");
            // ParentForm must be set, so this only works once the control is hosted in a form.
            ParentForm.Text               = "BelsaVio Utility  - " + LanguageConfig.GetString("vallerix-fw-caption");        
            fileDialog.Title              = LanguageConfig.GetString("vallerix-fw-dialog");
            belsavioScreen.TextPart1      = LanguageConfig.GetString("vallerix-fw-text1");
            belsavioScreen.TextPart2      = LanguageConfig.GetString("vallerix-fw-text2");
            belsavioScreen.TextPart3      = LanguageConfig.GetString("vallerix-fw-text3");
            selectButton.Text             = LanguageConfig.GetString("button-search");            
            firmwareButton.Text           = LanguageConfig.GetString("vallerix-button-send-fw");
            configureButton.Text          = LanguageConfig.GetString("vallerix-button-configure");
            closeButton.Text              = LanguageConfig.GetString("button-close");            
        }

        /// <summary> 
        ///     Limpa os textBoxes
        /// </summary>
        public void clearScreen()
        {
            ValidationErrorUtils.clearErrors(errorMap);
            updateTerminalInfo();
        }

        /// <summary>
        ///    Atualiza os dados do terminal.
        /// </summary>
        public void updateTerminalInfo()
        {
            nameTextBox.Text    = target.Name;
            ipTextBox.Text      = target.IPAddress;
            macTextBox.Text     = target.MacAddress;
            // Model is a number here; it is compared with 1 when configuring. Only its display
            // name is shown.
            modelTextBox.Text   = VallerixUtils.getModelName(target.Model);
            versionTextBox.Text = target.Version;
        }

        /// <summary>
        ///     Abre o diálogo de seleção do arquivo de firmware.
        /// </summary>
        private void selectButton_BelsavioButtonClickEvent(object sender, EventArgs e)
        {
            fileDialog.ShowDialog(this);

            // Only FileName decides the text. An empty name restores the same localized
            // placeholder that loadCulture sets.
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
        ///     Evento de clique no botão de fechar.
        /// </summary>
        /// <param name="sender">Botão obtido pelo tipo BelsavioButton, onde está a constante "BelsavioButton".</param>
        /// <param name="e">Evento.</param>
        private void closeButton_BelsavioButtonClickEvent(object sender, EventArgs e)
        {
            // The host form must be a MicroterminalConfigurationScreen. Any other form makes this
            // cast throw.
            MicroterminalConfigurationScreen mtConfigScreen = (MicroterminalConfigurationScreen) this.ParentForm;
            mtConfigScreen.changeScreen(MicroterminalConfigurationScreen.screens.SEARCH_TERMINALS);
        }

        /// <summary>
        ///     Evento de clique no botão de configurar.
        /// </summary>
        /// <param name="sender">Botão obtido pelo tipo BelsavioButton, onde está a constante "BelsavioButton".</param>
        /// <param name="e">Evento.</param>
        private void configureButton_BelsavioButtonClickEvent(object sender, EventArgs e)
        {
            // Model 1 opens the M1 screen. Every other value, including unknown ones, opens the
            // M2/M3 screen.
            if (target.Model == 1)
            {
                MicroterminalConfigurationScreen mtConfigScreen = (MicroterminalConfigurationScreen) this.ParentForm;
                mtConfigScreen.m1ConfigScreen.setConfig(Vallerix, target);
                mtConfigScreen.changeScreen(MicroterminalConfigurationScreen.screens.M1_CONFIG);
            }
            else
            {
                MicroterminalConfigurationScreen mtConfigScreen = (MicroterminalConfigurationScreen) this.ParentForm;
                mtConfigScreen.m2and3ConfigScreen.setConfig(Vallerix, target);
                mtConfigScreen.changeScreen(MicroterminalConfigurationScreen.screens.M2_M3_CONFIG);
            }
        }

        /// <summary>
        ///     Evento de clique no botão de enviar firmware.
        /// </summary>
        /// <param name="sender">Botão obtido pelo tipo BelsavioButton, onde está a constante "BelsavioButton".</param>
        /// <param name="e">Evento.</param>
        private void firmwareButton_BelsavioButtonClickEvent(object sender, EventArgs e)
        {
            // Inicia o loading
            MicroterminalConfigurationScreen mtConfigScreen = (MicroterminalConfigurationScreen) this.ParentForm;
            mtConfigScreen.loadingScreen.Text = LanguageConfig.GetString("vallerix-m1-wait-send-fw");
            mtConfigScreen.loadingScreen.Show();
            mtConfigScreen.loadingScreen.BringToFront();
            mtConfigScreen.loadingScreen.beginLoad(20, 60);
            // performStep runs once here and once after each attempt, so the bar advances two to
            // four times.
            mtConfigScreen.loadingScreen.performStep();
            // The button is disabled before DoEvents so that a click processed while the loading
            // screen paints cannot start a second update.
            firmwareButton.Enabled = false;
            // firmwareUpdate blocks the UI thread, so pumping messages here lets the loading
            // screen draw before the update starts.
            Application.DoEvents();
            // Chama o método principal    
            short result = VallerixUtils.firmwareUpdate(Vallerix, firmwareTextBox.Text, target.IPAddress, target.LocalPort, target.MacAddress);
            mtConfigScreen.loadingScreen.performStep();
            if (result != 0)
            {
                result = VallerixUtils.firmwareUpdate(Vallerix, firmwareTextBox.Text, target.IPAddress, target.LocalPort, target.MacAddress);
                mtConfigScreen.loadingScreen.performStep();
                if (result != 0)
                {
                    result = VallerixUtils.firmwareUpdate(Vallerix, firmwareTextBox.Text, target.IPAddress, target.LocalPort, target.MacAddress);
                    mtConfigScreen.loadingScreen.performStep();
                }
            }
            // The loading screen is closed before the result popup so that it does not cover the
            // popup.
            mtConfigScreen.loadingScreen.endLoad();
            mtConfigScreen.loadingScreen.Hide();
            if (result == 0)
            {
                PopupUtils.globalizedInfoPopup("vallerix-fw-success-msg", "vallerix-fw-success-caption");
            }
            else
            {
                // The error code selects the message key. For example, result 3 gives key
                // "vallerix-fw-error3" and text " (3) " followed by its translation, and -1 gives
                // "vallerix-fw-error-1".
                string key  = "vallerix-fw-error" + result;
                string msg  = " (" + result + ") " + LanguageConfig.GetString(key);
                PopupUtils.errorStringPopup(msg);
            }
            firmwareButton.Enabled = true;            
        }

        /// <summary>
        ///     Evento de leave.
        /// </summary>
        private void closeButton_Leave(object sender, EventArgs e)
        {
            // Whenever focus leaves the close button, which is the last tab stop, it returns to
            // the firmware path box, which is the first one.
            firmwareTextBox.Focus();
        }
    }
}
