/*
 * A list-view row that shows one fixed string in a TextItemLayout with lines above and below it,
 * and recolors that layout whenever the row joins a list or its selection changes.
 */
using System;
using System.Windows.Forms;
using GLib.UI;

namespace ShockMaster.Screens.Controls.ListItems
{
	public class TextItem : GListViewItem
	{
		private TextItemLayout m_layout;
		private string m_text;

		public TextItem(string text) 
		{
			m_text = text;
			m_layout = new TextItemLayout();
			m_layout.TopLine = true;
			m_layout.BottomLine = true;
			m_layout.Text = text;
			this.Control = m_layout;
		}

		private void UpdateControl()
		{
			// Selected rows invert the normal colors, using BackGrndColor2 for text and
			// BackGrndColor4 for the background.
			if (m_selected)
			{
				m_layout.ForeColor = Application.Style.BackGrndColor2;
				m_layout.BackColor = Application.Style.BackGrndColor4;
				
			}
			else
			{
				// Unselected rows are striped by Index: index 0 gets BackGrndColor1, index 1 gets
				// BackGrndColor2, index 2 gets BackGrndColor1 again.
				if (this.Index % 2 == 0)
				{
					m_layout.ForeColor = Application.Style.BackGrndColor4;
					m_layout.BackColor = Application.Style.BackGrndColor1;
				}
				else
				{
					m_layout.ForeColor = Application.Style.BackGrndColor4;
					m_layout.BackColor = Application.Style.BackGrndColor2;
				}
			}
		}

		public override void AddToListView(GListView listView) 
		{
			base.AddToListView(listView);

			m_layout.Width = m_parent.Width;
			// Colors are set here as well as on selection changes, because the stripe depends on
			// the row's Index.
			UpdateControl();
		}

		protected override void OnSelectedChanged(EventArgs e)
		{
			UpdateControl();
		}

		public string Text
		{
			get { return m_text; }
		}
	}
}
