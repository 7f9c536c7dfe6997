using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenderel.View.Forms
{
    /// <summary>
    ///     Fundo das telas no padrão Belsavio: a imagem do painel e o título, em três partes, no
    ///     alto à direita.
    /// </summary>
    public class BelsavioScreen : UserControl
    {
        private static readonly Color[] PART_COLORS = { Color.FromArgb(0, 84, 166), Color.Gray, Color.FromArgb(0, 160, 226) };

        private string[] textParts = { "", "", "" };
        private Image imagePanel;
        private Font titleFont = new Font("Microsoft Sans Serif", 27.75F);

        public BelsavioScreen()
        {
            DoubleBuffered = true;
        }

        public string TextPart1
        {
            get { return textParts[0]; }
            set { textParts[0] = value; Invalidate(); }
        }

        public string TextPart2
        {
            get { return textParts[1]; }
            set { textParts[1] = value; Invalidate(); }
        }

        public string TextPart3
        {
            get { return textParts[2]; }
            set { textParts[2] = value; Invalidate(); }
        }

        public Image ImagePanel
        {
            get { return imagePanel; }
            set { imagePanel = value; Invalidate(); }
        }

        public Font TitleFont
        {
            get { return titleFont; }
            set { titleFont = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (imagePanel != null)
            {
                e.Graphics.DrawImage(imagePanel, 0, 0, imagePanel.Width, imagePanel.Height);
            }
            StringFormat format = new StringFormat(StringFormat.GenericTypographic);
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            string title = string.Join(" ", Array.FindAll(textParts, part => part.Length > 0));
            float x = Width - e.Graphics.MeasureString(title, titleFont, PointF.Empty, format).Width - 8;
            for (int i = 0; i < textParts.Length; i++)
            {
                if (textParts[i].Length == 0)
                {
                    continue;
                }
                using (Brush brush = new SolidBrush(PART_COLORS[i]))
                {
                    e.Graphics.DrawString(textParts[i], titleFont, brush, x, 0, format);
                }
                x += e.Graphics.MeasureString(textParts[i] + " ", titleFont, PointF.Empty, format).Width;
            }
        }
    }
}
