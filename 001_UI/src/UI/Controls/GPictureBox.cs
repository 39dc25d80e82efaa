using System;
using System.Drawing;
using System.Windows.Forms;
using GLib.Util;

namespace GLib.UI
{
	/// <summary>
	/// Shows an image; sizes itself to it.
	/// </summary>
	public class GPictureBox : GControl
	{
		#region attributes
		private Image		m_image;
		private string		m_key;
		private GPictureDb	m_db;
		#endregion

		#region methods
		public GPictureBox()
		{
		}

		public GPictureBox(string key, Enum state, GPictureDb db)
		{
			m_key	= key;
			m_db	= db;
			SetImageState(state);
		}

		/// <summary>
		/// Shows the picture of the given state from the picture data base.
		/// </summary>
		public void SetImageState(Enum state)
		{
			Image = m_db.GetImage(m_key, state);
		}

		public override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Visible && m_image != null)
				e.Graphics.DrawImage(m_image, m_paintArea);
		}
		#endregion

		#region properties
		public Image Image
		{
			get { return m_image; }
			set
			{
				m_image = value;
				if (m_image != null)
					Size = m_image.Size;
				Invalidate();
			}
		}
		#endregion
	}
}
