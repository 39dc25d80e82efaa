/*
 * Places item controls top to bottom from a first visible index, and hides and disables the rest.
 * Adding an item stores it in m_items, and the item's AddToListView then adds its control back
 * through Add(GControl), which reflows the list. Moves, resizes and slider changes all go through
 * UpdateItems, which also sets the slider's maximum. A click on a visible item sets SelectedIndex,
 * which switches the items' Selected flags and raises SelectedIndexChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GLib.UI.Layout;

namespace GLib.UI
{
	/// <summary>
	/// Vertical list of item controls; an attached vertical slider scrolls it. A click on an item selects it.
	/// </summary>
	public class GListView : GLayout
	{
		#region attributes
		private List<GListViewItem>	m_items			= new List<GListViewItem>();
		private int					m_selectedIndex	= -1;
		private int					m_firstIndex;
		private GVSlider			m_slider;
		#endregion

		#region methods
		/// <summary>
		/// Adds an item at the end of the list.
		/// </summary>
		public void Add(GListViewItem item)
		{
			// The item must be in m_items before its control is added, because that Add runs
			// UpdateItems and would otherwise leave the new control unplaced.
			m_items.Add(item);
			item.AddToListView(this);
		}

		public override void Add(GControl control)
		{
			base.Add(control);
			UpdateItems();
		}

		/// <summary>
		/// Removes every item and the selection.
		/// </summary>
		public override void Clear()
		{
			m_items.Clear();
			m_selectedIndex = -1;
			m_firstIndex = 0;
			base.Clear();
			if (m_slider != null)
				m_slider.Maximum = 0;
		}

		internal int IndexOf(GListViewItem item)
		{
			return m_items.IndexOf(item);
		}

		/// <summary>
		/// Shows the items that fit from the first visible one; the others take no input.
		/// </summary>
		private void UpdateItems()
		{
			// y runs down from the list's top; an item is shown only from m_firstIndex on, and
			// only while its bottom stays within Bottom.
			int y = Y;
			int fitting = 0;
			for (int i = 0; i < m_items.Count; i++)
			{
				GControl control = m_items[i].Control;
				bool shown = (i >= m_firstIndex) && (y + control.Height <= Bottom);
				if (shown)
				{
					control.Location = new Point(X, y);
					y += control.Height;
					fitting++;
				}
				control.Visible = shown;
				control.Enable = shown;
			}

			if (m_slider != null)
			{
				// The first item's height stands for every row, or 1 when there is none, so the
				// division is never by zero. Example: Height 100 and ten items 30 high give
				// Maximum 10 - 3 = 7, and first index 7 shows items 7 to 9.
				int itemHeight = (m_items.Count > 0 && m_items[0].Control.Height > 0) ? m_items[0].Control.Height : 1;
				m_slider.Maximum = Math.Max(0, m_items.Count - Height / itemHeight);
			}
			Invalidate();
		}

		private void Slider_ValueChanged(object sender, EventArgs e)
		{
			// Clamps the slider value into its range; the list is laid out again only when the
			// first index really changes.
			int first = Math.Max(m_slider.Minimum, Math.Min(m_slider.Value, m_slider.Maximum));
			if (first != m_firstIndex)
			{
				m_firstIndex = first;
				UpdateItems();
			}
		}
		#endregion

		#region events
		public event EventHandler SelectedIndexChanged;

		protected virtual void OnSelectedIndexChanged(EventArgs e)
		{
			if (SelectedIndexChanged != null)
				SelectedIndexChanged(this, e);
		}
		#endregion

		#region overridden
		public override void OnClick(MouseEventArgs e)
		{
			// Clicks before the first paint are ignored; the first visible item whose bounds hold
			// the point is selected.
			if (Enable && m_painted)
			{
				for (int i = 0; i < m_items.Count; i++)
				{
					GControl control = m_items[i].Control;
					if (control.Visible && control.HitTest(new Point(e.X, e.Y)))
					{
						SelectedIndex = i;
						break;
					}
				}
			}
			base.OnClick(e);
		}

		public override void OnLocationChanged(EventArgs e)
		{
			UpdateItems();
			base.OnLocationChanged(e);
		}

		public override void OnSizeChanged(EventArgs e)
		{
			foreach (GListViewItem item in m_items)
				item.Control.Width = Width;
			UpdateItems();
			base.OnSizeChanged(e);
		}

		public override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Visible)
			{
				foreach (GListViewItem item in m_items)
					item.Control.OnPaint(e);
				// Drawn after the items so the border stays on top of them.
				if (BorderStyle != BorderStyle.None)
					e.Graphics.DrawRectangle(new Pen(BorderColor), m_paintArea);
			}
		}
		#endregion

		#region properties
		/// <summary>
		/// Gets or sets the index of the selected item; -1 when none is.
		/// </summary>
		public int SelectedIndex
		{
			get { return m_selectedIndex; }
			set
			{
				if (value < 0 || value >= m_items.Count)
					value = -1;
				// Out-of-range values deselect; setting the current value raises no event.
				if (value == m_selectedIndex)
					return;

				int previous = m_selectedIndex;
				// The field changes before the items' Selected flags do, because item.Selected
				// calls back into this setter, and finding the value already set makes that call
				// return at once.
				m_selectedIndex = value;
				if (previous != -1)
					m_items[previous].Selected = false;
				if (value != -1)
					m_items[value].Selected = true;
				OnSelectedIndexChanged(EventArgs.Empty);
			}
		}

		public GListViewItem SelectedItem
		{
			get { return (m_selectedIndex == -1) ? null : m_items[m_selectedIndex]; }
		}

		public int Count
		{
			get { return m_items.Count; }
		}

		/// <summary>
		/// Sets the vertical slider that scrolls the list.
		/// </summary>
		public GVSlider SliderControl
		{
			get { return m_slider; }
			set
			{
				// The old slider is detached so it no longer scrolls this list; the handler is
				// attached only after the resets, so they do not trigger it.
				if (m_slider != null)
					m_slider.ValueChanged -= new EventHandler(Slider_ValueChanged);
				m_slider = value;
				m_slider.Minimum = 0;
				m_slider.Step = 1;
				m_slider.Value = 0;
				m_slider.ValueChanged += new EventHandler(Slider_ValueChanged);
				UpdateItems();
			}
		}
		#endregion
	}
}
