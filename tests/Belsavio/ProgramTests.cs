/*
 * Drives the program's main window end to end. Each test builds the window with start, clicks
 * buttons and reads grids, error labels and message popups by control name through the Ui helpers.
 * After each click that starts work in the background, the test waits with Ui.Until for a
 * condition showing it has finished. Before each test the constructor copies a fresh list of
 * terminals into the vallerix folder. Dispose deletes that folder with everything written there,
 * so tests that check firmware images read them before Dispose. Popups records each shown message
 * as "title: text" and, through fileChosen, decides whether a file dialog is accepted or
 * cancelled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxGalroRia;
using Belsavio.Globalization;
using Belsavio.Util;
using Microsoft.Win32;
using Xunit;
using Zenderel.View.Forms;
using Zenderel.View.Forms.Telas;

namespace Belsavio.Tests.Belsavio
{
    /// <summary>
    /// The program's screens, run through its main window on the stand-in of the Vallerix control,
    /// whose network is stubs/terminals.txt: FIT-CAIXA-01 and -02 (model 1), FIT-BALCAO (2) and
    /// FIT-ESTOQUE (3). The program keeps its vallerix folder beside the running executable, which
    /// here is the test host, so the list of terminals is put there for these tests.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// Shared by every test. Each constructor fills it again and each Dispose removes it.
        /// </summary>
        private static readonly string vallerixFolder = Path.Combine(Application.StartupPath, "vallerix");

        public ProgramTests()
        {
            Directory.CreateDirectory(vallerixFolder);
            // Overwrites any earlier copy, because one test appends a line to this list that must
            // not reach the next test.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vallerix", "terminals.txt"), Path.Combine(vallerixFolder, "terminals.txt"), true);
        }

        public void Dispose()
        {
            // Removes the appended list lines and the firmware images written under the folder.
            Directory.Delete(vallerixFolder, true);
        }

        /// <summary>Builds the main window as Main does, and shows it.</summary>
        private static MicroterminalConfigurationScreen start()
        {
            // Configures the language stored in the language file before the window is built, so
            // loadCulture fills the window's texts in that culture.
            BelsavioConfig.configure(LanguageConfig.getLanguage());
            MicroterminalConfigurationScreen form = new MicroterminalConfigurationScreen();
            form.loadCulture();
            form.Show();
            // Handles the messages queued by Show before the test starts touching controls.
            Application.DoEvents();
            return form;
        }

        private static SearchMicroterminalsScreen searchScreen(MicroterminalConfigurationScreen form)
        {
            // Reaches the window's private search screen field by its name.
            return Ui.Get<SearchMicroterminalsScreen>(form, "searchScreen");
        }

        private static List<string> search(MicroterminalConfigurationScreen form)
        {
            SearchMicroterminalsScreen screen = searchScreen(form);
            // The search runs in the background. Waiting until the search button is enabled again
            // marks its end, and only then does the grid hold the results.
            Ui.Click(screen, "searchButton");
            Ui.Until(() => Ui.Get<Control>(screen, "searchButton").Enabled);
            // The first cell of each row holds the terminal's name.
            return Ui.Get<DataGridView>(screen, "mtGridView").Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[0].Value).ToList();
        }

        private static void withFilterOff(Action body)
        {
            // Sets "filter" to "no" under a machine-wide registry key, after which the search
            // lists terminals of every model instead of only model 1.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Pririro\ZendeRel").SetValue("filter", "no");
            try
            {
                body();
            }
            finally
            {
                // Deletes the whole top key even when the body fails, so later tests search with
                // the filter on.
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Pririro");
            }
        }

        private static string firmwareFile()
        {
            string file = Path.GetTempFileName();
            // The fixed content is what the firmware tests later find copied into the vallerix
            // folder.
            File.WriteAllText(file, "FIRMWARE");
            return file;
        }

        [Fact]
        public void Start_shows_the_splash_then_the_search_screen_with_the_server_started()
        {
            Ui.Run(() =>
            {
                string title = null;
                bool splashOpen = true;
                string workingPath = null;
                int terminals = 0;
                DateTime deadline = DateTime.Now.AddSeconds(30);
                // Main blocks in its message loop until its window closes, so a timer on the same
                // thread inspects the window and then closes it to let Main return.
                Timer watch = new Timer();
                watch.Interval = 50;
                watch.Tick += (sender, e) =>
                {
                    MicroterminalConfigurationScreen form = Application.OpenForms.OfType<MicroterminalConfigurationScreen>().FirstOrDefault();
                    splashOpen = Application.OpenForms.OfType<MicroterminalConfigSplashScreen>().Any();
                    // Keeps waiting until the main window is visible and the splash has closed.
                    // After 30 seconds it goes on anyway, so a splash that stays open fails the
                    // assertion below instead of hanging the test.
                    if (form == null || !form.Visible || (splashOpen && DateTime.Now < deadline))
                    {
                        return;
                    }
                    watch.Stop();
                    title = form.Text;
                    AxVallerix vallerix = Ui.Get<AxVallerix>(searchScreen(form), "Vallerix");
                    workingPath = vallerix.WorkingPath;
                    // Counts what the server finds before the window closes; with no filter
                    // applied here all four terminals are counted.
                    terminals = vallerix.SearchTerminals().Count;
                    // Closing the window ends Main's loop, so Ui.Call below returns.
                    form.Close();
                };
                watch.Start();

                Ui.Call(typeof(MicroterminalConfigurationScreen).Assembly.GetType("Zenderel.View.Forms.MicroterminalConfigApplication"), "Main");

                watch.Dispose();
                Assert.Equal("BelsaVio Utility  - Procurar Microterminais", title);
                Assert.False(splashOpen);
                // The control works in the vallerix folder beside the executable.
                Assert.Equal(Application.StartupPath + "\\vallerix", workingPath);
                Assert.Equal(4, terminals);
            });
        }

        [Fact]
        public void Search_lists_the_model_one_terminals_and_all_when_the_filter_is_off()
        {
            Ui.Run(() =>
            {
                using (MicroterminalConfigurationScreen form = start())
                {
                    // With the filter on, only the two model-1 terminals are listed.
                    Assert.Equal(new[] { "FIT-CAIXA-01", "FIT-CAIXA-02" }, search(form));
                    withFilterOff(() =>
                    {
                        // Shows the search screen again under the new registry setting before
                        // searching again.
                        form.changeScreen(MicroterminalConfigurationScreen.screens.SEARCH_TERMINALS);
                        Assert.Equal(new[] { "FIT-CAIXA-01", "FIT-CAIXA-02", "FIT-BALCAO", "FIT-ESTOQUE" }, search(form));
                    });
                }
            });
        }

        [Fact]
        public void Search_by_ip_lists_that_terminal_checks_the_address_and_warns_when_none_is_found()
        {
            Ui.Run(() =>
            {
                using (Popups popups = new Popups())
                using (MicroterminalConfigurationScreen form = start())
                {
                    SearchMicroterminalsScreen screen = searchScreen(form);
                    // Limits the search to the address typed in ipTextBox.
                    Ui.Get<CheckBox>(screen, "byIpCheckBox").Checked = true;
                    BelsavioTextBox ip = Ui.Get<BelsavioTextBox>(screen, "ipTextBox");
                    BelsavioErrorLabel ipError = Ui.Get<BelsavioErrorLabel>(screen, "ipErrorLabel");
                    ip.TextBox.Text = "127.0.0.12";
                    Assert.Equal(new[] { "FIT-CAIXA-02" }, search(form));
                    Assert.False(ipError.isErrorVisible());

                    // Three octets, one above 255, make an address that the check refuses.
                    ip.TextBox.Text = "300.1.2";
                    // The grid comes back empty and the label shows the error. The search still
                    // warns that nothing was found at that text, the first of the three popups.
                    Assert.Empty(search(form));
                    Assert.True(ipError.isErrorVisible());
                    Assert.Contains("Endereço IP inválido.", ipError.getErrorText());

                    Ui.Get<CheckBox>(screen, "byIpCheckBox").Checked = false;
                    // Appends a line to the list file that the search cannot read. The next search
                    // fails with the error popup and leaves the grid empty.
                    File.AppendAllText(Path.Combine(vallerixFolder, "terminals.txt"), "FIT-NOVO;x;127.0.0.15;00:1A:2B:3C:4D:05;1.05;0\n");
                    Assert.Empty(search(form));
                    // Once the server is stopped the search finds nothing and shows the third
                    // popup, a plain warning.
                    Ui.Get<AxVallerix>(screen, "Vallerix").StopServer();
                    Assert.Empty(search(form));
                    // Popups can arrive after the search returns, so the test waits until all
                    // three have been recorded.
                    Ui.Until(() => popups.shown.Count == 3);
                    Assert.Equal(new[] { "Atenção: Nenhum microterminal encontrado no IP 300.1.2.", "Erro: Não foi possível procurar os microterminais.", "Atenção: Nenhum microterminal encontrado." }, popups.shown);
                }
            });
        }

        [Fact]
        public void The_found_list_is_saved_to_a_file_and_loaded_back_after_a_new_start()
        {
            // A random name with the .bmt extension in the temp folder. The file is checked and
            // deleted after Ui.Run.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".bmt");
            Ui.Run(() =>
            {
                using (Popups popups = new Popups())
                {
                    // Makes the save dialog accept the name it was given.
                    popups.fileChosen = true;
                    using (MicroterminalConfigurationScreen form = start())
                    {
                        search(form);
                        // The file dialogs open on the name they were given, which the user accepts or cancels.
                        Ui.Get<SaveFileDialog>(searchScreen(form), "saveFileDialog").FileName = file;
                        Ui.Click(searchScreen(form), "saveButton");
                        // Moves the saved file away, so the cancelled save below can show that
                        // nothing is written when the dialog is declined.
                        File.Move(file, file + ".saved");
                        popups.fileChosen = false;
                        Ui.Click(searchScreen(form), "saveButton");
                        Assert.False(File.Exists(file));
                        File.Move(file + ".saved", file);
                    }
                    // A new window starts with no terminals listed, so whatever the grid shows
                    // comes from the loaded file.
                    using (MicroterminalConfigurationScreen form = start())
                    {
                        popups.fileChosen = true;
                        Ui.Get<OpenFileDialog>(searchScreen(form), "openFileDialog").FileName = file;
                        Ui.Click(searchScreen(form), "loadButton");
                        DataGridView grid = Ui.Get<DataGridView>(searchScreen(form), "mtGridView");
                        // The file holds all four terminals, but loading keeps only the model-1
                        // ones under the filter.
                        Assert.Equal(new[] { "FIT-CAIXA-01", "FIT-CAIXA-02" }, grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[0].Value));
                        // The third column holds the address: FIT-CAIXA-02 at 127.0.0.12.
                        Assert.Equal("127.0.0.12", grid.Rows[1].Cells[2].Value);

                        Ui.Get<CheckBox>(searchScreen(form), "byIpCheckBox").Checked = true;
                        Ui.Get<BelsavioTextBox>(searchScreen(form), "ipTextBox").TextBox.Text = "127.0.0.12";
                        // Narrows the grid to one terminal, so the cancelled load below can show
                        // that it leaves the grid as it was.
                        search(form);
                        Ui.Get<CheckBox>(searchScreen(form), "byIpCheckBox").Checked = false;
                        popups.fileChosen = false;
                        Ui.Click(searchScreen(form), "loadButton");
                        Assert.Equal(1, grid.Rows.Count);
                    }
                }
            });
            // The file is XML and stores every terminal the search found, including the model-3
            // one that the grid never showed.
            Assert.Contains("<Name>FIT-ESTOQUE</Name>", File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void Configure_reads_checks_saves_and_shows_again_the_serial_ports_of_a_terminal()
        {
            Ui.Run(() =>
            {
                using (Popups popups = new Popups())
                using (MicroterminalConfigurationScreen form = start())
                {
                    search(form);
                    // Opens the model-1 configuration screen for the first row, FIT-CAIXA-01, with
                    // the settings read from that terminal.
                    Ui.Click(searchScreen(form), "configureButton");
                    Assert.True(form.m1ConfigScreen.Visible);
                    BelsavioSerialConfigPanel panel = Ui.Get<BelsavioSerialConfigPanel>(form.m1ConfigScreen, "serialPanel");
                    // The terminal starts with COM1 disabled.
                    Assert.Equal("0", panel.Serial1.Enabled);
                    Ui.Get<CheckBox>(panel, "s1CheckBox").Checked = true;
                    Assert.True(panel.SerialEnabled);
                    Ui.Get<ComboBox>(panel, "s1BaudRate").SelectedIndex = 3;
                    // Leaves a timeout that is not a number, so the save below is refused.
                    Ui.Get<BelsavioTextBox>(panel, "s1Timeout").TextBox.Text = "abc";
                    Ui.Click(form.m1ConfigScreen, "saveButton");

                    Assert.True(Ui.Get<BelsavioErrorLabel>(panel, "s1timeoutError").isErrorVisible());
                    AxVallerix vallerix = Ui.Get<AxVallerix>(searchScreen(form), "Vallerix");
                    // The refused save wrote nothing: the terminal's COM1 timeout still holds its
                    // earlier value.
                    Assert.Equal("0", vallerix.GetFITConfig("00:1A:2B:3C:4D:01").COM1_timeout);

                    Ui.Get<BelsavioTextBox>(panel, "s1Timeout").TextBox.Text = "150";
                    // With a valid timeout the save goes through, shows the success popup and
                    // returns to the search screen.
                    Ui.Click(form.m1ConfigScreen, "saveButton");
                    Ui.Until(() => popups.shown.Count == 1);
                    Assert.Equal("Configuração do Microterminal: Configuração gravada com sucesso.", popups.shown[0]);
                    Assert.True(searchScreen(form).Visible);

                    // A double-click on the terminal opens its configuration again.
                    Ui.Call(Ui.Get<DataGridView>(searchScreen(form), "mtGridView"), "OnCellContentDoubleClick", new DataGridViewCellEventArgs(0, 0));
                    Assert.True(form.m1ConfigScreen.Visible);
                    // Reading the terminal again gives back what was saved: enabled, baud rate
                    // index 3 and timeout 150.
                    Assert.Equal(new[] { "1", "3", "150" }, new[] { panel.Serial1.Enabled, panel.Serial1.BaudRate, panel.Serial1.Timeout });
                }
            });
        }

        [Fact]
        public void Configure_from_the_firmware_screen_opens_the_screen_of_the_terminal_model()
        {
            // The filter stays off for the whole run, so the grid lists all four terminals and row
            // 2 is FIT-BALCAO, a model-2 terminal.
            withFilterOff(() => Ui.Run(() =>
            {
                using (MicroterminalConfigurationScreen form = start())
                {
                    search(form);
                    Ui.Get<DataGridView>(searchScreen(form), "mtGridView").Rows[2].Selected = true;
                    Ui.Click(searchScreen(form), "firmwareButton");
                    Assert.True(form.firmwareUpdateScreen.Visible);
                    Assert.Equal("FIT-BALCAO", Ui.Get<BelsavioTextBox>(form.firmwareUpdateScreen, "nameTextBox").LabelText);

                    // Opens the configuration screen that matches the terminal's model rather than
                    // the model-1 screen.
                    Ui.Click(form.firmwareUpdateScreen, "configureButton");

                    Assert.True(form.m2and3ConfigScreen.Visible);
                    // Model 2 is named FIT-INTEGRA, as getModelName gives.
                    Assert.Contains("FIT-INTEGRA", Ui.Get<Label>(form.m2and3ConfigScreen, "terminalLabel").Text);
                }
            }));
        }

        [Fact]
        public void Firmware_over_the_network_reaches_the_terminal_or_tells_the_coded_error()
        {
            string file = firmwareFile();
            Ui.Run(() =>
            {
                using (Popups popups = new Popups())
                using (MicroterminalConfigurationScreen form = start())
                {
                    search(form);
                    // Uses the first row, FIT-CAIXA-01, whose MAC address names the image written
                    // below.
                    Ui.Click(searchScreen(form), "firmwareButton");
                    Ui.Get<TextBox>(form.firmwareUpdateScreen, "firmwareTextBox").Text = file;
                    Ui.Click(form.firmwareUpdateScreen, "firmwareButton");
                    // The upload finishes in the background, so the test waits for its popup
                    // before starting the next one.
                    Ui.Until(() => popups.shown.Count == 1);
                    Ui.Get<TextBox>(form.firmwareUpdateScreen, "firmwareTextBox").Text = file + ".missing";
                    Ui.Click(form.firmwareUpdateScreen, "firmwareButton");
                    Ui.Until(() => popups.shown.Count == 2);

                    // An error popup shows the code in parentheses after the title, followed by
                    // the text from firmwareErrorToString.
                    Assert.Equal(new[] { "Atualização de Firmware: Firmware enviado com sucesso.", "Erro:  (4) Arquivo de firmware não encontrado." }, popups.shown);
                }
            });
            // Checked after Ui.Run and before Dispose removes the folder: the image was written
            // there under the terminal's MAC address.
            Assert.Equal("FIRMWARE", File.ReadAllText(Path.Combine(vallerixFolder, "00:1A:2B:3C:4D:01.bin")));
            File.Delete(file);
        }

        [Fact]
        public void Firmware_over_a_serial_port_is_written_or_tells_why_not()
        {
            string file = firmwareFile();
            Ui.Run(() =>
            {
                using (Popups popups = new Popups())
                using (MicroterminalConfigurationScreen form = start())
                {
                    // Serial firmware needs no search: the screen opens straight from the search
                    // screen.
                    Ui.Click(searchScreen(form), "serialFirmwareButton");
                    Assert.True(form.serialFirmwareUpdateScreen.Visible);
                    Ui.Get<TextBox>(form.serialFirmwareUpdateScreen, "firmwareTextBox").Text = file;
                    // The image is written under the last part of the port name, as ttyS9.bin
                    // below.
                    Ui.Get<ComboBox>(form.serialFirmwareUpdateScreen, "portComboBox").Text = "/dev/ttyS9";
                    Ui.Click(form.serialFirmwareUpdateScreen, "firmwareButton");
                    Ui.Until(() => popups.shown.Count == 1);
                    // An empty port gives error code 2.
                    Ui.Get<ComboBox>(form.serialFirmwareUpdateScreen, "portComboBox").Text = "";
                    Ui.Click(form.serialFirmwareUpdateScreen, "firmwareButton");
                    Ui.Until(() => popups.shown.Count == 2);

                    Assert.Equal(new[] { "Atualização de Firmware: Firmware enviado com sucesso.", "Erro:  (2) Nenhuma porta serial informada" }, popups.shown);
                }
            });
            Assert.Equal("FIRMWARE", File.ReadAllText(Path.Combine(vallerixFolder, "ttyS9.bin")));
            File.Delete(file);
        }

        [Fact]
        public void Close_goes_back_to_the_search_screen_and_from_there_ends_the_program_and_stops_the_server()
        {
            Ui.Run(() =>
            {
                using (MicroterminalConfigurationScreen form = start())
                {
                    search(form);
                    // Opens each of the three screens from the search screen and closes it again.
                    foreach (string screen in new[] { "firmwareButton", "serialFirmwareButton", "configureButton" })
                    {
                        Ui.Click(searchScreen(form), screen);
                        // Exactly one of the window's user controls is visible at a time, the
                        // screen just opened.
                        UserControl shown = form.Controls.OfType<UserControl>().Single(control => control.Visible);
                        Ui.Click(shown, "closeButton");
                        Assert.True(searchScreen(form).Visible);
                    }
                    // Kept before closing, because the form is disposed once the search screen
                    // closes.
                    AxVallerix vallerix = Ui.Get<AxVallerix>(searchScreen(form), "Vallerix");

                    // Closing the search screen closes and disposes the whole window.
                    Ui.Click(searchScreen(form), "closeButton");

                    Assert.True(form.IsDisposed);
                    // The server has stopped with the window, so searching through the same
                    // control finds nothing.
                    Assert.Equal(0, vallerix.SearchTerminals().Count);
                }
            });
        }
    }
}
