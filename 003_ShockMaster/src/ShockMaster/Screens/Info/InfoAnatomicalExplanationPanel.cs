/*
 * Shows one anatomical explanation row as a 750x450 dialog with its picture on the right, a
 * centered Cancel button at the bottom that hides the panel, and three equal canvases stacked at
 * the same spot on the left. When the row's General text is empty, Next and Prev page between
 * screen10 (origin, insertion, action) and screen20 (innervation, arterial supply). Otherwise only
 * screen30 shows, holding the General text, and both paging buttons stay hidden. Layout is
 * computed from earlier sizes, so the panel size, then Cancel and the picture, then the canvases,
 * then the paging buttons must be set up in that order.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ShockMaster;
using GLib.UI;
using GLib.UI.Layout;

namespace ShockMaster.Screens.Info
{
	public class InfoAnatomicalExplanationPanel : GPanel
	{
		/// <summary>
		/// Source of the title, the picture path and every text shown on the three canvases.
		/// </summary>
		private ShockMaster.Datafiles.AnatomicalLib.ExplanationRow m_explanation;

		private GButton m_cancel = new GButton();
		private GButton m_next = new GButton();
		private GButton m_prev = new GButton();
		private GPictureBox m_picture = new GPictureBox();

		// screen10 same as general but with more 'fields'
		private GCanvas m_screen10 = new GCanvas();
			private GText m_originLabel = new GText();
			private GText m_originField = new GText();
			private GText m_insertionLabel = new GText();
			private GText m_insertionField = new GText();
			private GText m_actionLabel = new GText();
			private GText m_actionField = new GText();

		private GCanvas m_screen20 = new GCanvas();
			private GText m_innervationLabel = new GText();
			private GText m_innervationField = new GText();
			private GText m_arterialSypplyLabel = new GText();
			private GText m_arterialSypplyField = new GText();

		private GCanvas m_screen30 = new GCanvas();
		private GText m_general = new GText();

		public InfoAnatomicalExplanationPanel(ShockMaster.Datafiles.AnatomicalLib.ExplanationRow explanation, FenrobexBox master) : base(master)
		{
			m_explanation = explanation;
			this.Title = m_explanation.Name;

			// Size is set before InitializeCompontents because every position there is derived
			// from Width and Height.
			this.Size = new System.Drawing.Size(750, 450);
			this.BackColor = Application.Style.BackGrndColor2;
			this.ForeColor = Application.Style.BackGrndColor4;
			this.BorderColor = Application.Style.BackGrndColor2;
			this.Font = Globals.Font_Size_3;

			InitializeCompontents();

			// An empty General text selects the two-page mode, starting on screen10 with only Next
			// visible.
			if (m_explanation.General == "")
			{
				m_screen10.Visible = true;
				m_screen20.Visible = false;
				m_screen30.Visible = false;
				m_next.Visible = true;
				m_prev.Visible = false;
			}
			else
			{
				m_screen10.Visible = false;
				m_screen20.Visible = false;
				m_screen30.Visible = true;
				m_next.Visible = false;
				m_prev.Visible = false;
			}
		}

		private void InitializeCompontents()
		{
			m_cancel.Style = Application.Style.ButtonCancel;
			// Centered horizontally, e.g. a 100-wide button gets X = (750 - 100) / 2 = 325.
			m_cancel.X = (this.Width - m_cancel.Width)/2;
			m_cancel.Y = this.Height - 10 - m_cancel.Height;
			m_cancel.PushButton = true;
			m_cancel.Click += new MouseEventHandler(m_cancel_Click);
			this.Add(m_cancel);

			// The picture is placed before the canvases because their width subtracts
			// m_picture.Width; it sits 10 px in from the right edge.
			m_picture.Image = Bitmaps.LoadPictureFromDisk(Globals.AnatomicalDir + m_explanation.PicPath, true);
			m_picture.X = this.Width - 10 - m_picture.Width;
			m_picture.Y = HeaderHeight + 10;
			this.Add(m_picture);

			InitializeScreen10();
			InitializeScreen20();
			InitializeScreen30();

			m_next.Style = Application.Style.ButtonNextSeqDark;
			// The paging buttons go 10 px below screen10, which puts their Y at Height - 10 -
			// m_cancel.Height, the same row as Cancel. Next is right-aligned to the canvas and
			// Prev is at its left edge.
			m_next.X = 10 + m_screen10.Width - m_next.Width;
			m_next.Y = HeaderHeight + 10 + m_screen10.Height + 10;
			m_next.PushButton = true;
			m_next.Click += new MouseEventHandler(m_next_Click);
			this.Add(m_next);

			m_prev.Style = Application.Style.ButtonPrevSeqDark;
			m_prev.X = 10;
			m_prev.Y = HeaderHeight + 10 + m_screen10.Height + 10;
			m_prev.PushButton = true;
			m_prev.Click += new MouseEventHandler(m_prev_Click);
			this.Add(m_prev);
		}

		/// <summary>
		/// Returns to screen10; screen30 is not touched, since the paging buttons only show in
		/// two-page mode.
		/// </summary>
		private void m_prev_Click(Object sender, MouseEventArgs e)
		{
			m_prev.Visible = false;
			m_next.Visible = true;
			m_screen10.Visible = true;
			m_screen20.Visible = false;
		}		

		private void m_next_Click(Object sender, MouseEventArgs e)
		{
			m_prev.Visible = true;
			m_next.Visible = false;
			m_screen10.Visible = false;
			m_screen20.Visible = true;
		}

		private void m_cancel_Click(Object sender, MouseEventArgs e)
		{
			this.Hide();
		}

		private void InitializeScreen10()
		{
			m_screen10.X = 10;
			m_screen10.Y = HeaderHeight + 10;
			// Leaves 10 px margins at the left, between canvas and picture, and at the right: 750
			// - 30 - picture width. The height stops 10 px above the Cancel button.
			m_screen10.Width = this.Width - 10 - 10 - m_picture.Width - 10;
			m_screen10.Height = this.Height - HeaderHeight - 10 - 10 - m_cancel.Height - 10;
			m_screen10.BackColor = Application.Style.BackGrndColor3;
			this.Add(m_screen10);

			int x = 10, y = 10;
			// Each row starts as a 30-high label and field, then the field grows to 95 and y
			// advances 40 + 65 = 105, so rows start at y = 10, 115 and 220, leaving 10 px between
			// fields.
			InitLabel(ref m_screen10, ref m_originLabel, ref m_originField, x, y, XmlData.XMLAnatomical.Strings[0].Origin, m_explanation.Origin);
			y += 40;
			m_originField.Height = 95;
			y += 65;
			m_originField.MultiLine = true;

			InitLabel(ref m_screen10, ref m_insertionLabel, ref m_insertionField, x, y, XmlData.XMLAnatomical.Strings[0].Insertion, m_explanation.Insertion);
			y += 40;
			m_insertionField.Height = 95;
			y += 65;
			m_insertionField.MultiLine = true;

			InitLabel(ref m_screen10, ref m_actionLabel, ref m_actionField, x, y, XmlData.XMLAnatomical.Strings[0].Action, m_explanation.Action);
			y += 40;
			m_actionField.Height = 95;
			y += 65;
			m_actionField.MultiLine = true;
		}

		private void InitializeScreen20()
		{
			m_screen20.X = 10;
			m_screen20.Y = HeaderHeight + 10;
			m_screen20.Width = this.Width - 10 - 10 - m_picture.Width - 10;
			m_screen20.Height = this.Height - HeaderHeight - 10 - 10 - m_cancel.Height - 10;
			m_screen20.BackColor = Application.Style.BackGrndColor3;
			this.Add(m_screen20);

			int x = 10, y = 10;
			// Screen20 rows are taller: the innervation field is 150 high and y steps 160, so the
			// arterial supply row starts at y = 170.
			InitLabel(ref m_screen20, ref m_innervationLabel, ref m_innervationField, x, y, XmlData.XMLAnatomical.Strings[0].Innervation, m_explanation.Innervation);
			y += 40;
			m_innervationField.Height = 150;
			y += 120;
			m_innervationField.MultiLine = true;

			// The label joins two strings with a space.
			InitLabel(ref m_screen20, ref m_arterialSypplyLabel, ref m_arterialSypplyField, x, y, XmlData.XMLAnatomical.Strings[0].Arterial+" "+XmlData.XMLAnatomical.Strings[0].Supply, m_explanation.Arterial_Supply);
			y += 40;
			m_arterialSypplyField.Height = 120;
			y += 90;
			m_arterialSypplyField.MultiLine = true;
		}

		private void InitializeScreen30()
		{
			m_screen30.X = 10;
			m_screen30.Y = HeaderHeight + 10;
			m_screen30.Width = this.Width - 10 - 10 - m_picture.Width - 10;
			m_screen30.Height = this.Height - HeaderHeight - 10 - 10 - m_cancel.Height - 10;
			m_screen30.BackColor = Application.Style.BackGrndColor3;
			this.Add(m_screen30);

			m_general.X = 10;
			m_general.Y = 10;
			// The General text fills the canvas, less a 10 px margin on every side.
			m_general.Width = m_screen30.Width - 20;
			m_general.Height = m_screen30.Height - 20;
			m_general.ForeColor = Application.Style.BackGrndColor4;
			m_general.Font = Globals.Font_Size_1;
			m_general.Text = m_explanation.General;
			m_general.MultiLine = true;	
			m_screen30.Add(m_general);
		}
		
		/// <summary>
		/// Places a 150x30 label at (x, y) and its field on the same line, 10 px to its right. With
		/// x = 10 the field starts at 170, is canvas.Width - 180 wide and so ends 10 px before the
		/// canvas edge.
		/// </summary>
		private void InitLabel(ref GCanvas canvas, ref GText label, ref GText field, int x, int y, string labelText, string fieldText)
		{
			label.Font = Globals.Font_Size_1_Bold;
			label.Size = new System.Drawing.Size(150, 30);
			label.Location = new Point(x, y);
			x += label.Width + 10;
			label.TextAlignment = GContentAlignment.MiddleLeft;
			label.ForeColor = Application.Style.BackGrndColor4;
			label.Text = labelText;
			canvas.Add(label);

			field.Font = Globals.Font_Size_1;
			field.Size = new System.Drawing.Size(canvas.Width - 10 - 150 - 10 - 10, 30);
			field.Location = new Point(x, y);
			field.TextAlignment = GContentAlignment.MiddleRight;
			field.ForeColor = Application.Style.BackGrndColor4;
			field.Text = fieldText;
			canvas.Add(field);
		}
	}						   
}
