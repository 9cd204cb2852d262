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
        DateTime
    }
}
