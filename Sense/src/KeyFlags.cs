/*
 * Key display options as bits covering font size, alignment, framing, image placement and
 * wrapping; each value is a distinct single bit, so options combine with OR.
 */
namespace Sense
{
    public enum KeyFlags
    {
        FontSmall = 1,
        FontMedium = 2,
        FontNormal = 4,
        FontLarge = 8,
        FontWidthRegular = 0x10,
        AlignLeft = 0x20,
        AlignRight = 0x40,
        AlignTop = 0x80,
        AlignBottom = 0x100,
        NoFrame = 0x200,
        CenterImage = 0x2000,
        StretchImage = 0x4000,
        NoWrap = 0x8000,
        CenterImage2 = 0x10000,
        Frame = 0x20000,
        FontLarge1 = 0x40000
    }
}
