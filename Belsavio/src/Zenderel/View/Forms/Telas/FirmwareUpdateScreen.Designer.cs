namespace Zenderel.View.Forms.Telas
{
    partial class FirmwareUpdateScreen
    {
        /// <summary>
        ///     Componentes da tela.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Libera os recursos utilizados.
        /// </summary>
        /// <param name="disposing">Indica se os recursos gerenciados devem ser liberados.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Inicializa os componentes da tela.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareUpdateScreen));
            this.versionLabel = new System.Windows.Forms.Label();
            this.modelLabel = new System.Windows.Forms.Label();
            this.ipLabel = new System.Windows.Forms.Label();
            this.macLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.firmwareTextBox = new System.Windows.Forms.TextBox();
            this.fileDialog = new System.Windows.Forms.OpenFileDialog();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.selectButton = new BelsavioButton();
            this.sectionLabel = new BelsavioLabel();
            this.imageLabel = new BelsavioLabel();
            this.configureButton = new BelsavioButton();
            this.closeButton = new BelsavioButton();
            this.firmwareButton = new BelsavioButton();
            this.belsavioScreen = new BelsavioScreen();
            this.nameTextBox = new BelsavioTextBox();
            this.macTextBox = new BelsavioTextBox();
            this.ipTextBox = new BelsavioTextBox();
            this.modelTextBox = new BelsavioTextBox();
            this.versionTextBox = new BelsavioTextBox();
            this.SuspendLayout();
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.BackColor = System.Drawing.Color.FromArgb(232, 245, 255);
            this.versionLabel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.versionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.versionLabel.Location = new System.Drawing.Point(29, 384);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(124, 18);
            this.versionLabel.TabIndex = 210;
            this.versionLabel.Text = "Versão do Firmware";
            // 
            // modelLabel
            // 
            this.modelLabel.AutoSize = true;
            this.modelLabel.BackColor = System.Drawing.Color.FromArgb(232, 245, 255);
            this.modelLabel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.modelLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.modelLabel.Location = new System.Drawing.Point(29, 358);
            this.modelLabel.Name = "modelLabel";
            this.modelLabel.Size = new System.Drawing.Size(49, 18);
            this.modelLabel.TabIndex = 212;
            this.modelLabel.Text = "Modelo";
            // 
            // ipLabel
            // 
            this.ipLabel.AutoSize = true;
            this.ipLabel.BackColor = System.Drawing.Color.FromArgb(232, 245, 255);
            this.ipLabel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.ipLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ipLabel.Location = new System.Drawing.Point(29, 332);
            this.ipLabel.Name = "ipLabel";
            this.ipLabel.Size = new System.Drawing.Size(19, 18);
            this.ipLabel.TabIndex = 215;
            this.ipLabel.Text = "IP";
            // 
            // macLabel
            // 
            this.macLabel.AutoSize = true;
            this.macLabel.BackColor = System.Drawing.Color.FromArgb(232, 245, 255);
            this.macLabel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.macLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.macLabel.Location = new System.Drawing.Point(29, 306);
            this.macLabel.Name = "macLabel";
            this.macLabel.Size = new System.Drawing.Size(34, 18);
            this.macLabel.TabIndex = 214;
            this.macLabel.Text = "MAC";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.BackColor = System.Drawing.Color.FromArgb(232, 245, 255);
            this.nameLabel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.nameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.nameLabel.Location = new System.Drawing.Point(29, 280);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(41, 18);
            this.nameLabel.TabIndex = 213;
            this.nameLabel.Text = "Nome";
            // 
            // firmwareTextBox
            // 
            this.firmwareTextBox.Location = new System.Drawing.Point(32, 173);
            this.firmwareTextBox.Name = "firmwareTextBox";
            this.firmwareTextBox.Size = new System.Drawing.Size(377, 20);
            this.firmwareTextBox.TabIndex = 0;
            this.firmwareTextBox.Text = "- Selecione um Arquivo de Firmware -";
            // 
            // fileDialog
            // 
            this.fileDialog.DefaultExt = "bin";
            this.fileDialog.Filter = "BIN files|*.bin|HEX files|*.hex";
            this.fileDialog.Title = "Buscar Arquivo de Firmware";
            // 
            // selectButton
            // 
            this.selectButton.ButtonText = "Escolher";
            this.selectButton.ForeColor = System.Drawing.Color.Transparent;
            this.selectButton.Location = new System.Drawing.Point(421, 166);
            this.selectButton.Margin = new System.Windows.Forms.Padding(0);
            this.selectButton.MaximumSize = new System.Drawing.Size(90, 27);
            this.selectButton.MinimumSize = new System.Drawing.Size(90, 27);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(90, 27);
            this.selectButton.TabIndex = 1;
            this.selectButton.TipoBotao = BelsavioButton.buttonTypes.SMALL;
            this.selectButton.BelsavioButtonClickEvent += new System.EventHandler(this.selectButton_BelsavioButtonClickEvent);
            // 
            // sectionLabel
            // 
            this.sectionLabel.BackColor = System.Drawing.Color.Transparent;
            this.sectionLabel.LabelText = "Dados do Terminal";
            this.sectionLabel.Location = new System.Drawing.Point(0, 228);
            this.sectionLabel.MaximumSize = new System.Drawing.Size(700, 20);
            this.sectionLabel.MinimumSize = new System.Drawing.Size(50, 20);
            this.sectionLabel.Name = "sectionLabel";
            this.sectionLabel.Size = new System.Drawing.Size(354, 20);
            this.sectionLabel.TabIndex = 207;
            // 
            // imageLabel
            // 
            this.imageLabel.BackColor = System.Drawing.Color.Transparent;
            this.imageLabel.LabelText = "Imagem de Firmware";
            this.imageLabel.Location = new System.Drawing.Point(0, 129);
            this.imageLabel.MaximumSize = new System.Drawing.Size(700, 20);
            this.imageLabel.MinimumSize = new System.Drawing.Size(50, 20);
            this.imageLabel.Name = "imageLabel";
            this.imageLabel.Size = new System.Drawing.Size(354, 20);
            this.imageLabel.TabIndex = 208;
            // 
            // configureButton
            // 
            this.configureButton.ButtonText = "Configurar";
            this.configureButton.ForeColor = System.Drawing.Color.Transparent;
            this.configureButton.Location = new System.Drawing.Point(575, 493);
            this.configureButton.Margin = new System.Windows.Forms.Padding(0);
            this.configureButton.MaximumSize = new System.Drawing.Size(90, 27);
            this.configureButton.MinimumSize = new System.Drawing.Size(90, 27);
            this.configureButton.Name = "configureButton";
            this.configureButton.Size = new System.Drawing.Size(90, 27);
            this.configureButton.TabIndex = 8;
            this.configureButton.TipoBotao = BelsavioButton.buttonTypes.SMALL;
            this.configureButton.BelsavioButtonClickEvent += new System.EventHandler(this.configureButton_BelsavioButtonClickEvent);
            // 
            // closeButton
            // 
            this.closeButton.ButtonText = "Sair";
            this.closeButton.ForeColor = System.Drawing.Color.Transparent;
            this.closeButton.Location = new System.Drawing.Point(685, 493);
            this.closeButton.Margin = new System.Windows.Forms.Padding(0);
            this.closeButton.MaximumSize = new System.Drawing.Size(90, 27);
            this.closeButton.MinimumSize = new System.Drawing.Size(90, 27);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(90, 27);
            this.closeButton.TabIndex = 9;
            this.closeButton.TipoBotao = BelsavioButton.buttonTypes.SMALL;
            this.closeButton.Leave += new System.EventHandler(this.closeButton_Leave);
            this.closeButton.BelsavioButtonClickEvent += new System.EventHandler(this.closeButton_BelsavioButtonClickEvent);
            // 
            // firmwareButton
            // 
            this.firmwareButton.ButtonText = "Enviar Firmware";
            this.firmwareButton.ForeColor = System.Drawing.Color.Transparent;
            this.firmwareButton.Location = new System.Drawing.Point(396, 494);
            this.firmwareButton.Margin = new System.Windows.Forms.Padding(0);
            this.firmwareButton.MaximumSize = new System.Drawing.Size(158, 26);
            this.firmwareButton.MinimumSize = new System.Drawing.Size(158, 26);
            this.firmwareButton.Name = "firmwareButton";
            this.firmwareButton.Size = new System.Drawing.Size(158, 26);
            this.firmwareButton.TabIndex = 7;
            this.firmwareButton.TipoBotao = BelsavioButton.buttonTypes.MEDIUM;
            this.firmwareButton.BelsavioButtonClickEvent += new System.EventHandler(this.firmwareButton_BelsavioButtonClickEvent);
            // 
            // belsavioScreen
            // 
            this.belsavioScreen.BackColor = System.Drawing.Color.Transparent;
            this.belsavioScreen.ImagePanel = ((System.Drawing.Image)(resources.GetObject("belsavioScreen.ImagePanel")));
            this.belsavioScreen.Location = new System.Drawing.Point(0, 0);
            this.belsavioScreen.Name = "belsavioScreen";
            this.belsavioScreen.Size = new System.Drawing.Size(795, 567);
            this.belsavioScreen.TabIndex = 0;
            this.belsavioScreen.TextPart1 = "Atualização";
            this.belsavioScreen.TextPart2 = "de";
            this.belsavioScreen.TextPart3 = "Firmware";
            // 
            // nameTextBox
            // 
            this.nameTextBox.BackColor = System.Drawing.Color.FromArgb(186, 237, 255);
            this.nameTextBox.FieldKey = "";
            this.nameTextBox.LabelText = "";
            this.nameTextBox.Location = new System.Drawing.Point(199, 280);
            this.nameTextBox.MaxLength = 40;
            this.nameTextBox.MinimumSize = new System.Drawing.Size(12, 15);
            this.nameTextBox.MinLength = -1;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(191, 18);
            this.nameTextBox.TabIndex = 2;
            this.nameTextBox.TextCase = TextCase.ANY;
            this.nameTextBox.TextLocked = true;
            this.nameTextBox.TextValidation = TextValidation.NONE;
            // 
            // macTextBox
            // 
            this.macTextBox.BackColor = System.Drawing.Color.FromArgb(186, 237, 255);
            this.macTextBox.FieldKey = "";
            this.macTextBox.LabelText = "";
            this.macTextBox.Location = new System.Drawing.Point(199, 306);
            this.macTextBox.MaxLength = 40;
            this.macTextBox.MinimumSize = new System.Drawing.Size(12, 15);
            this.macTextBox.MinLength = -1;
            this.macTextBox.Name = "macTextBox";
            this.macTextBox.Size = new System.Drawing.Size(191, 18);
            this.macTextBox.TabIndex = 3;
            this.macTextBox.TextCase = TextCase.ANY;
            this.macTextBox.TextLocked = true;
            this.macTextBox.TextValidation = TextValidation.NONE;
            // 
            // ipTextBox
            // 
            this.ipTextBox.BackColor = System.Drawing.Color.FromArgb(186, 237, 255);
            this.ipTextBox.FieldKey = "";
            this.ipTextBox.LabelText = "";
            this.ipTextBox.Location = new System.Drawing.Point(199, 332);
            this.ipTextBox.MaxLength = 40;
            this.ipTextBox.MinimumSize = new System.Drawing.Size(12, 15);
            this.ipTextBox.MinLength = -1;
            this.ipTextBox.Name = "ipTextBox";
            this.ipTextBox.Size = new System.Drawing.Size(191, 18);
            this.ipTextBox.TabIndex = 4;
            this.ipTextBox.TextCase = TextCase.ANY;
            this.ipTextBox.TextLocked = true;
            this.ipTextBox.TextValidation = TextValidation.NONE;
            // 
            // modelTextBox
            // 
            this.modelTextBox.BackColor = System.Drawing.Color.FromArgb(186, 237, 255);
            this.modelTextBox.FieldKey = "";
            this.modelTextBox.LabelText = "";
            this.modelTextBox.Location = new System.Drawing.Point(199, 358);
            this.modelTextBox.MaxLength = 40;
            this.modelTextBox.MinimumSize = new System.Drawing.Size(12, 15);
            this.modelTextBox.MinLength = -1;
            this.modelTextBox.Name = "modelTextBox";
            this.modelTextBox.Size = new System.Drawing.Size(191, 18);
            this.modelTextBox.TabIndex = 5;
            this.modelTextBox.TextCase = TextCase.ANY;
            this.modelTextBox.TextLocked = true;
            this.modelTextBox.TextValidation = TextValidation.NONE;
            // 
            // versionTextBox
            // 
            this.versionTextBox.BackColor = System.Drawing.Color.FromArgb(186, 237, 255);
            this.versionTextBox.FieldKey = "";
            this.versionTextBox.LabelText = "";
            this.versionTextBox.Location = new System.Drawing.Point(199, 382);
            this.versionTextBox.MaxLength = 40;
            this.versionTextBox.MinimumSize = new System.Drawing.Size(12, 15);
            this.versionTextBox.MinLength = -1;
            this.versionTextBox.Name = "versionTextBox";
            this.versionTextBox.Size = new System.Drawing.Size(191, 18);
            this.versionTextBox.TabIndex = 6;
            this.versionTextBox.TextCase = TextCase.ANY;
            this.versionTextBox.TextLocked = true;
            this.versionTextBox.TextValidation = TextValidation.NONE;
            // 
            // FirmwareUpdateScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(232, 245, 255);
            this.Controls.Add(this.versionTextBox);
            this.Controls.Add(this.modelTextBox);
            this.Controls.Add(this.ipTextBox);
            this.Controls.Add(this.macTextBox);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.modelLabel);
            this.Controls.Add(this.ipLabel);
            this.Controls.Add(this.macLabel);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.selectButton);
            this.Controls.Add(this.firmwareTextBox);
            this.Controls.Add(this.sectionLabel);
            this.Controls.Add(this.imageLabel);
            this.Controls.Add(this.configureButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.firmwareButton);
            this.Controls.Add(this.belsavioScreen);
            this.Name = "FirmwareUpdateScreen";
            this.Size = new System.Drawing.Size(795, 567);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BelsavioScreen belsavioScreen;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label modelLabel;
        private System.Windows.Forms.Label ipLabel;
        private System.Windows.Forms.Label macLabel;
        private System.Windows.Forms.Label nameLabel;
        private BelsavioButton selectButton;
        private System.Windows.Forms.TextBox firmwareTextBox;
        private BelsavioLabel sectionLabel;
        private BelsavioLabel imageLabel;
        private BelsavioButton configureButton;
        private BelsavioButton closeButton;
        private BelsavioButton firmwareButton;
        private System.Windows.Forms.OpenFileDialog fileDialog;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private BelsavioTextBox nameTextBox;
        private BelsavioTextBox macTextBox;
        private BelsavioTextBox ipTextBox;
        private BelsavioTextBox modelTextBox;
        private BelsavioTextBox versionTextBox;
    }
}
