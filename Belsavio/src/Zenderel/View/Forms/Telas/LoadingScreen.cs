/*
 * A loading panel with a picture, a progress bar and two captions, each centred horizontally once
 * the designer layout is done. Callers start with beginLoad, which shows a block bar with a given
 * step and maximum, or with beginLoadWithoutBar, which hides the bar and shows the second caption.
 * They then advance with performStep or rollBar and fill the bar with endLoad. Setting Text or
 * Text2 re-centres that caption, because its width changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Belsavio.Util;

namespace Zenderel.View.Forms.Telas {
    public class LoadingScreen : UserControl
    {
        private IContainer components;
        private Label loadingLabel;
        private ProgressBar progressBar;
        private PictureBox pictureBox;
        private Label loading2Label;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }//Dispose

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadingScreen));
            this.loadingLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.loading2Label = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // loadingLabel
            // 
            this.loadingLabel.AutoSize = true;
            this.loadingLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.loadingLabel.Font = new System.Drawing.Font("Lady Ice", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loadingLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(226)))));
            this.loadingLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.loadingLabel.Location = new System.Drawing.Point(335, 319);
            this.loadingLabel.Name = "loadingLabel";
            this.loadingLabel.Size = new System.Drawing.Size(147, 40);
            this.loadingLabel.TabIndex = 271;
            this.loadingLabel.Text = "Carregando ...";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(100, 295);
            this.progressBar.MarqueeAnimationSpeed = 15;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(600, 23);
            this.progressBar.TabIndex = 272;
            // 
            // pictureBox
            // 
            this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
            this.pictureBox.Location = new System.Drawing.Point(305, 26);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(201, 261);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 273;
            this.pictureBox.TabStop = false;
            // 
            // loading2Label
            // 
            this.loading2Label.AutoSize = true;
            this.loading2Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.loading2Label.Font = new System.Drawing.Font("Lady Ice", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loading2Label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(226)))));
            this.loading2Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.loading2Label.Location = new System.Drawing.Point(348, 380);
            this.loading2Label.Name = "loading2Label";
            this.loading2Label.Size = new System.Drawing.Size(111, 30);
            this.loading2Label.TabIndex = 274;
            this.loading2Label.Text = "Carregando ...";
            this.loading2Label.Visible = false;
            // 
            // LoadingScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.loading2Label);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.loadingLabel);
            this.Name = "LoadingScreen";
            this.Size = new System.Drawing.Size(795, 567);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }//InitializeComponent

        #endregion Component Designer generated code

        public LoadingScreen()
        {
            InitializeComponent();

            // Centring uses the designed panel width: with width 795 and a 600-wide bar, the bar's
            // x becomes (795 - 600) / 2 = 97.
            pictureBox.Location = new Point((this.Width - pictureBox.Width) / 2, pictureBox.Location.Y);
            progressBar.Location = new Point((this.Width - progressBar.Width) / 2, progressBar.Location.Y);
            loadingLabel.Location = new Point((this.Width - loadingLabel.Width) / 2, loadingLabel.Location.Y);
            loading2Label.Location = new Point((this.Width - loading2Label.Width) / 2, loading2Label.Location.Y);
        }//LoadingScreen

        /// <summary>
        /// Value is reset to 0 before Step and Maximum are set, so each load starts from an empty
        /// bar.
        /// </summary>
        public void beginLoad(int step, int maximum)
        {
            progressBar.Visible = true;
            loading2Label.Visible = false;
            progressBar.Style = ProgressBarStyle.Blocks;
            progressBar.Value = 0;
            progressBar.Step = step;
            progressBar.Maximum = maximum;
        }//beginLoad

        public void beginLoadWithoutBar()
        {
            progressBar.Visible = false;
            loading2Label.Visible = true;
        }// beginLoadWithoutBar

        public void performStep()
        {
            progressBar.PerformStep();
        }//performStep

        /// <summary>
        /// Once the bar is full it restarts from 0, so repeated calls make the bar cycle, for loads
        /// whose length is unknown.
        /// </summary>
        public void rollBar()
        {
            if (progressBar.Value == progressBar.Maximum)
            {
                progressBar.Value = 0;
            }//if
            progressBar.Increment(1);
        }//rollBar

        public int progressValue
        {
            get
            {
                return progressBar.Value;
            }
            // ProgressBar rejects values outside its Minimum..Maximum range, so callers must keep
            // within the maximum given to beginLoad.
            set
            {
                progressBar.Value = value;
            }
        }//progressValue

        public override String Text
        {
            get
            {
                return loadingLabel.Text;
            }
            set
            {
                loadingLabel.Text = value;
                // AutoSize has already resized the label for the new text, so its new width is
                // used to centre it.
                loadingLabel.Location = new Point((this.Width - loadingLabel.Width) / 2, loadingLabel.Location.Y);
            }
        }//Text

        public String Text2
        {
            get
            {
                return loading2Label.Text;
            }
            set
            {
                loading2Label.Text = value;
                loading2Label.Location = new Point((this.Width - loading2Label.Width) / 2, loading2Label.Location.Y);
            }
        }//Text2

        public void endLoad()
        {
            progressBar.Value = progressBar.Maximum;
        }//endLoad

    }//LoadingScreen
}
