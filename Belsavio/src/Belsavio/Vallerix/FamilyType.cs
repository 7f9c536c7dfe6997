/*
 * Enumerates device family identifiers; UNKNOWN is first, so it is the default value.
 */
namespace Belsavio.Vallerix
{
    public enum FamilyType
    {
        UNKNOWN, SB2000, SB3010, JAKARTA, BEMAPOS, BEMAPOS_TCP, BEMAFOOD, BEMASALE, BEMASERVICE, FIT
    }
}
