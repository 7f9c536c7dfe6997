/*
 * A picture button built from one flat inner Button whose whole look comes from images chosen by
 * the size type. The TipoBotao setter stores the type in the tipo field, shows that type's resting
 * image and pins the control to the image's size. Every mouse handler reads tipo to swap images
 * within the same size family: the images ending in 1 on leave, 2 on enter, hover and release, and
 * 3 on press. A click on the inner button is raised again as BelsavioButtonClickEvent, with this
 * control as the sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenderel.View.Forms
{
    /// <summary>
    ///     Botão no padrão Belsavio.
    /// </summary>
    /// @since 1.0 / 2008-05-28
    public partial class BelsavioButton : UserControl
    {
        /// <summary>
        ///     Tipos de botões com base no tamanho.
        /// </summary>
        public enum buttonTypes
        {
            /// <summary>
            ///     Muito pequeno.
            /// </summary>
            SMALLEST = 0,

            /// <summary>
            ///     Pequeno.
            /// </summary>
            SMALL = 1,            

            /// <summary>
            ///     Médio.
            /// </summary>
            MEDIUM = 2,

            /// <summary>
            ///     Grande.
            /// </summary>
            LARGE = 3
        };

        /// <summary>
        ///     O tipo do botão.
        /// </summary>
        private buttonTypes tipo;

        /// <summary>
        ///     Construtor.
        /// </summary>
        public BelsavioButton()
        {
            // InitializeComponent has to run first because it creates the inner button. The 99x34
            // size and image it sets are then overwritten by the SMALL defaults below.
            InitializeComponent();
            tipo = buttonTypes.SMALL;
            button.Image = ButtonImages.botaoPequeno1;
            // The button takes its size from the picture, so changing an image file resizes the
            // button.
            button.Size = button.Image.Size;
            // The chained assignment runs right to left, setting MinimumSize, then MaximumSize,
            // then Size. With equal minimum and maximum, the designer or a layout cannot stretch
            // the control away from the image size.
            this.Size = this.MaximumSize = this.MinimumSize = button.Size;
        }

        /// <summary>
        ///     Texto do botão.
        /// </summary>
        public string ButtonText
        {
            // ButtonText and the overridden Text both read and write the same inner button text.
            // The designer sets one name, other screens set the other, and both reach the same
            // value.
            get { return this.button.Text; }
            set { this.button.Text = value; }
        }

        /// <summary>
        ///     Sobrecarga do Text do controle.
        /// </summary>
        public override string Text
        {
            get { return button.Text; }
            set { button.Text = value; }
        }


        /// <summary>
        ///    Tipo do Botão (Formato).
        /// </summary>
        public buttonTypes TipoBotao
        {
            get { return this.tipo; }
            set
            {
                // tipo is stored before the switch so the mouse handlers use the new image family.
                // A value cast from an integer outside the four named members matches no case.
                // tipo then changes, but the image and size stay as they were, and later mouse
                // events also leave the image unchanged.
                this.tipo = value;
                switch (tipo)
                {
                    case buttonTypes.SMALLEST:
                        button.Image = ButtonImages.botaoMenor1;
                        // Each case repeats the constructor's three steps with its own image, so a
                        // new type needs the same image, size and pinning lines.
                        button.Size = button.Image.Size;
                        this.Size = this.MaximumSize = this.MinimumSize = button.Size;
                        break;
                    case buttonTypes.SMALL:
                        button.Image = ButtonImages.botaoPequeno1;
                        button.Size = button.Image.Size;
                        this.Size = this.MaximumSize = this.MinimumSize = button.Size;
                        break;
                    case buttonTypes.MEDIUM:
                        button.Image = ButtonImages.botaoMedio1;
                        button.Size = button.Image.Size;
                        this.Size = this.MaximumSize = this.MinimumSize = button.Size;
                        break;
                    case buttonTypes.LARGE:
                        button.Image = ButtonImages.botaoGrande1;
                        button.Size = button.Image.Size;
                        this.Size = this.MaximumSize = this.MinimumSize = button.Size;
                        break;
                }
            }
        }

        /// <summary>
        ///     Evento de quando o cursor passa por cima do botão.
        /// </summary>
        /// @since 1.8.1.7
        private void button_MouseHover(object sender, EventArgs e)
        {
            // MouseHover fires after the cursor rests on the button. It sets the same image as
            // MouseEnter, so it only reapplies the hover look.
            switch (this.tipo)
            {
                case BelsavioButton.buttonTypes.SMALLEST:
                    button.Image = ButtonImages.botaoMenor2;
                    break;

                case BelsavioButton.buttonTypes.SMALL:
                    button.Image = ButtonImages.botaoPequeno2;
                    break;

                case BelsavioButton.buttonTypes.MEDIUM:
                    button.Image = ButtonImages.botaoMedio2;
                    break;

                case BelsavioButton.buttonTypes.LARGE:
                    button.Image = ButtonImages.botaoGrande2;
                    break;
            }
        }

        /// <summary>
        ///     Evento de quando o mouse não está mais sobre os botões
        /// </summary>
        /// @since 1.8.1.7
        private void button_MouseLeave(object sender, EventArgs e)
        {
            // Leaving restores the resting image, which is the same one the TipoBotao setter picks
            // for each type.
            switch (this.tipo)
            {
                case BelsavioButton.buttonTypes.SMALLEST:
                    button.Image = ButtonImages.botaoMenor1;
                    break;

                case BelsavioButton.buttonTypes.SMALL:
                    button.Image = ButtonImages.botaoPequeno1;
                    break;

                case BelsavioButton.buttonTypes.MEDIUM:
                    button.Image = ButtonImages.botaoMedio1;
                    break;

                case BelsavioButton.buttonTypes.LARGE:
                    button.Image = ButtonImages.botaoGrande1;
                    break;
            }
        }

        /// <summary>
        ///     Evento de quando selecionado
        /// </summary>
        /// @since 1.8.1.7
        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            // The pressed image replaces the hover image until MouseUp or MouseLeave runs.
            switch (this.tipo)
            {
                case BelsavioButton.buttonTypes.SMALLEST:
                    button.Image = ButtonImages.botaoMenor3;
                    break;

                case BelsavioButton.buttonTypes.SMALL:
                    button.Image = ButtonImages.botaoPequeno3;
                    break;

                case BelsavioButton.buttonTypes.MEDIUM:
                    button.Image = ButtonImages.botaoMedio3;
                    break;

                case BelsavioButton.buttonTypes.LARGE:
                    button.Image = ButtonImages.botaoGrande3;
                    break;
            }
        }

        /// <summary>
        ///     Evento de quando solto
        /// </summary>
        /// @since 1.8.1.7
        private void button_MouseUp(object sender, MouseEventArgs e)
        {
            // On release the hover image comes back rather than the resting one, matching the look
            // of a cursor that is still over the button.
            switch (this.tipo)
            {
                case BelsavioButton.buttonTypes.SMALLEST:
                    button.Image = ButtonImages.botaoMenor2;
                    break;

                case BelsavioButton.buttonTypes.SMALL:
                    button.Image = ButtonImages.botaoPequeno2;
                    break;

                case BelsavioButton.buttonTypes.MEDIUM:
                    button.Image = ButtonImages.botaoMedio2;
                    break;

                case BelsavioButton.buttonTypes.LARGE:
                    button.Image = ButtonImages.botaoGrande2;
                    break;
            }
        }

        /// <summary>
        ///     Evento de quando o cursor entra nos botões
        /// </summary>
        /// @since 1.8.1.7
        private void button_MouseEnter(object sender, EventArgs e)
        {
            // Entering uses the same image as hover and release, so the three events never
            // disagree.
            switch (this.tipo)
            {
                case BelsavioButton.buttonTypes.SMALLEST:
                    button.Image = ButtonImages.botaoMenor2;
                    break;

                case BelsavioButton.buttonTypes.SMALL:
                    button.Image = ButtonImages.botaoPequeno2;
                    break;

                case BelsavioButton.buttonTypes.MEDIUM:
                    button.Image = ButtonImages.botaoMedio2;
                    break;

                case BelsavioButton.buttonTypes.LARGE:
                    button.Image = ButtonImages.botaoGrande2;
                    break;
            }
        }

        /// <summary>
        ///     Evento de clique
        /// </summary>
        public event EventHandler BelsavioButtonClickEvent;

        /// <summary>
        ///     Evento de clique.
        /// </summary>
        /// <param name="sender">O próprio.</param>
        /// <param name="e">Evento.</param>
        private void button_Click(object sender, EventArgs e)
        {
            // With no subscribers the event field is null, and calling it would throw. In that
            // case the click is dropped.
            if (BelsavioButtonClickEvent != null)
            {
                // The sender is the BelsavioButton, not the inner Button, so handlers such as
                // those on the firmware screen see this control. The original EventArgs is passed
                // through unchanged.
                BelsavioButtonClickEvent(this, e);
            }
        }
    }
}
