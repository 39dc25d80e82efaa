/*
 * Builds a 50-pixel row with one text element that is left-aligned and truncated, and can draw a
 * one-pixel line on its top edge, its bottom edge or both. The row passes its width, colours, text
 * and font on to that text element, so callers only ever set them on the row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GLib.UI;
using GLib.UI.Layout;

namespace ShockMaster.Screens.Controls.ListItems
{
	/// <summary>
	/// A list row showing one line of text between a top and a bottom line.
	/// </summary>
	public class TextItemLayout : GHLayout
	{
		private GText	m_text;
		private bool	m_drawBottomLine;
		private bool	m_drawTopLine;

		public TextItemLayout():base()
		{
			this.Height=50;
			m_text			=   new GText();
			m_text.ForeColor   =	Application.Style.BackGrndColor4;
			m_text.Font		=	Globals.Font_Size_2;
			// The text is as tall as the row, so MiddleLeft centres it vertically in the 50-pixel
			// row.
			m_text.Height		=	this.Height;
			m_text.TextAlignment=   GContentAlignment.MiddleLeft;
			m_text.Truncate   =	true;
			m_text.MarginLeft	=	10;
			this.Add(m_text);
		}

		public override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			if(m_visible)
			{
				// A new pen is made on each paint and disposed once both lines are drawn.
				Pen ForePen = new Pen(Application.Style.BackGrndColor3,1.0f); //Line Border
				if(m_drawTopLine)
					e.Graphics.DrawLine(ForePen,this.ClientArea.Left,this.ClientArea.Top,this.ClientArea.Right,this.ClientArea.Top);
				if(m_drawBottomLine)
					e.Graphics.DrawLine(ForePen,this.ClientArea.Left,this.ClientArea.Bottom,this.ClientArea.Right,this.ClientArea.Bottom);
				ForePen.Dispose();
			}
		}

		public override void OnSizeChanged(EventArgs e)
		{
			// The constructor sets Height before it creates m_text, so m_text can be null here.
			if (m_text != null)
				m_text.Width = Width - m_text.MarginLeft;
			base.OnSizeChanged (e);
		}

		public override void OnForeColorChanged(EventArgs e)
		{
			m_text.ForeColor		= ForeColor;
			base.OnForeColorChanged (e);
		}

		public override void OnBackColorChanged(EventArgs e)
		{
			m_text.BackColor		= BackColor;
			base.OnBackColorChanged (e);
		}

		public bool BottomLine
		{
			get{ return m_drawBottomLine;}
			set{m_drawBottomLine=value;}
		}

		public bool TopLine
		{
			get{ return m_drawTopLine;}
			set{m_drawTopLine=value;}
		}

		public string Text
		{
			get{ return m_text.Text;}
			set{ m_text.Text=value;}
		}

		public Font Font
		{
			get{ return m_text.Font;}
			set{ m_text.Font=value;}
		}
	}
}
