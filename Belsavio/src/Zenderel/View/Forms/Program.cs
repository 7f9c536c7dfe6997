/*
 * Starts the microterminal configuration tool as a Windows Forms program. Main refuses to start
 * when another process runs the same executable. It then sets up visual styles, a font and font
 * smoothing, loads the language and passes it to BelsavioConfig. Next it shows a splash screen,
 * builds the configuration form, loads its culture and the Vallerix configuration, and runs the
 * message loop on that form. Failures in configuration, form creation or culture loading are
 * logged and end Main after a popup, while failures in the visual setup are only logged.
 */
using Belsavio.Vallerix;
using Belsavio.Globalization;
using Belsavio.Util;
using Zenderel.View.Forms.Telas;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Zenderel.View.Forms
{
    static class MicroterminalConfigApplication
    {
        /// <summary>
        /// The two overloads of the same Win32 call differ in pvParam: this one passes it by
        /// reference, the next puts a raw value in the pointer slot, as SPI_SETFONTSMOOTHINGTYPE
        /// expects.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        static extern bool SystemParametersInfo(uint uiAction, uint uiParam, ref int pvParam, uint fWinIni);

        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        static extern bool SystemParametersInfo(uint uiAction, uint uiParam, IntPtr pvParam, uint fWinIni);

        [System.Runtime.InteropServices.DllImport("gdi32", EntryPoint = "AddFontResource")]
        public static extern int AddFontResourceA(string fontFile);

        /// <summary>
        /// True only when BELSAVIO_DEV_MODE holds a non-empty value; a missing or empty variable,
        /// or any exception while reading it, gives false.
        /// </summary>
        private static Boolean isDevMode()
        {
            try
            {
                var env = "BELSAVIO_DEV_MODE";
                var getenv = Environment.GetEnvironmentVariable(env);
                return ((getenv != null) && (getenv.Length > 0));
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void setupZenderelVisual()
        {

            try
            {
                // Registers the font file with the system so forms can refer to it by name; a
                // failure is logged and startup goes on.
                AddFontResourceA("lady_ice.ttf");
            }
            catch (Exception e)
            {
                Logger.add(e);
            }

            try
            {
                int i = 0;
                const uint SPI_SETFONTSMOOTHING = 0x004B;
                const uint SPI_SETFONTSMOOTHINGTYPE = 0x200B;
                const uint SPIF_UPDATEINIFILE = 0x01;
                const uint SPIF_SENDWININICHANGE = 0x02;
                const int FE_FONTSMOOTHINGSTANDARD = 1;
                // Turns font smoothing on (uiParam 1), then selects standard smoothing rather than
                // ClearType; the flags write both settings to the user profile and broadcast the
                // change, so the whole desktop is affected, not only this program.
                SystemParametersInfo(SPI_SETFONTSMOOTHING, 1, ref i, (SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE));
                SystemParametersInfo(SPI_SETFONTSMOOTHINGTYPE, 0, (IntPtr)FE_FONTSMOOTHINGSTANDARD, (SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE));
            }
            catch (Exception e)
            {
                Logger.add(e);
                Logger.addWarning("Failed to set visual style up");
            }


        }

        /// <summary>
        /// Returns another running process with the same name and executable path, or null when
        /// there is none; the current process is excluded by Id.
        /// </summary>
        public static Process checkPriorProcess()
        {
            Process currentProcess = Process.GetCurrentProcess();
            Process[] duplicateProcesses = Process.GetProcessesByName(currentProcess.ProcessName);
            foreach (Process p in duplicateProcesses)
            {
                if (p.Id != currentProcess.Id)
                {
                    // A process of another user, session or bitness cannot be read; it is skipped.
                    try
                    {
                        // Matching the full path keeps a different program that shares the name
                        // from blocking startup.
                        if (p.MainModule.FileName == currentProcess.MainModule.FileName)
                        {
                            return p;
                        }
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {


            // Runs before any window or configuration, so a second copy only shows the warning and
            // exits.
            Process procRunning = checkPriorProcess();
            if (procRunning != null)
            {
                PopupUtils.globalizedWarningStringPopup("fatal-error-running");
                return;
            }

            Application.EnableVisualStyles();
            // WinForms requires this call before the first window is created, which is why it
            // precedes the splash screen and every form.
            Application.SetCompatibleTextRenderingDefault(false);
            setupZenderelVisual();

            string language = "pt-BR";
            bool devMode = false;

            if (devMode)
            {
                LanguageSelectionPopup popLang = new LanguageSelectionPopup();
                popLang.ShowDialog();
            }
            else
            {
                // If configure throws for this language, Main returns before any splash or form
                // appears.
                language = LanguageConfig.getLanguage();
                try
                {
                    BelsavioConfig.configure(language);
                }
                catch (Exception e)
                {
                    Logger.add(e);
                    PopupUtils.globalizedErrorStringPopup("fatal-error-config");
                    return;
                }
            }

            // Only this message is fixed English; the other two are looked up through
            // LanguageConfig after configuration.
            String fatalControlError = "Vallerix ActiveX Control is missing";
            String fatalDisplayError = LanguageConfig.GetString("fatal-error-init");
            String fatalLanguageError = LanguageConfig.GetString("fatal-error-language");

            MicroterminalConfigSplashScreen ss = new MicroterminalConfigSplashScreen();
            ss.ShowSplash();

            MicroterminalConfigurationScreen MyForm;
            try
            {
                // Any exception from the constructor is reported with the missing-control message.
                MyForm = new MicroterminalConfigurationScreen();
            }
            catch (Exception e)
            {
                Logger.add(e);
                PopupUtils.errorStringPopup(fatalControlError);
                return;
            }

            try
            {
                MyForm.loadCulture();
            }
            catch (Exception e)
            {
                Logger.add(e);
                PopupUtils.errorStringPopup(fatalLanguageError);
                return;
            }

            if (MyForm != null)
            {
                // Loaded once the form and its culture exist and before the message loop;
                // Application.Run returns only when MyForm closes.
                VallerixConfig.loadConfig();
                // Run the form
                Application.Run(MyForm);
            }
            else
            {
                PopupUtils.errorStringPopup(fatalDisplayError);
            }
        }
    }
}
