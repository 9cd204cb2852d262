namespace Sense
{
    /// <summary>
    /// Button the on-screen keyboards click by control name (ClassKeyboard calls PerformClick);
    /// FormBase moves it off-screen, so it also serves as AcceptButton/CancelButton.
    /// </summary>
    public class ButtonKeyb : MyButton
    {
        /// <summary>
        /// Designer names for Style, the index into the app's button arrays.
        /// </summary>
        public static class Styles
        {
            public const int Normal = 1;
            public const int Predefined = 1;
        }

        public static class StyleType
        {
            public const int Key = 1;
        }

        public static class enumStyle
        {
            public const int KeybSwitchMaximized = 1;
        }

        public static class ButtonStyle
        {
            public const int Button_Grau = 1;
        }

        /// <summary>
        /// Written by the designers as a cast from the index, e.g. (StyleButton)(1).
        /// </summary>
        public struct StyleButton
        {
            private int index;

            public static explicit operator StyleButton(int i)
            {
                StyleButton s;
                s.index = i;
                return s;
            }

            public static implicit operator int(StyleButton s)
            {
                return s.index;
            }
        }

        public ButtonKeyb()
        {
        }
    }
}
