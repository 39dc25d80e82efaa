using System;
using System.Drawing;
using System.Windows.Forms;

namespace GLib.UI
{
	/// <summary>
	/// Text field that takes the focus when clicked and shows a caret while focused.
	/// Its text is typed on a GKeyboard and handed over by the screen.
	/// </summary>
	public class GTextBox : GText
	{
		#region attributes
		private bool m_cursor;
		#endregion

		#region overridden
		public override bool CanFocus
		{
			get { return true; }
		}

		public override void OnClick(MouseEventArgs e)
		{
			// Going through Focused raises FocusedChanged, and on that the box unfocuses every
			// other focusable control.
			Focused = true;
			base.OnClick(e);
		}

		public override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Visible && Focused && m_cursor)
			{
				// The caret stands after the last line painted.
				Rectangle last = new Rectangle(m_paintArea.X + m_padding, m_paintArea.Y, 0, (int)e.Graphics.MeasureString("A", Font).Height);
				// Until a line has been laid out, the default above stands: a caret one "A" high
				// at the left padding.
				if (m_textRectangle != null && m_textRectangle.Length > 0 && m_textRectangle[m_textRectangle.Length - 1].Height > 0)
					last = m_textRectangle[m_textRectangle.Length - 1];
				// On a single line the caret goes after the whole text, measured from the line's
				// left edge.
				if (m_multiLine == false)
					last.Width = (int)e.Graphics.MeasureString(m_singleLineText, Font).Width;
				using (Pen caret = new Pen(ForeColor, 2))
					e.Graphics.DrawLine(caret, last.Right, last.Top, last.Right, last.Bottom);
			}
		}
		#endregion

		#region properties
		/// <summary>
		/// Gets or sets whether a caret is drawn while the box has the focus.
		/// </summary>
		public bool Cursor
		{
			get { return m_cursor; }
			set { m_cursor = value; Invalidate(); }
		}
		#endregion
	}
}
