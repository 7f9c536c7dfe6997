/*
 * Checks BelsavioTextBox validation against the expected Portuguese texts. Each test runs on the
 * UI thread through Ui.Run after BelsavioConfig.configure("pt-BR"). A small Screen maps the box's
 * FieldKey to an error label, so the test can read what the box showed. The theory sets the text,
 * calls applyValidation, and checks the returned value, the text left in the box, and the label's
 * text and visibility. The facts cover existing files and folders, MinValue/MaxValue ranges, and
 * money formatting when the field is left.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Belsavio.Util;
using Xunit;
using Zenderel.View.Forms;

namespace Belsavio.Tests.Belsavio
{
    /// <summary>
    /// A text box in a screen whose error map holds the box's error label, as the program's
    /// screens hold theirs.
    /// </summary>
    public class BelsavioTextBoxTests
    {
        /// <summary>
        /// Only the error map links the box to its label in these tests. The other interface
        /// members are left empty.
        /// </summary>
        private class Screen : UserControl, GlobalizedViewInterface
        {
            public readonly Hashtable errorMap = new Hashtable();
            public readonly BelsavioTextBox box = new BelsavioTextBox();
            public readonly BelsavioErrorLabel error = new BelsavioErrorLabel();

            public Screen(TextValidation validation)
            {
                box.TextValidation = validation;
                // The map key below must equal this FieldKey, or the box has no label to show its
                // error in.
                box.FieldKey = "field";
                errorMap["field"] = error;
                Controls.Add(box);
                Controls.Add(error);
            }

            public void loadCulture()
            {
            }

            public void clearScreen()
            {
            }

            public Hashtable getErrorMap()
            {
                return errorMap;
            }
        }

        /// <summary>
        /// Each row gives the validation, the typed text, the text expected afterwards, and the
        /// expected error, where "" means accepted. Accepted text may be rewritten, as BAR_CODE
        /// "123" becomes "000000000123", DB_CODE "42" becomes "0042" and MICROTERMINAL_TEXT is
        /// upper-cased. Several failures are joined with "\n", as "1.2.3" fails both the address
        /// check and the 7-character minimum.
        /// </summary>
        [Theory]
        [InlineData(TextValidation.IP_V4, "10.0.0.1", "10.0.0.1", "")]
        [InlineData(TextValidation.IP_V4, "1.2.3.256", "1.2.3.256", "Endereço IP inválido.")]
        [InlineData(TextValidation.IP_V4, "1.2.3", "1.2.3", "Endereço IP inválido.\nO campo deve ter ao menos 7 caracteres.")]
        [InlineData(TextValidation.IP_SUBMASK, "255.255.0", "255.255.0", "Máscara de sub-rede inválida.")]
        [InlineData(TextValidation.IP_PORT, "65535", "65535", "")]
        [InlineData(TextValidation.IP_PORT, "+80", "+80", "Porta IP inválida (1 a 65535).")]
        [InlineData(TextValidation.INTEGER, "-5", "-5", "")]
        [InlineData(TextValidation.INTEGER, "", "", "Digite um número inteiro.\nO campo deve ter ao menos 1 caracteres.")]
        [InlineData(TextValidation.INTEGER, "3000000000", "3000000000", "Número grande demais.")]
        [InlineData(TextValidation.INTEGER_NON_NEGATIVE, "-1", "-1", "O número não pode ser negativo.")]
        [InlineData(TextValidation.INTEGER_NON_NEGATIVE, "abc", "abc", "Digite um número inteiro.")]
        [InlineData(TextValidation.CHAR_NON_NEGATIVE, "255", "255", "")]
        [InlineData(TextValidation.CHAR_NON_NEGATIVE, "256", "256", "O valor deve estar entre 0 e 255.")]
        [InlineData(TextValidation.MONEY, "12,50", "12,50", "")]
        [InlineData(TextValidation.MONEY, "-1", "-1", "Valor monetário inválido.")]
        [InlineData(TextValidation.PERCENTAGE, "99,99", "99,99", "")]
        [InlineData(TextValidation.PERCENTAGE, "100", "100", "Percentual inválido (de 0 a 99,99).")]
        [InlineData(TextValidation.CPF_CNPJ, "11222333000181", "11222333000181", "")]
        [InlineData(TextValidation.CPF_CNPJ, "52998224724", "52998224724", "CPF ou CNPJ inválido.")]
        [InlineData(TextValidation.DIGITS, "0123", "0123", "")]
        [InlineData(TextValidation.DIGITS, "12a", "12a", "Use apenas dígitos.")]
        [InlineData(TextValidation.BAR_CODE, "123", "000000000123", "")]
        [InlineData(TextValidation.BAR_CODE, "12a", "12a", "Código de barras inválido.")]
        [InlineData(TextValidation.DB_CODE, "42", "0042", "")]
        [InlineData(TextValidation.DB_CODE, "", "", "Código inválido.")]
        [InlineData(TextValidation.MICROTERMINAL_TEXT, "caixa 1", "CAIXA 1", "")]
        [InlineData(TextValidation.MICROTERMINAL_TEXT, "AB_C", "AB_C", "Use apenas letras maiúsculas, dígitos, espaço e - + * :")]
        [InlineData(TextValidation.ADDRESS, "(11)1234-5678", "(11)1234-5678", "")]
        [InlineData(TextValidation.ADDRESS, "12a", "12a", "Endereço inválido.")]
        [InlineData(TextValidation.SQL_AWARE, "plain text", "plain text", "")]
        [InlineData(TextValidation.SQL_AWARE, "O'Brien", "O'Brien", "O texto tem caracteres não permitidos.")]
        [InlineData(TextValidation.FILENAME, "no-such-file", "no-such-file", "Arquivo não encontrado.")]
        [InlineData(TextValidation.DIRECTORY, "no-such-folder", "no-such-folder", "Pasta não encontrada.")]
        [InlineData(TextValidation.NONE, "", "", "")]
        public void Each_validation_accepts_or_shows_its_error(TextValidation validation, string typed, string shown, string error)
        {
            Ui.Run(() =>
            {
                BelsavioConfig.configure("pt-BR");
                using (Screen screen = new Screen(validation))
                {
                    screen.box.TextBox.Text = typed;

                    // applyValidation returns true exactly in the rows that expect no error.
                    Assert.Equal(error.Length == 0, screen.box.applyValidation());

                    Assert.Equal(shown, screen.box.TextBox.Text);
                    Assert.Equal(error, screen.error.getErrorText());
                    // The label is expected to be visible only when there is error text.
                    Assert.Equal(error.Length > 0, screen.error.isErrorVisible());
                }
            });
        }

        [Fact]
        public void Files_and_folders_that_exist_pass_and_a_range_is_checked_when_set()
        {
            Ui.Run(() =>
            {
                BelsavioConfig.configure("pt-BR");
                using (Screen file = new Screen(TextValidation.FILENAME))
                using (Screen folder = new Screen(TextValidation.DIRECTORY))
                using (Screen number = new Screen(TextValidation.INTEGER))
                {
                    // A relative name, so this passes only when belsavio.lang exists in the test's
                    // working folder.
                    file.box.TextBox.Text = "belsavio.lang";
                    folder.box.TextBox.Text = Path.GetTempPath();
                    number.box.MinValue = 1;
                    number.box.MaxValue = 100;
                    // 150 is above MaxValue, so the message names the bounds set here, 1 and 100.
                    number.box.TextBox.Text = "150";

                    Assert.True(file.box.applyValidation());
                    Assert.True(folder.box.applyValidation());
                    Assert.False(number.box.applyValidation());
                    Assert.Equal("O valor deve estar entre 1 e 100.", number.error.getErrorText());

                    // 100 passes, so MaxValue is inclusive. The next check also shows that a valid
                    // value hides the error left by the failed one.
                    number.box.TextBox.Text = "100";
                    Assert.True(number.box.applyValidation());
                    Assert.False(number.error.isErrorVisible());
                }
            });
        }

        [Fact]
        public void Money_is_formatted_with_two_decimals_when_the_field_is_left()
        {
            Ui.Run(() =>
            {
                BelsavioConfig.configure("pt-BR");
                using (Screen screen = new Screen(TextValidation.MONEY))
                {
                    // Each pair is typed text and the text expected after leaving the field. For
                    // example, "7" and "07" become "7,00", "00012" becomes "0,12", "" becomes
                    // "0,00" and "1.234,5" becomes "123,45".
                    foreach (string[] typedAndShown in new[] { new[] { "1.234,5", "123,45" }, new[] { "7", "7,00" }, new[] { "07", "7,00" }, new[] { "00012", "0,12" }, new[] { "", "0,00" } })
                    {
                        screen.box.TextBox.Text = typedAndShown[0];
                        // The formatting happens in the box's leave handler, so it is called here
                        // by name, with the box as sender.
                        Ui.Call(screen.box, "textBox_Leave", screen.box, System.EventArgs.Empty);
                        Assert.Equal(typedAndShown[1], screen.box.TextBox.Text);
                    }
                }
            });
        }
    }
}
