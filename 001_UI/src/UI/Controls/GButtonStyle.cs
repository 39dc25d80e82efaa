/*
 * Holds the images and the back and fore colors a button uses when normal, clicked and disabled.
 */
using System.Drawing;

namespace GLib.UI
{
	public struct GButtonStyle
	{
		public Image NormalImage;
		public Image ClickedImage;
		public Image DisabledImage;
		public Color NormalBackColor;
		public Color NormalForeColor;
		public Color ClickedBackColor;
		public Color ClickedForeColor;
		public Color DisabledBackColor;
		public Color DisabledForeColor;
	}
}
