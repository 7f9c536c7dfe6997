using System;
using System.Drawing;
using System.Windows.Forms;
using Belsavio.Globalization;

namespace Zenderel.View.Forms
{
    /// <summary>
    ///     Tela de abertura, mostrada enquanto a janela principal é montada. Ela se fecha sozinha
    ///     quando outra janela do programa está visível.
    /// </summary>
    public class MicroterminalConfigSplashScreen : Form
    {
        public MicroterminalConfigSplashScreen()
        {
            Label titleLabel = new Label();
            titleLabel.Dock = DockStyle.Fill;
            titleLabel.Font = new Font("Trebuchet MS", 24F);
            titleLabel.ForeColor = Color.FromArgb(0, 160, 226);
            titleLabel.Text = "BelsaVio Utility";
            titleLabel.TextAlign = ContentAlignment.MiddleCenter;
            Label loadingLabel = new Label();
            loadingLabel.Dock = DockStyle.Bottom;
            loadingLabel.Font = new Font("Trebuchet MS", 9.75F);
            loadingLabel.Text = LanguageConfig.GetString("splash-loading");
            loadingLabel.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(titleLabel);
            Controls.Add(loadingLabel);
            BackColor = Color.FromArgb(232, 245, 255);
            ClientSize = new Size(400, 200);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        ///     Mostra a abertura já desenhada.
        /// </summary>
        public void ShowSplash()
        {
            Show();
            Application.DoEvents();
            Application.Idle += closeWhenAnotherWindowShows;
        }

        private void closeWhenAnotherWindowShows(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form != this && form.Visible)
                {
                    Application.Idle -= closeWhenAnotherWindowShows;
                    BeginInvoke(new MethodInvoker(Close));
                    return;
                }
            }
        }
    }
}
