using System;
using System.Drawing;
using System.Windows.Forms;
using Belsavio.Util;
using Zenderel.View.Forms.Telas;

namespace Zenderel.View.Forms
{
    /// <summary>
    ///     Janela principal: contém as telas do programa e mostra uma de cada vez, a de busca de
    ///     terminais primeiro.
    /// </summary>
    public class MicroterminalConfigurationScreen : Form
    {
        /// <summary>
        ///     As telas que a janela mostra.
        /// </summary>
        public enum screens
        {
            SEARCH_TERMINALS, M1_CONFIG, M2_M3_CONFIG, FIRMWARE_UPDATE, SERIAL_FIRMWARE_UPDATE
        }

        public TerminalConfigurationScreen m1ConfigScreen;
        public TerminalConfigurationScreen m2and3ConfigScreen;
        public FirmwareUpdateScreen firmwareUpdateScreen;
        public SerialFirmwareUpdateScreen serialFirmwareUpdateScreen;
        public LoadingScreen loadingScreen;

        private SearchMicroterminalsScreen searchScreen;
        private UserControl currentScreen;

        public MicroterminalConfigurationScreen()
        {
            searchScreen = new SearchMicroterminalsScreen();
            m1ConfigScreen = new TerminalConfigurationScreen();
            m2and3ConfigScreen = new TerminalConfigurationScreen();
            firmwareUpdateScreen = new FirmwareUpdateScreen();
            serialFirmwareUpdateScreen = new SerialFirmwareUpdateScreen();
            loadingScreen = new LoadingScreen();
            SuspendLayout();
            foreach (UserControl screen in new UserControl[] { loadingScreen, searchScreen, m1ConfigScreen, m2and3ConfigScreen, firmwareUpdateScreen, serialFirmwareUpdateScreen })
            {
                screen.Location = new Point(0, 0);
                screen.Visible = screen == searchScreen;
                Controls.Add(screen);
            }
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(232, 245, 255);
            ClientSize = new Size(795, 567);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += new FormClosingEventHandler(MicroterminalConfigurationScreen_FormClosing);
            ResumeLayout(false);
            currentScreen = searchScreen;
        }

        /// <summary>
        ///     Carrega os textos da tela mostrada.
        /// </summary>
        public void loadCulture()
        {
            ((GlobalizedViewInterface)currentScreen).loadCulture();
        }

        /// <summary>
        ///     Mostra a tela pedida, com os textos carregados e os dados limpos.
        /// </summary>
        public void changeScreen(screens screen)
        {
            UserControl next;
            switch (screen)
            {
                case screens.M1_CONFIG:
                    next = m1ConfigScreen;
                    break;
                case screens.M2_M3_CONFIG:
                    next = m2and3ConfigScreen;
                    break;
                case screens.FIRMWARE_UPDATE:
                    next = firmwareUpdateScreen;
                    break;
                case screens.SERIAL_FIRMWARE_UPDATE:
                    next = serialFirmwareUpdateScreen;
                    break;
                default:
                    next = searchScreen;
                    break;
            }
            ((GlobalizedViewInterface)next).loadCulture();
            ((GlobalizedViewInterface)next).clearScreen();
            currentScreen.Hide();
            next.Show();
            next.BringToFront();
            currentScreen = next;
        }

        private void MicroterminalConfigurationScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            searchScreen.stopVallerix();
        }
    }
}
