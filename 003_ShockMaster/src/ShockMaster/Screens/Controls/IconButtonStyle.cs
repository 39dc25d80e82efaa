/*
 * Holds the back colors, fore colors and images for an icon button's normal and clicked states.
 */
namespace ShockMaster.Screens.Controls
{
    using System.Drawing;

    public struct IconButtonStyle
    {
        public Color ClickedBackColor;
        public Color ClickedForeColor;
        public Image ClickedImage;
        public Color NormalBackColor;
        public Color NormalForeColor;
        public Image NormalImage;
    }
}
