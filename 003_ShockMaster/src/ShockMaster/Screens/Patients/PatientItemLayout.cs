/*
 * A 50-pixel list row that shows one line of text, left-aligned and truncated, in a single GText
 * child. It can draw one-pixel separator lines along the top and bottom edges of its client area.
 * Color and master changes are passed on to the child so it stays in step with the row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GLib.UI.Layout;
using GLib.UI;
namespace ShockMaster.Screens.Patients
{
	public class PatientItemLayout : GHLayout
	{
		private GText	m_text;
		private bool	m_drawBottomLine;
		private bool	m_drawTopLine;
		private bool	m_selected;
		
		public PatientItemLayout():base()
		{
	
			this.Height=50;
			//==> Patient Data 
			m_text			=   new GText();
			m_text.ForeColor   =	Application.Style.BackGrndColor4;
			m_text.Font		=	Globals.Font_Size_2;	
			// The child is as tall as the row, so MiddleLeft centers the text vertically in the
			// row.
			m_text.Height		=	this.Height;
			m_text.TextAlignment=   GContentAlignment.MiddleLeft;
			m_text.Width		=	500;
			m_text.Truncate   =	true;
			m_text.MarginLeft	=	10;
			this.Add(m_text);
		}


		public override void OnPaint(PaintEventArgs e) 
		{
			base.OnPaint (e);
	
			// The lines are drawn only while the row is visible, and after base painting, so they
			// lie on top of what the base draws.
			if(m_visible)
			{			
				if(m_drawTopLine)
				{
					// A new pen is made and disposed on each paint, so no drawing resource
					// outlives the call.
					Pen ForePen = new Pen(Application.Style.BackGrndColor3,1.0f); //Line Border
							
					int x1=this.ClientArea.Left;
					int x2=this.ClientArea.Right;
					int y1=this.ClientArea.Top;
					// Equal y values give a horizontal line; the bottom line uses
					// ClientArea.Bottom the same way.
					int y2=this.ClientArea.Top;
					e.Graphics.DrawLine(ForePen,x1,y1,x2,y2);
					ForePen.Dispose();
				}

				if(m_drawBottomLine)
				{
					Pen ForePen = new Pen(Application.Style.BackGrndColor3,1.0f); //Line Border
						
					int x1=this.ClientArea.Left;
					int x2=this.ClientArea.Right;
					int y1=this.ClientArea.Bottom;
					int y2=this.ClientArea.Bottom;
					e.Graphics.DrawLine(ForePen,x1,y1,x2,y2);
					ForePen.Dispose();
				}
		
			}
		}

	
		public override void OnForeColorChanged(EventArgs e)
		{
			// The child takes the new color before base handling runs, so anything the base
			// triggers already sees the updated child.
			m_text.ForeColor		= ForeColor;
			base.OnForeColorChanged (e);
		}

		public override void OnBackColorChanged(EventArgs e)
		{
			m_text.BackColor		= BackColor;			
			base.OnBackColorChanged (e);
		}

		public override void OnMasterChanged(EventArgs e)
		{
			// The child gets the master and then has its own change handler called, because it
			// does not follow the row's master by itself.
			m_text.Master = Master;
			m_text.OnMasterChanged(e);
			
			base.OnMasterChanged (e);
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
		public bool Selected
		{
			get{ return m_selected;}
			set{m_selected=value;}
		}

		/// <summary>
		/// The row stores no text of its own; reads and writes go straight to the child GText.
		/// </summary>
		public string Text
		{
			get{ return m_text.Text;}
			set
			{
				m_text.Text=value;
			}
		}
	}
}
