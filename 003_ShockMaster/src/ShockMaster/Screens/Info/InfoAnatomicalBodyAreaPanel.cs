/*
 * Popup panel titled with a body area's name that lists each explanation row of that area as a
 * text item. A vertical slider scrolls the list, and a cancel button sits centred at the bottom.
 * Double-clicking an item hides this panel and opens an explanation panel for the selected row
 * under the same master; cancel only hides the panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ShockMaster;
using GLib.UI;
using ShockMaster.Screens.Controls.ListItems;

namespace ShockMaster.Screens.Info
{
	/// <summary>
	/// Lists the muscles explained for a body area; a double click opens the explanation of one.
	/// </summary>
	public class InfoAnatomicalBodyAreaPanel : GPanel
	{
		private GButton m_cancel = new GButton();
		private GListView m_list = new GListView();
		private GVSlider m_slider = new GVSlider(Application.Style.VSliderStyle);

		public InfoAnatomicalBodyAreaPanel(ShockMaster.Datafiles.AnatomicalLib.BodyAreaRow bodyArea, FenrobexBox master) : base(master)
		{
			this.Title = bodyArea.Name;

			// The size is set before InitializeComponents because every position there is derived
			// from Width and Height.
			this.Size = new System.Drawing.Size(700, 400);
			this.BackColor = Application.Style.BackGrndColor2;
			this.ForeColor = Application.Style.BackGrndColor4;
			this.BorderColor = Application.Style.BackGrndColor2;
			this.Font = Globals.Font_Size_3;

			InitializeComponents();

			foreach (ShockMaster.Datafiles.AnatomicalLib.ExplanationRow explanation in bodyArea.GetExplanationRows())
			{
				TextItem item = new TextItem(explanation.Name);
				// The row is stored on the item so the double-click handler can cast it back.
				item.Object = explanation;
				item.Control.DoubleClick += new MouseEventHandler(Item_DoubleClick);
				m_list.Add(item);
			}
		}

		private void InitializeComponents()
		{
			m_cancel.Style = Application.Style.ButtonCancel;
			m_cancel.X = (this.Width - m_cancel.Width)/2;
			m_cancel.Y = this.Height - 10 - m_cancel.Height;
			m_cancel.PushButton = true;
			m_cancel.Click += new MouseEventHandler(m_cancel_Click);
			this.Add(m_cancel);

			m_list.Location = new Point(20, HeaderHeight + 20);
			// The list fills the space between the header and the cancel button: the width is 700
			// - 40 - slider width, and the height is 400 - header - 20 - 10 - cancel height - 10.
			m_list.Size = new Size(this.Width - 40 - m_slider.Width, this.Height - HeaderHeight - 20 - 10 - m_cancel.Height - 10);
			m_list.BorderColor = Application.Style.BackGrndColor4;
			m_list.BorderStyle = BorderStyle.FixedSingle;
			this.Add(m_list);

			m_slider.Location = new Point(m_list.Right, m_list.Y);
			m_slider.SetHeight(m_list.Height);
			this.Add(m_slider);
			// Linking the slider to the list lets it scroll the list.
			m_list.SliderControl = m_slider;
		}

		private void Item_DoubleClick(Object sender, MouseEventArgs e)
		{
			// A double click with no selection does nothing.
			if (m_list.SelectedIndex == -1)
				return;
			// The master is taken before Hide and passed to the new panel.
			FenrobexBox master = Master;
			Hide();
			new InfoAnatomicalExplanationPanel((ShockMaster.Datafiles.AnatomicalLib.ExplanationRow)m_list.SelectedItem.Object, master).Show();
		}

		private void m_cancel_Click(Object sender, MouseEventArgs e)
		{
			Hide();
		}
	}
}
