/*
 * Paints a filled rectangle in the back colour over PaintArea and, when text is set, draws it at
 * the left edge, vertically centred. The colour setters ask the Master to repaint. The Font setter
 * calls the OnFontChanged hook, which does nothing here but can be overridden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GLib.UI
{
	public class GLabel : GControl
	{
		#region attributes

		protected string			m_text;
		protected Font				m_font = new Font(FontFamily.GenericSerif, 12.0f, FontStyle.Regular);
		protected	Color			m_backColor = Color.Black;
		protected	Color			m_foreColor	= Color.White;
		protected	ContentAlignment	m_allign = ContentAlignment.MiddleLeft;
		
		#endregion

		#region methods
		
		public GLabel() 
		{
			InitializeComponents();
		}

		private void InitializeComponents()
		{
		}

		#region events
		protected virtual void OnFontChanged(System.EventArgs e)
		{
		}

		#endregion

		#region overridden

		public override void OnPaint(System.Windows.Forms.PaintEventArgs e) 
		{
			Graphics g = e.Graphics;
			using(SolidBrush backBrush = new SolidBrush(m_backColor)) g.FillRectangle(backBrush, PaintArea);
			if(m_text != null)
			{
				SizeF strSize = g.MeasureString(m_font.Name, m_font);
				// Vertical centring: with a 30-pixel PaintArea and an 18-pixel measured height,
				// the text starts 6 pixels below the top.
				using(SolidBrush foreBrush = new SolidBrush(m_foreColor)) g.DrawString(m_text, m_font, foreBrush, PaintArea.X, PaintArea.Y + (PaintArea.Height - strSize.Height)/2);
			}
		}

		#endregion		
		#endregion

		#region propertyes

		public string Text
		{
			get { return m_text;}
			set 
			{ 
				m_text = value;
			}
		}

		public Font Font
		{
			get { return m_font;}
			set 
			{ 
				m_font = value;
				OnFontChanged(new System.EventArgs());
			}
		}

		public Color BackColor
		{
			get { return m_backColor; }
			set 
			{ 
				m_backColor = value;
				// Repaints only when a Master is attached; without one, the colour takes effect on
				// the next paint.
				if(Master != null)
					Master.Invalidate();
			}
		}

		public Color ForeColor
		{
			get { return m_foreColor;}
			set 
			{ 
				m_foreColor = value;
				if(Master != null)
					Master.Invalidate();
			}
		}
		
		public ContentAlignment Allign
		{
			get { return m_allign;}
			set { m_allign = value;}
		}
		#endregion
	}
}
