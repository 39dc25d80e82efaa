using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace GLib.Util
{
	/// <summary>
	/// A Stopwatch that averages up to 100 laps. Start and SetPowerFull calls are compiled out
	/// unless DEBUG is defined.
	/// </summary>
	public class GDebugChrono : Stopwatch
	{
		#region Attributes

		private const int		INITIAL_LAP_LIST_SIZE		= 100;
		
		private bool			m_isPowerfull;
		private int				m_numOfRecords;
		private List<long>		m_laps						= new List<long>();

		#endregion

		#region Properties

		public long AverageTime
		{
			get
			{
				if(m_laps.Count <= 0)
					return 0;

				long avg = 0;
				foreach(long lap in m_laps)
				{
					avg += lap;
				}

				// Integer division, so the fractional milliseconds are dropped.
				return avg/m_laps.Count ;
			}
		}

		#endregion

		#region Methods
		public GDebugChrono()
		{}		

		#region Overriden
		/// <summary>
		/// Starts or resumes measuring elapsed time for an interval using this
		/// instance. If there are new data to be measured the counter is restarted.
		/// </summary>
		[Conditional("DEBUG")]
		public new void Start() 
		{
			if(m_isPowerfull == true)
			{
				Restart();
				++m_numOfRecords;
			}
			else if(m_numOfRecords < INITIAL_LAP_LIST_SIZE)
			{
				Restart();
				++m_numOfRecords;
			}
		}

		[Conditional("DEBUG")]
		public void SetPowerFull()
		{
			if(m_isPowerfull == true)
				return;

			m_isPowerfull		= true;
			m_laps				= new List<long>(INITIAL_LAP_LIST_SIZE);
		}

		/// <summary>
		/// Gets the elapsed time of the average lap in milliseconds.
		/// </summary>
		public long Lap()
		{
			if(m_isPowerfull == true)
			{
				// when powerfull we need to stop the cronometer
				base.Stop();
				
			}

			// After 100 laps, new times are no longer recorded and the average is frozen.
			if(m_laps.Count < INITIAL_LAP_LIST_SIZE)
			{
				// when cronometer is initializing
				m_laps.Add(ElapsedMilliseconds);
			}
			else
			{
				m_isPowerfull		= true;

			}

			return AverageTime;
		}		

		/// <summary>
		/// Stops the chronometer and forgets the recorded laps.
		/// </summary>
		public void Clear()
		{
			Reset();
			m_laps.Clear();
			// m_isPowerfull survives Clear.
			m_numOfRecords		= 0;
		}
	
		#endregion
		#endregion
	}
}
