/*
 * Holds the up, down, background and slider images a slider draws.
 */
using System.Drawing;

namespace GLib.UI
{
	public struct GSliderStyle
	{
		public Image UpButton;
		public Image DownButton;
		public Image Background;
		public Image Slider;
	}
}
