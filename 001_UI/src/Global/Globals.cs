/*
 * Holds static state shared across the program: an integer counter and five GDebugChrono
 * instances.
 */
using GLib.Util;

namespace GLib
{
	public static class Globals
	{
		#region Attributes

			/// <summary>
			/// Starts at zero, the default for a static int.
			/// </summary>
			public static int			g_numOfObjectDestroyed;
			public static GDebugChrono	DebugChrono1		= new GDebugChrono();
			public static GDebugChrono	DebugChrono2		= new GDebugChrono();
			public static GDebugChrono	DebugChrono3		= new GDebugChrono();
			public static GDebugChrono	DebugChrono4		= new GDebugChrono();
			public static GDebugChrono	DebugChrono5		= new GDebugChrono();

		#endregion
	}
}
