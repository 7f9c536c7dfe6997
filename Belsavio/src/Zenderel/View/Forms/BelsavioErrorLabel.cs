using System.Drawing;
using System.Windows.Forms;
using Belsavio.Validation;

namespace Zenderel.View.Forms
{
    /// <summary>
    ///     Marca de erro ao lado de um campo: um "!" cuja dica (tool tip) mostra os erros do campo.
    /// </summary>
    public class BelsavioErrorLabel : UserControl, BeanFieldErrorListener
    {
        private Label mark;
        private ToolTip toolTip;
        private string toolTipText = "";
        private bool errorVisible;

        public BelsavioErrorLabel()
        {
            mark = new Label();
            mark.Dock = DockStyle.Fill;
            mark.Font = new Font("Trebuchet MS", 12F, FontStyle.Bold);
            mark.ForeColor = Color.Red;
            mark.Text = "!";
            mark.TextAlign = ContentAlignment.MiddleCenter;
            toolTip = new ToolTip();
            Controls.Add(mark);
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                toolTip.SetToolTip(mark, value);
            }
        }

        public void setErrorVisible(bool visible)
        {
            errorVisible = visible;
            Visible = visible;
        }

        /// <summary>
        ///     Visible itself is false while the screen is hidden, so the state set last is kept.
        /// </summary>
        public bool isErrorVisible()
        {
            return errorVisible;
        }

        public void setErrorText(string text)
        {
            ToolTipText = text;
        }

        public string getErrorText()
        {
            return ToolTipText;
        }
    }
}
