namespace Zenderel.View.Forms
{
    partial class BelsavioButton
    {
        /// <summary>
        ///     Componentes do controle.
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
        ///     Inicializa os componentes do controle.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BelsavioButton));
            this.button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button
            // 
            this.button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button.FlatAppearance.BorderSize = 0;
            this.button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button.ForeColor = System.Drawing.Color.Black;
            this.button.Image = ((System.Drawing.Image)(resources.GetObject("button.Image")));
            this.button.Location = new System.Drawing.Point(0, 0);
            this.button.Name = "button";
            this.button.Size = new System.Drawing.Size(99, 34);
            this.button.TabIndex = 60;
            this.button.UseVisualStyleBackColor = true;
            this.button.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            this.button.Click += new System.EventHandler(this.button_Click);
            this.button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.button.MouseHover += new System.EventHandler(this.button_MouseHover);
            this.button.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // BelsavioButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BelsavioButton";
            this.Size = new System.Drawing.Size(99, 36);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button;
    }
}
