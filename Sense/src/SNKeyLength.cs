/*
 * Allowed key lengths; each member's value equals the number in its name.
 */
namespace Sense
{
    public enum SNKeyLength
    {
        SN16 = 16,
        SN20 = 20,
        SN24 = 24,
        SN28 = 28,
        SN32 = 32
    }
}
