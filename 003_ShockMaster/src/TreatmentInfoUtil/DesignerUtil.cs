using System;
using System.Windows.Forms;
using System.Reflection;

namespace TreatmentInfoUtil
{	

	public class DesignerUtil
	{
		// Since it is hard to tell if run from Frames or CF...
		public static bool IsDesignTime()
		{
			Assembly asm = typeof(int).Assembly;
			if (asm != null && asm.FullName.ToUpper().EndsWith("B77A5C561934E089"))
			{
				// design time assembly.
				return true;
			}
			return false;
		}
		public static bool IsRunTime()
		{
			Assembly asm = typeof(int).Assembly;
			if (asm != null && asm.FullName.ToUpper().EndsWith("969DB8053D3322AC"))
			{
				return true;
			}
			return false;
		}

	}
}
