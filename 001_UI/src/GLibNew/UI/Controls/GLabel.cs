using System;
using System.Drawing;
using System.Windows.Forms;

namespace GLib.UI
{
	public class GLabel : GControl
	{
		#region attributes

		protected string			m_text;
		protected Font				m_font;
		protected	Color			m_backColor = Color.Black;
		protected	Color			m_foreColor	= Color.White;
		protected	ContentAlignment	m_allign = ContentAlignment.MiddleLeft;
		
		#endregion

		#region methods
		
		public GLabel() 
		{
			InitialiazeComponents();
		}

		private void InitialiazeComponents()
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
			{
				g.FillRectangle(new SolidBrush(m_backColor), PaintArea);
				if(m_text != null)
				{
					SizeF strSize = g.MeasureString(m_font.Name, m_font);
					g.DrawString(m_text, m_font, new SolidBrush(m_foreColor), PaintArea.X, (PaintArea.Height - strSize.Height)/2);
				}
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
				if(Master != null)
					((Control)Master).Invalidate();
			}
		}

		public Color ForeColor
		{
			get { return m_foreColor;}
			set 
			{ 
				m_foreColor = value;
				if(Master != null)
					((Control)Master).Invalidate();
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
