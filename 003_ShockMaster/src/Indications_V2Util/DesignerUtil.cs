/*
 * Tells design time from run time by checking which fixed suffix ends the full name of the
 * assembly that defines int.
 */
using System;

namespace Indications_V2Util
{
	public class DesignerUtil
	{
		public static bool IsDesignTime()
		{
			System.Reflection.Assembly executorAssembly = typeof(int).Assembly;		
			// Upper-casing makes the match case-insensitive; if neither suffix matches, both
			// methods return false.
			if(executorAssembly!=null && executorAssembly.FullName.ToUpper().EndsWith("B77A5C561934E089"))
			{
				// in DESIGN TIME
				return true;
			}
			return false;
		}

		public static bool IsRunTime()
		{
			System.Reflection.Assembly executorAssembly = typeof(int).Assembly;		
			if(executorAssembly!=null && executorAssembly.FullName.ToUpper().EndsWith("969DB8053D3322AC"))
			{
				// in RUN TIME
				return true;
			}
			return false;
		}
	}
}
