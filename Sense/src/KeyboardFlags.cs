namespace Sense
{
    /// <summary>
    /// The KeyFlags bits under the names ClassKey tests; Keyboards pass them as plain integers.
    /// </summary>
    public enum KeyboardFlags
    {
        KeyFontSmall = KeyFlags.FontSmall,
        KeyFontTiny = KeyFlags.FontMedium,
        KeyFontLarge = KeyFlags.FontLarge,
        KeyRegular = KeyFlags.FontWidthRegular,
        KeyText = KeyFlags.AlignLeft,
        KeyNumeric = KeyFlags.AlignRight,
        KeyCenter = KeyFlags.AlignTop,
        KeyBottom = KeyFlags.AlignBottom,
        KeyNoBorder = KeyFlags.NoFrame,
        KeyIconScalePercent66 = KeyFlags.CenterImage,
        KeyIconScaleStretch = KeyFlags.StretchImage,
        KeyMultiChar = KeyFlags.NoWrap,
        KeyIconScaleSquareMin = KeyFlags.CenterImage2,
        KeyFontBig = KeyFlags.FontLarge1
    }
}
