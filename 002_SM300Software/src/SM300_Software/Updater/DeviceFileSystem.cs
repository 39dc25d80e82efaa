namespace Unit_Test_Application
{
	using System;
	using System.Runtime.InteropServices;
	
	///<summary>
	///	This class implements the Device File System - part of the Fixed Disk ouf of which access to
	///	Persistent Memory is standard
	///</summary>							
	public class DeviceFileSystem
	{
		/// <summary>
		/// SetLastError lets callers read Marshal.GetLastWin32Error after a false return.
		/// </summary>
		[DllImport("coredll.dll", EntryPoint = "SwitchMemory", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
		extern static bool SwitchMemory(short doSwitch);
		
		
		///<summary>
		/// This function switches to/from Device File System.
		/// Note : switching to or from the Flash Disk has no effect...
		///</summary>		
		public static bool Switch(bool OnOff)
		{
			// The native call takes a short flag, where 1 switches to the device file system and 0
			// switches back.
			short parameter = 1;
			if(!OnOff)
			{
				parameter =0;
			}
			return SwitchMemory(parameter);
		}        
	}
}
