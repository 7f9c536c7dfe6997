/*
 * Checks AxVallerix as a form hosts it, through the withControl helper, which prepares a temporary
 * working folder, creates and starts the control on the UI thread through Ui.Run, and then runs
 * the test body. The tests cover the terminal list from SearchTerminals, the OnTerminalUpdate
 * events raised by SetFitTerminalInfo for a known and an unknown MAC, and the exception raised by
 * a control that was never initialized.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using AxGalroRia;
using GalroRia;
using Xunit;

namespace Belsavio.Tests.AxGalroRia
{
    /// <summary>
    /// The control as a form holds it: created, initialized and shown, then given its working
    /// folder, whose terminals.txt lists the stand-in's terminals.
    /// </summary>
    public class AxVallerixTests
    {
        private static void withControl(System.Action<AxVallerix> body)
        {
            // A fresh random folder for each run, so tests never read each other's terminals.txt.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // These two lines are listed terminals 1 and 2. The event test expects those numbers
            // as terminal ids.
            File.WriteAllLines(Path.Combine(dir, "terminals.txt"), new[] { "CAIXA;1;127.0.0.21;AA:01;1.0;9201", "BALCAO;2;127.0.0.22;AA:02;2.0;9201" });
            Ui.Run(() =>
            {
                using (Form form = new Form())
                {
                    AxVallerix vallerix = new AxVallerix();
                    ((ISupportInitialize)vallerix).BeginInit();
                    form.Controls.Add(vallerix);
                    ((ISupportInitialize)vallerix).EndInit();
                    form.Show();
                    // Set before StartServer, which is asserted to succeed and needs an existing
                    // working folder.
                    vallerix.WorkingPath = dir;
                    Assert.True(vallerix.StartServer());
                    body(vallerix);
                }
            });
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SearchTerminals_lists_the_terminals_of_the_server()
        {
            withControl(vallerix =>
            {
                TCPBoards boards = vallerix.SearchTerminals();

                // The names come back in the order of the file's lines.
                Assert.Equal(2, boards.Count);
                List<string> found = new List<string>();
                foreach (TCPBoardInfo info in boards)
                {
                    found.Add(info.Name + " " + info.Model + " " + info.IPAddress + " " + info.MacAddress);
                }
                Assert.Equal(new[] { "CAIXA 1 127.0.0.21 AA:01", "BALCAO 2 127.0.0.22 AA:02" }, found);
            });
        }

        [Fact]
        public void A_notification_of_the_server_raises_the_event_of_the_control()
        {
            withControl(vallerix =>
            {
                List<string> raised = new List<string>();
                // The value (sender == vallerix) checks that the event is raised by the control
                // itself, not by the server behind it.
                vallerix.OnTerminalUpdate += (sender, e) => raised.Add((sender == vallerix) + " " + e.terminalId + " " + e.table + " " + e.failed);
                FitConfiguration config = vallerix.GetFITConfig("AA:02");

                // AA:02 is the second listed terminal, so this call returns 0 and raises "True 2 9
                // False". FF:FF is not listed, so the next call returns non-zero and raises
                // terminal 0 with failed True.
                Assert.Equal(0, vallerix.SetFitTerminalInfo("AA:02", config));
                Assert.NotEqual(0, vallerix.SetFitTerminalInfo("FF:FF", config));

                Assert.Equal(new[] { "True 2 9 False", "True 0 9 True" }, raised);
            });
        }

        [Fact]
        public void A_control_not_yet_created_refuses_calls()
        {
            Ui.Run(() =>
            {
                // This control was never initialized or placed in a form, so it has no underlying
                // control yet and StartServer throws.
                using (AxVallerix vallerix = new AxVallerix())
                {
                    Assert.Throws<System.Windows.Forms.AxHost.InvalidActiveXStateException>(() => vallerix.StartServer());
                }
            });
        }
    }
}
