namespace Zenderel.View.Forms
{
    /// <summary>
    /// Kinds of content check that a text field can be bound to.
    /// </summary>
    public enum TextValidation
    {
        DIGITS, BAR_CODE, CPF_CNPJ, INTEGER, INTEGER_NON_NEGATIVE, MICROTERMINAL_TEXT, DIRECTORY, FILENAME, IP_V4, IP_SUBMASK, IP_PORT, MONEY, NONE, SQL_AWARE, CHAR_NON_NEGATIVE, PERCENTAGE, DB_CODE, ADDRESS
    }
}
