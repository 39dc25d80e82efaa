/*
 * Holds the settings of a table control: column widths, row height, row counts, touched and
 * selected row indexes, font and colours; no drawing or input code is defined here.
 */
using System.Drawing;

namespace GLib.UI
{
	public class GTable : GControl
	{
		#region attributes
		
		private const int		INITIAL_ROWS		= 5;
		
		private int				m_startRow;

		/// <summary>
		/// Pixel widths for the five columns set by m_numOfColumns.
		/// </summary>
		private readonly int[]	m_columnWidth		= new int[5]{50,100,100,100,100};

		private int				m_rowHeight			= 25;
		private int				m_numOfdisplayRows;
		private int				m_numOfRows;
		private int				m_numOfColumns		= 5;
		private int				m_touchedRow;
		private int				m_selectedRow;
		private int				m_pictureColumn;

		private Font			m_font				= new Font("Arial",11);
		private Color			m_backColor			= Color.CornflowerBlue;
		private Color			m_cellBorderColor	= Color.Gray;
		private Color			m_fontColor			= Color.Black;
		private Color			m_touchedRowColor	= Color.LightSeaGreen;
		private Color			m_selectedRowColor	= Color.DodgerBlue;

		#endregion
	}
}
