/*
 * Puts a real Windows Forms TextBox over this control. Once the Master sits on a Form subclass,
 * the TextBox is added to that form and brought to the front. The override methods keep its
 * position, size, visibility and colours in step with this control, and Text and Font read and
 * write the TextBox directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GLib.UI
{
	public class GTextBox2 : GControl
	{
		#region attributes
		private Form		m_winForm;
		private TextBox		m_textBox;
		private int			m_yOffset;
		#endregion

		#region methods
        public GTextBox2()
		{
			m_textBox			= new TextBox();
			m_textBox.LostFocus += new EventHandler(TextBox_LostFocus);
			m_textBox.BorderStyle = BorderStyle.None;
		}

		public GTextBox2(string text)
		{
			m_textBox			= new TextBox();
			m_textBox.BorderStyle = BorderStyle.None;
			m_textBox.LostFocus += new EventHandler(TextBox_LostFocus);
			m_textBox.Text	= text;
		}

		public GTextBox2(string text, int Width, int Height)
		{
			m_textBox			= new TextBox();
			m_textBox.BorderStyle = BorderStyle.None;
			m_textBox.LostFocus += new EventHandler(TextBox_LostFocus);
			m_textBox.Text	= text;
			this.Width			= Width;
			this.Height			= Height;
		}

		private void TextBox_LostFocus(object sender, EventArgs e)
		{
			// Pulls focus back to the TextBox whenever it loses focus while this control is still
			// marked focused.
			if(Focused == true)
				m_textBox.Focus();
		}

		public override void OnMasterChanged(EventArgs e)
		{
			// IsSubclassOf is false for the Form type itself, so the parent must be an instance of
			// a class derived from Form.
			if(Master != null && Master.Parent != null && Master.Parent.GetType().IsSubclassOf(typeof(Form)))
			{
				m_winForm = (Form)Master.Parent;
				m_winForm.Controls.Add(m_textBox);
				m_textBox.BringToFront();
			}

			base.OnMasterChanged(e);
		}
	
		public override void OnSizeChanged(EventArgs e)
		{
			if(m_textBox.Multiline == false)
			{
				// Single-line boxes are centred vertically and inset 5 pixels: a 30-pixel control
				// with a 20-pixel TextBox gives m_yOffset 5.
				m_yOffset				= (this.Height - m_textBox.Height)/2;
				m_textBox.Location		= new Point(X + 5, Y + m_yOffset);
				m_textBox.Width			= Width - 5;
			}
			else
			{
				m_textBox.Height		= Height;
				m_textBox.Width			= Width;
			} 
			
			base.OnSizeChanged(e);
		}
    
        public override void OnLocationChanged(System.EventArgs e)
		{
			// Reuses the vertical offset from the last size change.
			m_textBox.Location = new Point(X + 5, Y + m_yOffset);
			base.OnLocationChanged(e);
		}
    
        public override void OnVisibleChanged(System.EventArgs e)
		{
			m_textBox.Visible = Visible;
			base.OnVisibleChanged(e);
		}
		
		protected override void OnFocusedChanged(System.EventArgs e)
		{
			if(Focused == true)
				m_textBox.Focus();
			
			base.OnFocusedChanged(e);
		}
	
		public override void OnBackColorChanged(System.EventArgs e)
		{
			m_textBox.BackColor = BackColor;
			base.OnBackColorChanged(e);
		}
	
        public override void OnForeColorChanged(System.EventArgs e)
		{
			m_textBox.ForeColor = ForeColor;
			base.OnForeColorChanged(e);
		}

		public new Font Font
		{
			get{ return m_textBox.Font;}
			set {m_textBox.Font = value;}
		}

		public new string Text
		{
			get{ return m_textBox.Text;}
			set { m_textBox.Text = value;}
		}
        #endregion
	
    }

}
