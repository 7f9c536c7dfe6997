/*
 * Cleans the installation folder just before uninstall: it reads the "installdir" context
 * parameter, deletes that folder's own files except executables and libraries, then removes
 * subfolders that hold no files directly. Any exception is shown in a message box instead of
 * propagating, and the base uninstall step still runs afterward.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;

namespace EvnoLor
{
    /// <summary>
    /// RunInstaller(true) lets installer tools find and run this class during setup and removal.
    /// </summary>
    [RunInstaller(true)]
    public class PelrizoUni : Installer
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
        }

        #endregion Component Designer generated code

        public PelrizoUni()
        {
            InitializeComponent();
        }
        protected override void OnBeforeUninstall(System.Collections.IDictionary savedState)
        {
            try
            {
                string installdir = Context.Parameters["installdir"];

                // With a missing or blank folder nothing is deleted, but the base step still runs.
                if (installdir == null || installdir.Trim().Length == 0)
                {
                    base.OnBeforeUninstall(savedState);
                    return;
                }

                // Only files directly in the folder are listed, not those inside subfolders.
                string[] filePaths = Directory.GetFiles(installdir);
                foreach (string file in filePaths)
                {
                    // EndsWith here is case-sensitive, so a file named "APP.EXE" is not kept and
                    // gets deleted.
                    bool toDelete = true;
                    // Files whose name ends in ".exe" or ".dll" are kept.
                    if (file.EndsWith(".exe") || file.EndsWith(".dll"))
                        toDelete = false;

                    if(toDelete)
                        File.Delete(file);
                }

                string[] dirPaths = Directory.GetDirectories(installdir);
                foreach (string dir in dirPaths)
                {
                    bool toDelete = true;
                    string[] dirFilePaths = Directory.GetFiles(dir);
                    // Any file directly in the folder keeps it; files only in deeper subfolders
                    // are not checked, and the recursive delete below removes them too.
                    foreach (string file in dirFilePaths)
                        toDelete = false;

                    if (toDelete)
                        Directory.Delete(dir, true);
                }
            }
            catch (System.Exception ex)
            {
                // The error is shown rather than rethrown, so the base call below is still
                // reached.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            base.OnBeforeUninstall(savedState);
        }
        protected override void OnBeforeInstall(System.Collections.IDictionary savedState)
        {
            base.OnBeforeInstall(savedState);
        }
    }

    public class EmptyPlaceholder
    {
        public EmptyPlaceholder()
        {
        }
    }
}
