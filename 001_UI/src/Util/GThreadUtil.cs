/*
 * Watches a thread while it is alive. Each pass prints memory use in DEBUG builds; once
 * Globals.g_numOfObjectDestroyed exceeds 100 it forces a collection, waits 3 seconds, prints again
 * and resets the counter. It then suspends the watched thread.
 */
using System;
using System.Threading;
using System.Diagnostics;

namespace GLib.Util
{
	public class GThreadUtil
	{
		#region Attributes

		private Thread m_thread;

		#endregion

		#region Methods

		public GThreadUtil(Thread thread)
		{
			m_thread			= thread;
		}

		public void ThreadInspector()
		{
			while (m_thread.IsAlive)
			{
				PrintMemory();
				if(Globals.g_numOfObjectDestroyed > 100)
				{
					GC.Collect();
					Thread.Sleep(3000);
					PrintMemory();
					Globals.g_numOfObjectDestroyed = 0;
				}
				m_thread.Suspend();
			}
		}

		[Conditional("DEBUG")]
		private void PrintMemory()
		{
			Console.WriteLine("***********************************************");
			Console.WriteLine("Memory: {0}", GC.GetTotalMemory(false).ToString());
		}


		#endregion
	}
}
