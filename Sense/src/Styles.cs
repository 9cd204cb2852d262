namespace Sense
{
    /// <summary>
    /// Designer names for Style, the index into the app's style arrays (FormBase.ResizeControl):
    /// buttons 0..4, labels 0..3, text boxes 0..1.
    /// </summary>
    public static class ButtonStyles
    {
        public const int BS_PLAIN = 1;
    }

    public static class LabelStyles
    {
        public const int LS_PLAIN = 1;
        public const int LS_EDITCANCEL = 2;
        public const int LS_LABEL = 3;
    }

    public static class ControlStyles
    {
        public const int CS_ENABLE = 0;
    }

    public static class MaskedEditControl
    {
        public static class DecimalStyle
        {
            public const int Auto = 0;
        }
    }
}
