using System.Drawing;
using System.Windows.Forms;

namespace Zenderel.View.Forms
{
    /// <summary>
    ///     Título de seção no padrão Belsavio.
    /// </summary>
    public class BelsavioLabel : UserControl
    {
        private Label label;

        public BelsavioLabel()
        {
            label = new Label();
            label.Dock = DockStyle.Fill;
            label.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold);
            label.ForeColor = Color.FromArgb(0, 160, 226);
            label.Padding = new Padding(12, 0, 0, 0);
            label.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(label);
        }

        /// <summary>
        ///     Texto do título; LabelText e Text mudam o mesmo texto.
        /// </summary>
        public string LabelText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public override string Text
        {
            get { return label.Text; }
            set { label.Text = value; }
        }
    }
}
