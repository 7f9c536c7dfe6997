/*
 * Finds microterminals on the network through an ActiveX control, lists them in a grid, and hands
 * the selected one to a configuration or firmware screen on the parent form. A search disables its
 * button, clears the grid and starts a BackgroundWorker. DoWork stores the results in
 * boardsVallerix, ProgressChanged fills the grid through updateFoundBoards, and RunWorkerCompleted
 * re-enables the button. updateFoundBoards applies the registry-driven model-1 filter and an
 * optional exact IP match. Lists can also be saved to or loaded from .bmt files, and the hidden
 * last column lets the selection handlers find each row's entry in boardsVallerix again.
 */
namespace Zenderel.View.Forms.Telas
{
    using Belsavio.Vallerix;
    using Belsavio.Globalization;
    using Belsavio.Util;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Search screen hosted by MicroterminalConfigurationScreen. Every handler casts ParentForm to
    /// that type, so hosting it in any other form throws InvalidCastException.
    /// </summary>
    public class SearchMicroterminalsScreen : UserControl, GlobalizedViewInterface
    {
        /// <summary>
        /// The last list found or loaded. The worker replaces it on each search and the load button
        /// replaces it on each successful load. updateFoundBoards, save and the selection handlers
        /// all read it.
        /// </summary>
        private UfcTCPBoardList boardsVallerix;
        /// <summary>
        /// Maps field keys to the error labels that show their errors. getErrorMap returns it and
        /// clearScreen clears it.
        /// </summary>
        private Hashtable errorMap = new Hashtable();
        private bool wasVallerixInitialized = false;
        private IContainer components;
        private BelsavioScreen belsavioScreen1;
        private DataGridView mtGridView;
        private BelsavioButton closeButton;
        private BelsavioButton versionButton;
        private BelsavioButton firmwareButton;
        private BelsavioButton configureButton;
        private BelsavioButton searchButton;
        private BelsavioLabel sectionLabel;
        private BackgroundWorker backgroundWorker;
        private ProgressBar progressBar;
        /// <summary>
        /// The one control instance used for searching, for the version text and for stopping. It
        /// is also passed to every configuration and firmware screen.
        /// </summary>
        private AxGalroRia.AxVallerix Vallerix;
        private CheckBox byIpCheckBox;
        private BelsavioErrorLabel ipErrorLabel;
        private BelsavioTextBox ipTextBox;
        /// <summary>
        /// Starts true, so until checkFilteringByM1 runs only model 1 boards are listed.
        /// </summary>
        private bool filterByM1 = true;
        private DataGridViewTextBoxColumn Nome;
        private DataGridViewTextBoxColumn Modelo;
        private DataGridViewTextBoxColumn EnderecoIP;
        private DataGridViewTextBoxColumn MacAddress;
        private DataGridViewTextBoxColumn Version;
        private DataGridViewTextBoxColumn Index;
        private BelsavioButton saveButton;
        private BelsavioButton loadButton;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private HelpProvider helpProvider1;
        private BelsavioButton serialFirmwareButton;

        public SearchMicroterminalsScreen()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Any value other than "yes" (case-insensitive) turns the model-1 filter off. A missing
        /// key or unreadable value makes the lookup throw, and the filter then stays on.
        /// </summary>
        public void checkFilteringByM1()
        {
            string filter = "yes";
            try
            {
                // The registry path is opened read-only under HKEY_LOCAL_MACHINE.
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Pririro").OpenSubKey("ZendeRel");
                string val = key.GetValue("filter").ToString();
                if (val != null)
                {
                    filter = val;
                }
            }
            catch (Exception)
            {
                filter = "yes";
            }
            // The comparison is made after ToLower, so "Yes" or "YES" keep the filter on, while
            // "no" sets filterByM1 to false.
            this.filterByM1 = filter.ToLower() == "yes";
        }

        private void closeButton_BelsavioButtonClickEvent(object sender, EventArgs e)
        {
            // Closing the host form closes the whole configuration window, not just this screen.
            MicroterminalConfigurationScreen parentForm = (MicroterminalConfigurationScreen) base.ParentForm;
            parentForm.Close();
        }

        private void configureButton_BelsavioButtonClickEvent(object sender, EventArgs e)
        {
            // Cells[5] is the hidden Index column filled by updateFoundBoards. Its value is the
            // entry's position in boardsVallerix, not the grid row number.
            if (((this.mtGridView.Rows.Count >= 1) && ((this.boardsVallerix != null) && ((this.boardsVallerix.Count >= 1) && (this.mtGridView.SelectedRows.Count >= 1)))) && ((this.mtGridView.SelectedRows.Count >= 1) && ((this.mtGridView.SelectedRows[0] != null) && (this.mtGridView.SelectedRows[0].Cells[5] != null))))
            {
                // The cell holds the string that updateFoundBoards wrote, so it is parsed back to
                // an int before the list is indexed.
                UfcTCPBoardInfo info = this.boardsVallerix[Convert.ToInt32(this.mtGridView.SelectedRows[0].Cells[5].Value.ToString())];
                // Model 1 opens the M1 screen. Every other model goes to the shared M2/M3 screen.
                if (info.Model == 1)
                {
                    MicroterminalConfigurationScreen parentForm = (MicroterminalConfigurationScreen) base.ParentForm;
                    // The target screen gets the shared control and the converted board info
                    // before the switch.
                    parentForm.m1ConfigScreen.setConfig(this.Vallerix, info.asVallerixBoardInfo());
                    parentForm.changeScreen(MicroterminalConfigurationScreen.screens.M1_CONFIG);
                }
                else
                {
                    MicroterminalConfigurationScreen parentForm = (MicroterminalConfigurationScreen) base.ParentForm;
                    parentForm.m2and3ConfigScreen.setConfig(this.Vallerix, info.asVallerixBoardInfo());
                    parentForm.changeScreen(MicroterminalConfigurationScreen.screens.M2_M3_CONFIG);
                }
            }
            else
            {
                // Reached when the grid is empty, no list exists, or no row is selected.
                PopupUtils.globalizedInfoPopup("vallerix-mt-search-none-msg", "vallerix-mt-search-none-title");
            }
        }

        private void firmwareButton_BelsavioButtonClickEvent(object sender, EventArgs e)
        {
            // Same selection check as configure: a row must be selected and the board list must be
            // non-empty.
            if (((this.mtGridView.Rows.Count >= 1) && ((this.boardsVallerix != null) && ((this.boardsVallerix.Count >= 1) && (this.mtGridView.SelectedRows.Count >= 1)))) && ((this.mtGridView.SelectedRows.Count >= 1) && ((this.mtGridView.SelectedRows[0] != null) && (this.mtGridView.SelectedRows[0].Cells[5] != null))))
            {
                // Firmware update takes the board in the same converted form that the
                // configuration screens take.
                GalroRia.TCPBoardInfo boardInfo = this.boardsVallerix[Convert.ToInt32(this.mtGridView.SelectedRows[0].Cells[5].Value.ToString())].asVallerixBoardInfo();
                MicroterminalConfigurationScreen parentForm = (MicroterminalConfigurationScreen) base.ParentForm;
                parentForm.firmwareUpdateScreen.setConfig(this.Vallerix, boardInfo);
                parentForm.changeScreen(MicroterminalConfigurationScreen.screens.FIRMWARE_UPDATE);
            }
            else
            {
                PopupUtils.globalizedInfoPopup("vallerix-mt-search-none-msg", "vallerix-mt-search-none-title");
            }
        }

        public void clearScreen()
        {
            // Hides every error registered in errorMap. After loadCulture, that includes the IP
            // label.
            ValidationErrorUtils.clearErrors(this.errorMap);
        }

        /// <summary>
        /// Designer layout. The column order Nome, Modelo, EnderecoIP, MacAddress, Version, Index
        /// fixes the cell indexes 0 to 5 that the handlers rely on. All button, grid, checkbox and
        /// worker events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SearchMicroterminalsScreen));
            this.mtGridView = new DataGridView();
            this.Nome = new DataGridViewTextBoxColumn();
            this.Modelo = new DataGridViewTextBoxColumn();
            this.EnderecoIP = new DataGridViewTextBoxColumn();
            this.MacAddress = new DataGridViewTextBoxColumn();
            this.Version = new DataGridViewTextBoxColumn();
            this.Index = new DataGridViewTextBoxColumn();
            this.backgroundWorker = new BackgroundWorker();
            this.progressBar = new ProgressBar();
            this.Vallerix = new AxGalroRia.AxVallerix();
            this.byIpCheckBox = new CheckBox();
            this.openFileDialog = new OpenFileDialog();
            this.saveFileDialog = new SaveFileDialog();
            this.helpProvider1 = new HelpProvider();
            this.serialFirmwareButton = new BelsavioButton();
            this.ipErrorLabel = new BelsavioErrorLabel();
            this.ipTextBox = new BelsavioTextBox();
            this.saveButton = new BelsavioButton();
            this.loadButton = new BelsavioButton();
            this.closeButton = new BelsavioButton();
            this.versionButton = new BelsavioButton();
            this.firmwareButton = new BelsavioButton();
            this.configureButton = new BelsavioButton();
            this.searchButton = new BelsavioButton();
            this.sectionLabel = new BelsavioLabel();
            this.belsavioScreen1 = new BelsavioScreen();
            ((ISupportInitialize) this.mtGridView).BeginInit();
            ((ISupportInitialize) this.Vallerix).BeginInit();
            base.SuspendLayout();
            this.mtGridView.AllowUserToAddRows = false;
            this.mtGridView.BackgroundColor = Color.White;
            this.mtGridView.BorderStyle = BorderStyle.None;
            this.mtGridView.CausesValidation = false;
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = Color.FromArgb(200, 244, 0xff);
            style.Font = new Font("Trebuchet MS", 9.75f);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.mtGridView.ColumnHeadersDefaultCellStyle = style;
            this.mtGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mtGridView.Columns.AddRange(new DataGridViewColumn[] { this.Nome, this.Modelo, this.EnderecoIP, this.MacAddress, this.Version, this.Index });
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Window;
            style2.Font = new Font("Trebuchet MS", 9.75f);
            style2.ForeColor = SystemColors.ControlText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.False;
            this.mtGridView.DefaultCellStyle = style2;
            this.mtGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.mtGridView.EnableHeadersVisualStyles = false;
            this.mtGridView.Location = new Point(12, 0x41);
            this.mtGridView.Name = "mtGridView";
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = Color.FromArgb(200, 244, 0xff);
            style3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style3.ForeColor = SystemColors.WindowText;
            style3.SelectionBackColor = SystemColors.Highlight;
            style3.SelectionForeColor = SystemColors.HighlightText;
            style3.WrapMode = DataGridViewTriState.True;
            this.mtGridView.RowHeadersDefaultCellStyle = style3;
            this.mtGridView.RowHeadersVisible = false;
            this.mtGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.mtGridView.Size = new Size(0x22b, 0x16e);
            this.mtGridView.TabIndex = 0;
            this.mtGridView.CellContentDoubleClick += new DataGridViewCellEventHandler(this.mtGridView_CellContentDoubleClick);
            this.Nome.FillWeight = 132.2286f;
            this.Nome.HeaderText = "Nome";
            this.Nome.MaxInputLength = 15;
            this.Nome.Name = "Nome";
            this.Nome.ReadOnly = true;
            this.Nome.Width = 130;
            this.Modelo.FillWeight = 84.96161f;
            this.Modelo.HeaderText = "Modelo";
            this.Modelo.MaxInputLength = 15;
            this.Modelo.Name = "Modelo";
            this.EnderecoIP.FillWeight = 140.2504f;
            this.EnderecoIP.HeaderText = "IP";
            this.EnderecoIP.MaxInputLength = 15;
            this.EnderecoIP.Name = "EnderecoIP";
            this.EnderecoIP.Width = 120;
            this.MacAddress.FillWeight = 114.8393f;
            this.MacAddress.HeaderText = "MAC";
            this.MacAddress.MaxInputLength = 20;
            this.MacAddress.Name = "MacAddress";
            this.MacAddress.ReadOnly = true;
            this.MacAddress.Width = 140;
            this.Version.FillWeight = 53.36496f;
            this.Version.HeaderText = "Versão";
            this.Version.MaxInputLength = 6;
            this.Version.Name = "Version";
            this.Version.ReadOnly = true;
            this.Version.Width = 0x40;
            this.Index.HeaderText = "indice";
            this.Index.MinimumWidth = 2;
            this.Index.Name = "Index";
            this.Index.Visible = false;
            this.Index.Width = 0x44;
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.progressBar.BackColor = Color.FromArgb(0, 0xc0, 0xc0);
            this.progressBar.ForeColor = SystemColors.GradientActiveCaption;
            this.progressBar.Location = new Point(12, 0x195);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(0x22b, 0x17);
            this.progressBar.Style = ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 0xd7;
            this.Vallerix.Enabled = true;
            this.Vallerix.Location = new Point(12, 4);
            this.Vallerix.Name = "Vallerix";
            this.Vallerix.OcxState = (AxHost.State) resources.GetObject("Vallerix.OcxState");
            this.Vallerix.Size = new Size(0x10, 15);
            this.Vallerix.TabIndex = 0xd8;
            this.byIpCheckBox.AutoSize = true;
            this.byIpCheckBox.BackColor = Color.FromArgb(0xe8, 0xf5, 0xff);
            this.byIpCheckBox.Checked = true;
            this.byIpCheckBox.CheckState = CheckState.Checked;
            this.byIpCheckBox.Font = new Font("Trebuchet MS", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.byIpCheckBox.Location = new Point(12, 0x1c3);
            this.byIpCheckBox.Name = "byIpCheckBox";
            this.byIpCheckBox.Size = new Size(0x3d, 0x16);
            this.byIpCheckBox.TabIndex = 1;
            this.byIpCheckBox.Text = "Por IP";
            this.byIpCheckBox.UseVisualStyleBackColor = false;
            this.byIpCheckBox.CheckedChanged += new EventHandler(this.byIpCheckBox_CheckedChanged);
            this.openFileDialog.Filter = "BMT | *.bmt";
            this.openFileDialog.InitialDirectory = ".";
            this.saveFileDialog.Filter = "BMT | *.bmt";
            this.saveFileDialog.InitialDirectory = ".";
            this.serialFirmwareButton.ButtonText = "Firmware - Serial";
            this.serialFirmwareButton.ForeColor = Color.Transparent;
            this.serialFirmwareButton.Location = new Point(0x25d, 0x195);
            this.serialFirmwareButton.Margin = new Padding(0);
            this.serialFirmwareButton.MaximumSize = new Size(0x9e, 0x1a);
            this.serialFirmwareButton.MinimumSize = new Size(0x9e, 0x1a);
            this.serialFirmwareButton.Name = "serialFirmwareButton";
            this.serialFirmwareButton.Size = new Size(0x9e, 0x1a);
            this.serialFirmwareButton.TabIndex = 0x10b;
            this.serialFirmwareButton.TipoBotao = BelsavioButton.buttonTypes.MEDIUM;
            this.serialFirmwareButton.BelsavioButtonClickEvent += new EventHandler(this.serialFirmwareButton_BelsavioButtonClickEvent);
            this.ipErrorLabel.BackColor = Color.FromArgb(0xe8, 0xf5, 0xff);
            this.ipErrorLabel.ForeColor = Color.Transparent;
            this.ipErrorLabel.Location = new Point(0xce, 448);
            this.ipErrorLabel.MaximumSize = new Size(0x11, 0x18);
            this.ipErrorLabel.MinimumSize = new Size(0x11, 0x18);
            this.ipErrorLabel.Name = "ipErrorLabel";
            this.ipErrorLabel.Size = new Size(0x11, 0x18);
            this.ipErrorLabel.TabIndex = 0x10a;
            this.ipErrorLabel.ToolTipText = "";
            this.ipErrorLabel.Visible = false;
            this.ipTextBox.BackColor = Color.FromArgb(0xba, 0xed, 0xff);
            this.ipTextBox.FieldKey = "";
            this.ipTextBox.LabelText = "";
            this.ipTextBox.Location = new Point(0x4f, 0x1c3);
            this.ipTextBox.MaxLength = 15;
            this.ipTextBox.MaxValue = -1;
            this.ipTextBox.MinimumSize = new Size(12, 15);
            this.ipTextBox.MinLength = 7;
            this.ipTextBox.MinValue = 1;
            this.ipTextBox.Name = "ipTextBox";
            this.ipTextBox.Size = new Size(0x79, 0x12);
            this.ipTextBox.TabIndex = 2;
            this.ipTextBox.TextCase = TextCase.ANY;
            this.ipTextBox.TextLocked = false;
            this.ipTextBox.TextValidation = TextValidation.IP_V4;
            this.saveButton.ButtonText = "Salvar";
            this.saveButton.ForeColor = Color.Transparent;
            this.saveButton.Location = new Point(0x175, 0x1bd);
            this.saveButton.Margin = new Padding(0);
            this.saveButton.MaximumSize = new Size(90, 0x1b);
            this.saveButton.MinimumSize = new Size(90, 0x1b);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(90, 0x1b);
            this.saveButton.TabIndex = 3;
            this.saveButton.TipoBotao = BelsavioButton.buttonTypes.SMALL;
            this.saveButton.BelsavioButtonClickEvent += new EventHandler(this.saveButton_BelsavioButtonClickEvent);
            this.loadButton.ButtonText = "Carregar";
            this.loadButton.ForeColor = Color.Transparent;
            this.loadButton.Location = new Point(0x1dd, 0x1bd);
            this.loadButton.Margin = new Padding(0);
            this.loadButton.MaximumSize = new Size(90, 0x1b);
            this.loadButton.MinimumSize = new Size(90, 0x1b);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new Size(90, 0x1b);
            this.loadButton.TabIndex = 4;
            this.loadButton.TipoBotao = BelsavioButton.buttonTypes.SMALL;
            this.loadButton.BelsavioButtonClickEvent += new EventHandler(this.loadButton_BelsavioButtonClickEvent);
            this.closeButton.ButtonText = "Sair";
            this.closeButton.ForeColor = Color.Transparent;
            this.closeButton.Location = new Point(0x25d, 0x1e7);
            this.closeButton.Margin = new Padding(0);
            this.closeButton.MaximumSize = new Size(0x9e, 0x1a);
            this.closeButton.MinimumSize = new Size(0x9e, 0x1a);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(0x9e, 0x1a);
            this.closeButton.TabIndex = 8;
            this.closeButton.TipoBotao = BelsavioButton.buttonTypes.MEDIUM;
            this.closeButton.BelsavioButtonClickEvent += new EventHandler(this.closeButton_BelsavioButtonClickEvent);
            this.versionButton.ButtonText = "Versão..";
            this.versionButton.ForeColor = Color.Transparent;
            this.versionButton.Location = new Point(0x175, 0x1e5);
            this.versionButton.Margin = new Padding(0);
            this.versionButton.MaximumSize = new Size(90, 0x1b);
            this.versionButton.MinimumSize = new Size(90, 0x1b);
            this.versionButton.Name = "versionButton";
            this.versionButton.Size = new Size(90, 0x1b);
            this.versionButton.TabIndex = 2;
            this.versionButton.TabStop = false;
            this.versionButton.TipoBotao = BelsavioButton.buttonTypes.SMALL;
            this.versionButton.Visible = false;
            this.versionButton.BelsavioButtonClickEvent += new EventHandler(this.versionButton_BelsavioButtonClickEvent);
            this.firmwareButton.ButtonText = "Firmware - LAN";
            this.firmwareButton.ForeColor = Color.Transparent;
            this.firmwareButton.Location = new Point(0x25d, 0x1be);
            this.firmwareButton.Margin = new Padding(0);
            this.firmwareButton.MaximumSize = new Size(0x9e, 0x1a);
            this.firmwareButton.MinimumSize = new Size(0x9e, 0x1a);
            this.firmwareButton.Name = "firmwareButton";
            this.firmwareButton.Size = new Size(0x9e, 0x1a);
            this.firmwareButton.TabIndex = 7;
            this.firmwareButton.TipoBotao = BelsavioButton.buttonTypes.MEDIUM;
            this.firmwareButton.BelsavioButtonClickEvent += new EventHandler(this.firmwareButton_BelsavioButtonClickEvent);
            this.configureButton.ButtonText = "Configurar";
            this.configureButton.ForeColor = Color.Transparent;
            this.configureButton.Location = new Point(0x1dd, 0x1e6);
            this.configureButton.Margin = new Padding(0);
            this.configureButton.MaximumSize = new Size(90, 0x1b);
            this.configureButton.MinimumSize = new Size(90, 0x1b);
            this.configureButton.Name = "configureButton";
            this.configureButton.Size = new Size(90, 0x1b);
            this.configureButton.TabIndex = 6;
            this.configureButton.TipoBotao = BelsavioButton.buttonTypes.SMALL;
            this.configureButton.BelsavioButtonClickEvent += new EventHandler(this.configureButton_BelsavioButtonClickEvent);
            this.searchButton.ButtonText = "Procurar";
            this.searchButton.ForeColor = Color.Transparent;
            this.searchButton.Location = new Point(12, 0x1e6);
            this.searchButton.Margin = new Padding(0);
            this.searchButton.MaximumSize = new Size(0x124, 0x1a);
            this.searchButton.MinimumSize = new Size(0x124, 0x1a);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new Size(0x124, 0x1a);
            this.searchButton.TabIndex = 5;
            this.searchButton.TipoBotao = BelsavioButton.buttonTypes.LARGE;
            this.searchButton.BelsavioButtonClickEvent += new EventHandler(this.searchButton_BelsavioButtonClickEvent);
            this.sectionLabel.BackColor = Color.Transparent;
            this.sectionLabel.LabelText = "Microterminais";
            this.sectionLabel.Location = new Point(0, 0x22);
            this.sectionLabel.MaximumSize = new Size(700, 20);
            this.sectionLabel.MinimumSize = new Size(50, 20);
            this.sectionLabel.Name = "sectionLabel";
            this.sectionLabel.Size = new Size(0x142, 20);
            this.sectionLabel.TabIndex = 0xd0;
            this.belsavioScreen1.BackColor = Color.Transparent;
            this.belsavioScreen1.ImagePanel = (Image) resources.GetObject("belsavioScreen1.ImagePanel");
            this.belsavioScreen1.Location = new Point(0, 0);
            this.belsavioScreen1.Name = "belsavioScreen1";
            this.belsavioScreen1.Size = new Size(0x31b, 530);
            this.belsavioScreen1.TabIndex = 0;
            this.belsavioScreen1.TextPart1 = "Procurar";
            this.belsavioScreen1.TextPart2 = "";
            this.belsavioScreen1.TextPart3 = "Microterminais";
            this.belsavioScreen1.TitleFont = new Font("Microsoft Sans Serif", 27.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xe8, 0xf5, 0xff);
            base.Controls.Add(this.serialFirmwareButton);
            base.Controls.Add(this.ipErrorLabel);
            base.Controls.Add(this.ipTextBox);
            base.Controls.Add(this.byIpCheckBox);
            base.Controls.Add(this.Vallerix);
            base.Controls.Add(this.mtGridView);
            base.Controls.Add(this.progressBar);
            base.Controls.Add(this.saveButton);
            base.Controls.Add(this.loadButton);
            base.Controls.Add(this.closeButton);
            base.Controls.Add(this.versionButton);
            base.Controls.Add(this.firmwareButton);
            base.Controls.Add(this.configureButton);
            base.Controls.Add(this.searchButton);
            base.Controls.Add(this.sectionLabel);
            base.Controls.Add(this.belsavioScreen1);
            base.Name = "SearchMicroterminalsScreen";
            base.Size = new Size(0x31b, 0x215);
            ((ISupportInitialize) this.mtGridView).EndInit();
            ((ISupportInitialize) this.Vallerix).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public void loadCulture()
        {
            // Called again whenever the screen is shown. The search mode is reset to "all
            // terminals" each time, with the IP box disabled.
            this.helpProvider1.HelpNamespace = BelsavioConfig.getCurrentConfig().helpFile02;
            this.helpProvider1.SetHelpKeyword(this, "tela_1.htm");
            this.helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            // The designer leaves the box checked, so on the first call this change fires
            // byIpCheckBox_CheckedChanged. That handler locks the IP box and hides its error
            // label.
            this.byIpCheckBox.Checked = false;
            this.ipTextBox.Enabled = false;
            try
            {
                this.checkFilteringByM1();
            }
            catch (Exception exception)
            {
                Logger.add(exception);
            }
            // This key ties the IP box to its error label, so ValidationErrorUtils can show and
            // clear that error.
            this.errorMap["vallerix-model-filter"] = this.ipErrorLabel;
            this.ipTextBox.FieldKey = "vallerix-model-filter";
            // The flag makes the ActiveX control initialise only once, however often loadCulture
            // runs.
            if (!this.wasVallerixInitialized)
            {
                this.wasVallerixInitialized = true;
                VallerixUtils.init(this.Vallerix);
            }
            // Only the five visible columns are localised. The hidden Index column keeps its
            // designer header.
            for (int i = 0; i < 5; i++)
            {
                // The keys run from "vallerix-mt-search-col0" for Nome to
                // "vallerix-mt-search-col4" for Version.
                this.mtGridView.Columns[i].HeaderText = LanguageConfig.GetString("vallerix-mt-search-col" + i);
            }
            this.byIpCheckBox.Text = LanguageConfig.GetString("vallerix-mt-search-by-ip");
            this.sectionLabel.Text = LanguageConfig.GetString("vallerix-mt-search-section");
            // ParentForm must already be set, so this method can only run once the control is
            // hosted in a form.
            base.ParentForm.Text = "BelsaVio Utility  - " + LanguageConfig.GetString("vallerix-mt-search-win-title");
            this.saveButton.Text = LanguageConfig.GetString("button-save-dialog");
            this.loadButton.Text = LanguageConfig.GetString("button-load-dialog");
            this.closeButton.Text = LanguageConfig.GetString("vallerix-button-close");
            this.versionButton.Text = LanguageConfig.GetString("vallerix-button-version");
            this.searchButton.Text = LanguageConfig.GetString("vallerix-button-search");
            this.configureButton.Text = LanguageConfig.GetString("vallerix-button-configure");
            this.mtGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.belsavioScreen1.TextPart1 = LanguageConfig.GetString("vallerix-mt-search-title1");
            this.belsavioScreen1.TextPart2 = LanguageConfig.GetString("vallerix-mt-search-title2");
            this.belsavioScreen1.TextPart3 = LanguageConfig.GetString("vallerix-mt-search-title3");
        }

        private void loadButton_BelsavioButtonClickEvent(object sender, EventArgs e)
        {
            // A cancelled dialog or an empty file name means no file was chosen. A null or empty
            // loaded list leaves the current grid and list untouched.
            if ((this.openFileDialog.ShowDialog() == DialogResult.OK) && (this.openFileDialog.FileName != ""))
            {
                // The chosen .bmt file is read into a board list here.
                UfcTCPBoardList list = VallerixUtils.loadTerminalList(this.openFileDialog.FileName);
                if ((list != null) && (list.Count > 0))
                {
                    // The grid is cleared first because updateFoundBoards only appends rows.
                    this.mtGridView.Rows.Clear();
                    this.boardsVallerix = list;
                    this.updateFoundBoards();
                }
            }
        }

        /// <summary>
        /// Double-clicking a row acts like the configure button.
        /// </summary>
        private void mtGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The configure handler ignores both arguments, so its own selection check decides
            // what happens.
            this.configureButton_BelsavioButtonClickEvent(sender, e);
        }

        /// <summary>
        /// This runs on a worker thread, so the grid is not touched here. ReportProgress hands the
        /// result to ProgressChanged, which runs on the UI thread.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // This call blocks the worker thread until the control finishes searching.
            GalroRia.TCPBoards boards = this.Vallerix.SearchTerminals();
            Application.DoEvents();
            // The field is written here on the worker thread and read in ProgressChanged, which
            // runs only after ReportProgress below.
            this.boardsVallerix = new UfcTCPBoardList(boards);
            // The percentage is not read by the ProgressChanged handler. The call only triggers
            // the grid fill.
            this.backgroundWorker.ReportProgress(100);
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // This fills the grid from the list the worker just stored. A count of 0 means nothing
            // passed the model and IP filters.
            Application.DoEvents();
            // The grid was already cleared by the search button, so this count is the total number
            // of rows shown.
            int count = this.updateFoundBoards();
            Application.DoEvents();
            if (count == 0)
            {
                if (this.byIpCheckBox.Checked)
                {
                    // The by-IP message is used only when the checkbox was checked at fill time,
                    // so it names the IP that was actually filtered on.
                    string format = LanguageConfig.GetString("vallerix-mt-search-by-ip-none");
                    // The localised text takes the typed IP as placeholder {0}.
                    PopupUtils.warningStringPopup(string.Format(format, this.ipTextBox.Text));
                }
                else
                {
                    PopupUtils.globalizedWarningStringPopup("vallerix-warning-mt-not-found");
                }
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The search button is re-enabled only here. Keeping it disabled during the search
            // stops a second RunWorkerAsync while the worker is busy, which would throw.
            this.progressBar.Hide();
            this.progressBar.SendToBack();
            this.searchButton.Enabled = true;
            // If DoWork threw, ReportProgress was never reached. The grid then stays empty from
            // the clear in the search handler.
            if (e.Error != null)
            {
                Logger.add(e.Error);
                PopupUtils.globalizedErrorStringPopup("vallerix-error-mt-search");
            }
        }

        private void byIpCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.byIpCheckBox.Checked)
            {
                // Unlocking lets the user type an IP right away, and focus moves there for that.
                this.ipTextBox.TextLocked = false;
                this.ipTextBox.Focus();
            }
            else
            {
                // Unchecking locks the box and hides any pending IP error, so a stale error is not
                // left on screen.
                this.ipTextBox.TextLocked = true;
                this.ipErrorLabel.Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the live table, so a caller's changes also affect what clearScreen clears.
        /// </summary>
        public Hashtable getErrorMap()
        {
            return this.errorMap;
        }

        private void saveButton_BelsavioButtonClickEvent(object sender, EventArgs e)
        {
            // With no list loaded or found, the save dialog is not shown.
            if ((this.boardsVallerix != null) && (this.boardsVallerix.Count > 0))
            {
                if ((this.saveFileDialog.ShowDialog() == DialogResult.OK) && (this.saveFileDialog.FileName != ""))
                {
                    // The saved list is the whole boardsVallerix, not only the rows that passed
                    // the filters.
                    VallerixUtils.saveTerminalList(this.boardsVallerix, this.saveFileDialog.FileName);
                }
            }
        }

        private void searchButton_BelsavioButtonClickEvent(object sender, EventArgs e)
        {
            // The rows are cleared before the search because updateFoundBoards appends to whatever
            // is in the grid.
            this.searchButton.Enabled = false;
            // The bar is brought to the front because it shares its area near the grid's bottom
            // with other controls.
            this.progressBar.Show();
            this.progressBar.BringToFront();
            this.mtGridView.Rows.Clear();
            // The marquee style ignores Maximum and Step, so the bar only shows that work is in
            // progress.
            this.progressBar.Maximum = 10;
            this.progressBar.Step = 3;
            // Pumping messages here lets the cleared grid and the shown bar repaint before the
            // worker starts.
            Application.DoEvents();
            this.backgroundWorker.RunWorkerAsync();
        }

        private void serialFirmwareButton_BelsavioButtonClickEvent(object sender, EventArgs e)
        {
            // Serial update needs no selected row, because it does not use a board from the list.
            MicroterminalConfigurationScreen parentForm = (MicroterminalConfigurationScreen) base.ParentForm;
            // Serial update gets only the control, with no board info.
            parentForm.serialFirmwareUpdateScreen.setConfig(this.Vallerix);
            parentForm.changeScreen(MicroterminalConfigurationScreen.screens.SERIAL_FIRMWARE_UPDATE);
        }

        public void stopVallerix()
        {
            // Lets the host stop the control's server. Nothing happens if the control field is
            // null.
            if (this.Vallerix != null)
            {
                this.Vallerix.StopServer();
            }
        }

        private void versionButton_BelsavioButtonClickEvent(object sender, EventArgs e)
        {
            // The warning popup is used only to display the version text returned by the control.
            PopupUtils.warningStringPopup("Vallerix v" + this.Vallerix.GetVersion());
        }

        /// <summary>
        /// This returns how many rows were added. Null entries are skipped but still counted in
        /// position, so the Index value keeps each entry's place in the list. For example, if
        /// entries 1 and 3 are shown, their rows hold "1" and "3".
        /// </summary>
        private int updateFoundBoards()
        {
            if (this.boardsVallerix == null)
            {
                return 0;
            }
            // count tracks rows added, while position tracks entries seen, including null ones.
            int count = 0;
            int position = 0;
            foreach (UfcTCPBoardInfo info in this.boardsVallerix)
            {
                position++;
                if (info != null)
                {
                    // This order must match the grid's column order. Index goes last, into
                    // Cells[5].
                    string[] values = new string[] { info.Name, VallerixUtils.getModelName(info.Model), info.IPAddress, info.MacAddress, info.Version, position.ToString() };
                    // With the filter on, only model 1 boards are listed. In by-IP mode, the IP
                    // must also match the typed text exactly, as a string.
                    if (this.filterByM1)
                    {
                        if (info.Model == 1)
                        {
                            if (this.byIpCheckBox.Checked)
                            {
                                if (info.IPAddress == this.ipTextBox.Text)
                                {
                                    this.mtGridView.Rows.Add(values);
                                    count++;
                                }
                            }
                            else
                            {
                                this.mtGridView.Rows.Add(values);
                                count++;
                            }
                        }
                    }
                    else if (this.byIpCheckBox.Checked)
                    {
                        if (info.IPAddress == this.ipTextBox.Text)
                        {
                            this.mtGridView.Rows.Add(values);
                            count++;
                        }
                    }
                    else
                    {
                        this.mtGridView.Rows.Add(values);
                        count++;
                    }
                }
            }
            // A return of 0 makes ProgressChanged show the "not found" warning.
            return count;
        }
    }
}
