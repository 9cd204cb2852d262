/*
 * Three allowed lengths, 4, 8 and 12, each value matching its name.
 */
namespace Sense
{
    public enum SNKeyNumLength
    {
        SN4 = 4,
        SN8 = 8,
        SN12 = 12
    }
}
