using System;

namespace Sense
{
    /// <summary>
    /// Only Numeric changes the input rules in TextBoxMasked. Text is the default there.
    /// </summary>
    public enum ValidationType
    {
        Text,
        Numeric,
        DateTime,
        // Other names used by the datasets and designers; they must keep the same values.
        Nummerisch = Numeric, Number = Numeric, Int = Numeric, VT_NUM = Numeric,
        Alphanumerisch = Text, String = Text, vtChar = Text, VT_TEXT = Text, OnlyRegEx = Text,
        None = Text, VT_ALL = Text
    }
}
