/*
 * Builds a temporary install folder holding a loose text file, a program, a library, an empty
 * folder and a folder with a file. It points a PelrizoUni installer at that folder through the
 * "installdir" context parameter and runs its OnBeforeUninstall on the shared window thread while
 * dialogs are recorded. It then checks which entries remain.
 */
using System.Collections;
using System.Configuration.Install;
using System.IO;
using EvnoLor;
using Xunit;

namespace Belsavio.Tests.EvnoLor
{
    public class PelrizoUniTests
    {
        [Fact]
        public void Uninstall_removes_the_loose_files_and_empty_folders_but_keeps_programs_and_folders_with_files()
        {
            // The random name gives each run its own folder.
            string dir = Path.Combine(Path.GetTempPath(), "Install " + Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(dir, "empty"));
            Directory.CreateDirectory(Path.Combine(dir, "full"));
            foreach (string file in new[] { "notes.txt", "program.exe", "library.dll", "full/data.txt" })
            {
                File.WriteAllText(Path.Combine(dir, file), "x");
            }
            PelrizoUni installer = new PelrizoUni();
            installer.Context = new InstallContext();
            installer.Context.Parameters["installdir"] = dir;

            Ui.Run(() =>
            {
                using (Popups popups = new Popups())
                {
                    // Invoked by name through reflection, with an empty state table.
                    Ui.Call(installer, "OnBeforeUninstall", new Hashtable());
                    // The uninstall must finish without opening any dialog.
                    Assert.Empty(popups.shown);
                }
            });

            Assert.False(File.Exists(Path.Combine(dir, "notes.txt")));
            Assert.False(Directory.Exists(Path.Combine(dir, "empty")));
            Assert.True(File.Exists(Path.Combine(dir, "program.exe")));
            Assert.True(File.Exists(Path.Combine(dir, "library.dll")));
            Assert.True(File.Exists(Path.Combine(dir, "full", "data.txt")));
            Directory.Delete(dir, true);
        }
    }
}
