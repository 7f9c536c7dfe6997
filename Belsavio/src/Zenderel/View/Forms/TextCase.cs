/*
 * ANY leaves text's case alone; the other values force upper or lower case.
 */
namespace Zenderel.View.Forms
{
    public enum TextCase
    {
        ANY, FORCE_UPPER, FORCE_LOWER
    }
}
