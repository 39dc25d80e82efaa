using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GLib.UI
{
	/// <summary>
	/// Shows one of its images at a time, with a dot for each image; a click goes to the next (or previous) one.
	/// Sizes itself to its images unless it was sized.
	/// </summary>
	public class GPictureCarousel : GControl
	{
		#region attributes
		private List<Image>		m_images			= new List<Image>();
		private List<object>	m_tags				= new List<object>();
		private int				m_index;
		private Size			m_navSize			= new Size(8, 8);
		private bool			m_leftRightClick	= true;
		private bool			m_navigate			= true;
		private bool			m_autoSize;
		#endregion

		#region methods
		public void AddImage(Image image)
		{
			AddImage(image, null);
		}

		/// <summary>
		/// Adds an image with a tag; the first image added is the one shown.
		/// </summary>
		public void AddImage(Image image, object tag)
		{
			// Auto-sizing is decided once, at the first image, and only for a control still at 0 x
			// 0. It then grows to the largest image plus two dot heights: a 200 x 150 image with 8
			// px dots gives 200 x 166.
			if (m_images.Count == 0 && Width == 0 && Height == 0)
				m_autoSize = true;
			m_images.Add(image);
			// Tags stay parallel to the images, index for index. AddImage(image) stores a null
			// tag.
			m_tags.Add(tag);
			if (m_autoSize && image != null)
				Size = new Size(Math.Max(Width, image.Width), Math.Max(Height, image.Height + 2 * m_navSize.Height));
			Invalidate();
		}

		public void ShowNextImage()
		{
			ShowImage(m_index + 1);
		}

		public void ShowPreviousImage()
		{
			ShowImage(m_index - 1);
		}

		private void ShowImage(int index)
		{
			if (m_images.Count == 0)
				return;
			// Wraps both ways: with 3 images, index -1 becomes 2 and index 3 becomes 0.
			index = (index + m_images.Count) % m_images.Count;
			// ImagesChanged is raised only when the shown image changes, so a single image never
			// raises it.
			if (index != m_index)
			{
				m_index = index;
				Invalidate();
				OnImagesChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Removes all images.
		/// </summary>
		public override void Clear()
		{
			m_images.Clear();
			m_tags.Clear();
			// Reset to 0 so that SelectedObject and painting never index past the emptied lists.
			m_index = 0;
			base.Clear();
		}
		#endregion

		#region events
		public event EventHandler ImagesChanged;

		protected virtual void OnImagesChanged(EventArgs e)
		{
			if (ImagesChanged != null)
				ImagesChanged(this, e);
		}

		public override void OnClick(MouseEventArgs e)
		{
			if (m_navigate)
			{
				// e.X is in box coordinates, hence the comparison with X plus half the width.
				if (m_leftRightClick && e.X < X + Width / 2)
					ShowPreviousImage();
				else
					ShowNextImage();
			}
			base.OnClick(e);
		}

		public override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!Visible || m_images.Count == 0)
				return;

			// The image, fitted above the navigation dots
			Image image = m_images[m_index];
			int areaHeight = Height - 2 * m_navSize.Height;
			if (image != null && areaHeight > 0)
			{
				// Images are only shrunk, never enlarged. A 400 x 300 image in an area 200 wide
				// and 184 high gets scale 0.5 and is drawn 200 x 150, centred.
				float scale = Math.Min(1f, Math.Min((float)Width / image.Width, (float)areaHeight / image.Height));
				int w = (int)(image.Width * scale), h = (int)(image.Height * scale);
				e.Graphics.DrawImage(image, X + (Width - w) / 2, Y + (areaHeight - h) / 2, w, h);
			}

			// One dot per image, the current one filled
			int dotsWidth = m_images.Count * 2 * m_navSize.Width - m_navSize.Width;
			// dotsWidth counts a one-dot gap after every dot but the last: 3 dots of 8 px span 40
			// px, centred here.
			int x = X + (Width - dotsWidth) / 2;
			// The dot row sits one and a half dot heights above the bottom.
			int y = Bottom - m_navSize.Height - m_navSize.Height / 2;
			for (int i = 0; i < m_images.Count; i++)
			{
				Rectangle dot = new Rectangle(x + i * 2 * m_navSize.Width, y, m_navSize.Width, m_navSize.Height);
				if (i == m_index)
					using (SolidBrush brush = new SolidBrush(ForeColor))
						e.Graphics.FillEllipse(brush, dot);
				else
					using (Pen pen = new Pen(ForeColor))
						e.Graphics.DrawEllipse(pen, dot);
			}
		}
		#endregion

		#region properties
		/// <summary>
		/// Gets the tag of the image shown.
		/// </summary>
		public object SelectedObject
		{
			// Null while there are no images.
			get { return (m_tags.Count == 0) ? null : m_tags[m_index]; }
		}

		public Size NavSize
		{
			get { return m_navSize; }
			set { m_navSize = value; Invalidate(); }
		}

		/// <summary>
		/// Gets or sets whether a click on the left half goes back (otherwise every click goes forward).
		/// </summary>
		public bool LeftRightClick
		{
			get { return m_leftRightClick; }
			set { m_leftRightClick = value; }
		}

		/// <summary>
		/// Gets or sets whether a click changes the image.
		/// </summary>
		public bool Navigate
		{
			get { return m_navigate; }
			set { m_navigate = value; }
		}
		#endregion
	}
}
