/*
 * Keyboard state and layout enums, plus style structs for one key and for the whole keyboard with
 * its special buttons.
 */
using System.Drawing;

namespace GLib.UI.Keyboard
{
    /// <summary>
    /// State of the keyboard; the value is the row of the key tables.
    /// </summary>
    public enum GKeyboardState
    {
        Normal = 0,
        /// <summary>
        /// Normal, Lower and AlwaysSmall share 0, so they compare equal and a switch may use only
        /// one of them as a case label.
        /// </summary>
        Lower = 0,
        AlwaysSmall = 0,
        Shift = 1,
        Numbers = 2
    }

    public enum GKeyboardMap
    {
        AZERTY = 0,
        /// <summary>
        /// QWERTY takes the next value, 1.
        /// </summary>
        QWERTY
    }

    public struct GKeyStyle
    {
        public Font Font;
        public Color TextColor;
        public Color NormalBackColor;
        public Color PressedBackColor;
        public Color DisabledBackColor;
        public GButtonStyle Button;
    }

    public struct GKeyboardStyle
    {
        public Font Font;
        public Size KeySize;
        public Color TextColor;
        public Color NormalBackColor;
        public Color PressedBackColor;
        public Color DisabledBackColor;
        public GButtonStyle Shift;
        public GButtonStyle Enter;
        public GButtonStyle Backspace;
        public GButtonStyle Ok;
        public GButtonStyle Cancel;
    }
}
