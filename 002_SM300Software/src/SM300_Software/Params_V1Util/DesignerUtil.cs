/*
 * Tells design time from run time by matching a fixed ending on the upper-cased full name of the
 * assembly that defines int.
 */
using System;

namespace Params_V1Util
{


	#region DesignerUtil

	public class DesignerUtil
	{
		
		public static bool IsDesignTime()
		{
			System.Reflection.Assembly  asm = typeof(int).Assembly;
			if(asm != null)
				if(asm.FullName.ToUpper().EndsWith("B77A5C561934E089") )
					return true;

			return false;
		}

		/// <summary>
		/// Not simply the opposite of IsDesignTime: both return false when neither ending matches.
		/// </summary>
		public static bool IsRunTime()
		{
			System.Reflection.Assembly  asm = typeof(int).Assembly;
			if(asm != null)
				if(asm.FullName.ToUpper().EndsWith("969DB8053D3322AC") ) 
					return true;

			return false;
		}
		
	}



	#endregion DesignerUtil




}
