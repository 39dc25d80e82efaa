/*
 * Paints a bar chart of the YValues list, with each value clamped to 0..10, a scale marked every 2
 * points, and bar numbers under every XStep-th bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GLib.UI
{
	/// <summary>
	/// Bar chart of scores from 0 to 10, one bar per value, numbered along the x axis every XStep bars.
	/// </summary>
	public class GChart : GControl
	{
		#region attributes
		private const int		m_maxValue	= 10;
		private List<int>		m_yValues	= new List<int>();
		private Font			m_font		= new Font(FontFamily.GenericSansSerif, 8.0f);
		private int				m_xStep		= 1;
		private Color			m_barColor	= Color.Gray;
		#endregion

		#region overridden
		public override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!Visible)
				return;

			Graphics g = e.Graphics;
			// The left margin fits the widest scale label, "10", plus 4 px. The plot keeps half a
			// label height above it for the top label, and a full label height plus 2 px below it
			// for bar numbers. Height 100 with labels 12 high gives a plot 80 high.
			int labelWidth = (int)g.MeasureString("10", m_font).Width + 4;
			int labelHeight = (int)g.MeasureString("0", m_font).Height;
			Rectangle plot = new Rectangle(X + labelWidth, Y + labelHeight / 2, Width - labelWidth - 5, Height - labelHeight - labelHeight / 2 - 2);
			if (plot.Width <= 0 || plot.Height <= 0)
				return;

			using (Brush textBrush = new SolidBrush(ForeColor))
			using (Pen axis = new Pen(ForeColor))
			using (Brush barBrush = new SolidBrush(m_barColor))
			{
				// Axes, with the scale every 2 points
				g.DrawLine(axis, plot.Left, plot.Top, plot.Left, plot.Bottom);
				g.DrawLine(axis, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
				for (int value = 0; value <= m_maxValue; value += 2)
				{
					// Integer scaling: with a plot height of 80, value 4 sits 32 px above the
					// bottom.
					int y = plot.Bottom - value * plot.Height / m_maxValue;
					g.DrawLine(axis, plot.Left - 3, y, plot.Left, y);
					g.DrawString(value.ToString(), m_font, textBrush, X, y - labelHeight / 2);
				}

				// Bars
				if (m_yValues.Count == 0)
					return;
				// Each bar gets an equal integer slot and is drawn half the slot wide (at least 1
				// px), starting a quarter of the way in. A 200 px plot with 8 values gives slots
				// of 25 and bars 12 wide at offset 6.
				int slot = plot.Width / m_yValues.Count;
				for (int i = 0; i < m_yValues.Count; i++)
				{
					int value = Math.Max(0, Math.Min(m_maxValue, m_yValues[i]));
					int height = value * plot.Height / m_maxValue;
					g.FillRectangle(barBrush, plot.Left + i * slot + slot / 4, plot.Bottom - height, Math.Max(1, slot / 2), height);
					// Numbers are 1-based, so XStep 5 labels bars 5, 10, 15 and so on; an XStep of
					// zero or less shows no numbers.
					if (m_xStep > 0 && (i + 1) % m_xStep == 0)
						g.DrawString((i + 1).ToString(), m_font, textBrush, plot.Left + i * slot + slot / 4, plot.Bottom + 1);
				}
			}
		}
		#endregion

		#region properties
		/// <summary>
		/// Returns the live list; editing it does not repaint by itself.
		/// </summary>
		public List<int> YValues
		{
			get { return m_yValues; }
		}

		public Font Font
		{
			get { return m_font; }
			set { m_font = value; Invalidate(); }
		}

		public int XStep
		{
			get { return m_xStep; }
			set { m_xStep = value; Invalidate(); }
		}

		public Color BarColor
		{
			get { return m_barColor; }
			set { m_barColor = value; Invalidate(); }
		}
		#endregion
	}
}
