/*
 * Shows the details of one indication in a fixed-size dialog panel, in one of two modes chosen by
 * the indication's type. For fixed indications it shows one sequence at a time: a title, an info
 * text, pressure, shocks and frequency values, treatment pictures and an applicator carousel. The
 * prev/next buttons move the indication's own sequence index, and UpdateSequence redraws from it.
 * For custom indications it builds a table of every sequence on one canvas and a remarks box on a
 * second canvas, and the same buttons switch between the two canvases. The cancel button raises
 * OkClicked, and OnSizeChanged positions the fixed-mode controls.
 */
using System;
using GLib;
using GLib.UI;
using GLib.UI.Layout;
using System.Drawing;
using System.Windows.Forms;
using ShockMaster.Datafiles;
using static ShockMaster.Datafiles.Indications;
using static ShockMaster.Datafiles.TreatmentInfo;

namespace ShockMaster.Screens.Library
{
	public class LibraryInfoPanel:GPanel
	{
		/// <summary>
		/// The indication being shown. Its SequencesIndex and SelectedSequence hold the current
		/// position, so the panel changes the indication's state rather than keeping an index of
		/// its own.
		/// </summary>
		private IndicationRow m_indication;
		private GButton m_prevSequence = new GButton();
		private GButton m_nextSequence = new GButton();
		private GButton m_cancel = new GButton();
		private GText m_sequenceTitle = new GText();
		private GPictureCarousel m_treatmentPic = new GPictureCarousel();
		/// <summary>
		/// Clickable container for the applicator carousel and its label. A click advances the
		/// carousel, because the carousel's own navigation is turned off.
		/// </summary>
		private GVLayout m_applicatorCanvas = new GVLayout();
		private GPictureCarousel m_applicatorPic = new GPictureCarousel();
		private GText m_applicatorLabel = new GText();
		private GText m_sequenceText = new GText();
		private GCanvas m_paramCanvas = new GCanvas();
		private GText m_pressureLabel = new GText();
		private GText m_pressureField = new GText();
		private GText m_shocksLabel = new GText();
		private GText m_shocksField = new GText();
		private GText m_frequencyLabel = new GText();
		private GText m_frequencyField = new GText();
		/// <summary>
		/// Custom mode only: the sequence table. It has the same bounds as m_customCanvas2, and
		/// only one of the two is visible at a time.
		/// </summary>
		private GCanvas m_customCanvas1 = new GCanvas();
		private GCanvas m_customCanvas2 = new GCanvas();
			
		/// <summary>
		/// Size is set before InitializeComponents because the button positions computed there read
		/// Width and Height. UpdateSequence runs after the controls exist, in both modes.
		/// </summary>
		public LibraryInfoPanel(IndicationRow indication, FenrobexBox master) : base(master)
		{
			m_indication = indication;
			Title = m_indication.Name;
			this.Size = new System.Drawing.Size(700, 400);
			this.BackColor = Application.Style.BackGrndColor2;
			this.ForeColor = Application.Style.BackGrndColor4;
			this.BorderColor = Application.Style.BackGrndColor2;
			Font = Globals.Font_Size_3;
			InitializeComponents();
			UpdateSequence();
		}
		
		private void InitializeComponents()
		{
			m_cancel.Style = Application.Style.ButtonCancel;
			// Centres the cancel button horizontally. For example, a 100 px wide button on the 700
			// px panel gets X = 300.
			m_cancel.X = (this.Width - m_cancel.Width) / 2;
			// Leaves a 10 px margin below the cancel button.
			m_cancel.Y = this.Height - 10 - m_cancel.Height;
			m_cancel.PushButton = true;
			m_cancel.Click += m_ok_Click;
			this.Add(m_cancel);

			m_prevSequence.Style = Application.Style.ButtonPrevSeqDark;
			m_prevSequence.X = 10;
			// Centres the prev button vertically on the cancel button's row. If the cancel button
			// is 50 px tall and this one 30 px, it sits 10 px below the cancel button's top.
			m_prevSequence.Y = this.Height - 10 - m_cancel.Height + (m_cancel.Height - m_prevSequence.Height) / 2;
			m_prevSequence.PushButton = true;
			m_prevSequence.Click += m_prevSequence_Click;
			this.Add(m_prevSequence);

			m_nextSequence.Style = Application.Style.ButtonNextSeqDark;
			m_nextSequence.PushButton  = true;
			m_nextSequence.X = this.Width - m_nextSequence.Width - 10;
			m_nextSequence.Y = m_prevSequence.Y;
			m_nextSequence.Click += m_nextSequence_Click;
			this.Add(m_nextSequence);

			// Custom indications get the two-canvas layout. Every other type gets the
			// single-sequence layout.
			if (m_indication.TypeNamed == IndicationType.Custom)
			{
				InitCustomIndication();
			}
			else
			{
				InitFixedIndication();
			}
		}
		
		private void InitFixedIndication()
		{
			// With exactly one sequence, both arrows stay hidden. Otherwise only next starts
			// visible.
			if (m_indication.GetSequenceRows().Length == 1)
			{
				m_prevSequence.Visible = false;
				m_nextSequence.Visible = false;
			}
			else
			{
				m_prevSequence.Visible = false;
				m_nextSequence.Visible = true;
			}

			// The 400 px width is replaced in OnSizeChanged. The 30 px height is used there to
			// stack the info text below the title.
			m_sequenceTitle.Size = new System.Drawing.Size(400, 30);
			m_sequenceTitle.BackColor = Application.Style.BackGrndColor3;
			m_sequenceTitle.ForeColor = Application.Style.BackGrndColor4;
			m_sequenceTitle.Font = Globals.Font_Size_1_Bold;
			m_sequenceTitle.TextAlignment = GContentAlignment.MiddleCenter;
			this.Add(m_sequenceTitle);
			
			m_treatmentPic.ForeColor = Application.Style.BackGrndColor4;
			this.Add(m_treatmentPic);

			m_applicatorCanvas.BackColor = Application.Style.BackGrndColor1;
			m_applicatorCanvas.Click += m_applicatorCanvas_Click;
			this.Add(m_applicatorCanvas);
			

			m_applicatorPic.ForeColor = Application.Style.BackGrndColor4;
			// Navigate is off, so the carousel does not step through images itself.
			// m_applicatorCanvas_Click drives it, and ImagesChanged keeps the label in step with
			// the shown applicator.
			m_applicatorPic.NavSize = new System.Drawing.Size(5, 5);
			m_applicatorPic.ImagesChanged += m_applicatorPic_ImagesChanged;
			m_applicatorPic.Navigate = false;
			m_applicatorCanvas.Add(m_applicatorPic);

			m_applicatorLabel.ForeColor = Application.Style.BackGrndColor4;
			m_applicatorLabel.BackColor = Application.Style.BackGrndColor1;
			m_applicatorLabel.Font = Globals.Font_Size_0;
			m_applicatorLabel.Size = new System.Drawing.Size(200, 30);
			m_applicatorLabel.TextAlignment = GContentAlignment.MiddleLeft;
			m_applicatorCanvas.Add(m_applicatorLabel);

			m_sequenceText.BackColor = Application.Style.BackGrndColor3;
			m_sequenceText.ForeColor = Application.Style.BackGrndColor4;
			m_sequenceText.MultiLine = true;
			m_sequenceText.Size = new System.Drawing.Size(400, 120);
			m_sequenceText.Font = Globals.Font_Size_1;
			// UpdateSequence sets this text again from the same sequence, after scrolling to the
			// top.
			m_sequenceText.Text = m_indication.SelectedSequence.Info;
			m_sequenceText.Truncate = true;
			this.Add(m_sequenceText);

			m_paramCanvas.BackColor = Application.Style.BackGrndColor3;
			m_paramCanvas.ForeColor = Application.Style.BackGrndColor4;
			m_paramCanvas.Size = new System.Drawing.Size(400, 110);
			this.Add(m_paramCanvas);

			// The three label/value rows sit at y = 10, 40 and 70, 30 px apart. They fit inside
			// the 110 px parameter canvas.
			m_pressureLabel.Size = new System.Drawing.Size(150, 30);
			m_pressureLabel.Location = new System.Drawing.Point(10, 10);
			m_pressureLabel.Font = Globals.Font_Size_1_Bold;
            m_pressureLabel.AutoSize = true;
			m_pressureLabel.Text = XmlData.SelectedLanguage.Pressure_txt + ":";
			m_pressureLabel.TextAlignment = GContentAlignment.MiddleCenter;
			m_pressureLabel.ForeColor = Application.Style.BackGrndColor4;
			m_paramCanvas.Add(m_pressureLabel);
			m_pressureField.Size = new System.Drawing.Size(150, 30);
			// The value is placed 10 px to the right of the label's width as it is at this point,
			// after the label's text and AutoSize have been set.
			m_pressureField.Location = new System.Drawing.Point(10 + m_pressureLabel.Width + 10, 10);
			m_pressureField.Font = Globals.Font_Size_1;
			m_pressureField.TextAlignment = GContentAlignment.MiddleCenter;
			m_pressureField.ForeColor = Application.Style.BackGrndColor4;
			m_pressureField.AutoSize = true;
			m_paramCanvas.Add(m_pressureField);

			m_shocksLabel.Size = new System.Drawing.Size(150, 30);
			m_shocksLabel.Location = new System.Drawing.Point(10, 40);
			m_shocksLabel.Font = Globals.Font_Size_1_Bold;
            m_shocksLabel.AutoSize = true;
			m_shocksLabel.Text = XmlData.SelectedLanguage.Shocks_txt + ":";
			m_shocksLabel.TextAlignment = GContentAlignment.MiddleRight;
			m_shocksLabel.ForeColor = Application.Style.BackGrndColor4;
			m_paramCanvas.Add(m_shocksLabel);
			m_shocksField.Size = new System.Drawing.Size(150, 30);
			m_shocksField.Location = new System.Drawing.Point(10 + m_shocksLabel.Width + 10,40);
			m_shocksField.Font = Globals.Font_Size_1;
			m_shocksField.TextAlignment = GContentAlignment.MiddleCenter;
			m_shocksField.ForeColor = Application.Style.BackGrndColor4;
			m_shocksField.AutoSize = true;
			m_paramCanvas.Add(m_shocksField);

			m_frequencyLabel.Size = new System.Drawing.Size(150, 30);
			m_frequencyLabel.Location = new System.Drawing.Point(10,70);
			m_frequencyLabel.Font = Globals.Font_Size_1_Bold;
            m_frequencyLabel.AutoSize = true;
			m_frequencyLabel.Text = XmlData.SelectedLanguage.Frequency_txt + ":";
			m_frequencyLabel.TextAlignment = GContentAlignment.MiddleRight;
			m_frequencyLabel.ForeColor = Application.Style.BackGrndColor4;
			m_paramCanvas.Add(m_frequencyLabel);
			m_frequencyField.Size = new System.Drawing.Size(150, 30);
			m_frequencyField.Location = new System.Drawing.Point(10 + m_frequencyLabel.Width + 10, 70);
			m_frequencyField.Font = Globals.Font_Size_1;
			m_frequencyField.TextAlignment = GContentAlignment.MiddleCenter;
			m_frequencyField.ForeColor = Application.Style.BackGrndColor4;
            m_frequencyField.AutoSize = true;
			m_paramCanvas.Add(m_frequencyField);
		}
		
		private void InitCustomIndication()
		{
			InitCustomIndicationCanvas1();
			InitCustomIndicationCanvas2();
			m_prevSequence.Visible = false;
			m_customCanvas1.Visible = true;
			m_customCanvas2.Visible = false;
		}
		
		/// <summary>
		/// Initializes a Canvas for the custom Sequences.
		/// </summary>
		private void InitCustomIndicationCanvas1()
		{
			// The height fills the space between the header and the cancel button. It is the panel
			// height minus the header, a 10 px top margin, a 10 px gap, the button height and a 10
			// px bottom margin. For example, with a 40 px header and a 50 px button: 400 - 40 - 10
			// - 10 - 50 - 10 = 290.
			m_customCanvas1.Location = new System.Drawing.Point(10,this.HeaderHeight + 10);
			m_customCanvas1.Width = this.Width - 20;
			m_customCanvas1.Height = this.Height - HeaderHeight - 10 - 10 - m_cancel.Height - 10;
			m_customCanvas1.BackColor = Application.Style.BackGrndColor3;
			this.Add(m_customCanvas1);
			// Header columns start at 140 so they line up with the value columns below. Each row's
			// 120 px sequence label at x = 10 plus a 10 px gap ends at 140, and the 100 px columns
			// then fall at 140, 250, 360 and 470.
			int x = 140;
			int y = 10;
			//Header Fields
			GText pressure = new GText(XmlData.SelectedLanguage.Pressure_txt, 100, 30);
			pressure.Font = Globals.Font_Size_1_Bold;
			pressure.ForeColor = Application.Style.BackGrndColor4;
			pressure.TextAlignment = GContentAlignment.MiddleLeft;
			pressure.X = x;
			pressure.Y = y;
            m_customCanvas1.Add(pressure);
            x += pressure.Width + 10;

            GText shocks = new GText(XmlData.SelectedLanguage.Shocks_txt, 100, 30);
            shocks.Font = Globals.Font_Size_1_Bold;
            shocks.ForeColor = Application.Style.BackGrndColor4;
            shocks.TextAlignment = GContentAlignment.MiddleLeft;
            shocks.X = x;
            shocks.Y = y;
            m_customCanvas1.Add(shocks);
            x += shocks.Width + 10;

            GText frequency = new GText(XmlData.SelectedLanguage.Frequency_txt, 100, 30);
            frequency.Font = Globals.Font_Size_1_Bold;
            frequency.ForeColor = Application.Style.BackGrndColor4;
            frequency.TextAlignment = GContentAlignment.MiddleLeft;
            frequency.X = x;
            frequency.Y = y;
            m_customCanvas1.Add(frequency);
            x += frequency.Width + 10;

            GText applicator = new GText(XmlData.SelectedLanguage.Applicator_txt, 100, 30);
            applicator.Font = Globals.Font_Size_1_Bold;
            applicator.ForeColor = Application.Style.BackGrndColor4;
            applicator.TextAlignment = GContentAlignment.MiddleCenter;
            applicator.X = x;
            applicator.Y = y;
            m_customCanvas1.Add(applicator);
			
			//Sequences
			x = 10;
			// The first sequence row starts at y = 50, below the 30 px header plus 10 px. Each
			// later row moves down 40 px.
			y += pressure.Height + 10;
			int sequenceCount = 1;
            GText labelSequence;


            foreach (SequenceRow sequence in m_indication.GetSequenceRows())
            {
				x = 10;
				
                // Sequences are numbered from 1 in list order, independent of the indication's
                // SequencesIndex.
                labelSequence = new GText(XmlData.SelectedLanguage.Sequence + " " + sequenceCount, 120, 30);
                labelSequence.Font = Globals.Font_Size_1;
                labelSequence.ForeColor = Application.Style.BackGrndColor4;
                labelSequence.TextAlignment = GContentAlignment.MiddleRight;
                labelSequence.X = x;
                labelSequence.Y = y;
				m_customCanvas1.Add(labelSequence);
                x += labelSequence.Width + 10;
				// Stored pressure is in tenths. For example, 25 becomes 2.5 and is shown with one
				// decimal in the current culture, followed by the bar unit.
				double pressureVal = sequence.Pressure_Default / 10.0;
				string pressureString = pressureVal.ToString("N1", Globals.CurrentCulture) + " " + XmlData.SelectedLanguage.Bar_txt;
				GText valPress = new GText(pressureString, 100, 30);
				valPress.Font = Globals.Font_Size_1;
				valPress.ForeColor = Application.Style.BackGrndColor4;
				valPress.TextAlignment = GContentAlignment.MiddleLeft;
				valPress.X = x;
				valPress.Y = y;
				m_customCanvas1.Add(valPress);
                x += valPress.Width + 10;

				// N0 adds group separators in the current culture. In an English culture, 2000
				// shows as 2,000.
				uint shocksVal = (uint)sequence.Shocks_Default;
				string shocksString = shocksVal.ToString("N0", Globals.CurrentCulture);
				GText valShocks = new GText(shocksString, 100, 30);
				valShocks.Font = Globals.Font_Size_1;
				valShocks.ForeColor = Application.Style.BackGrndColor4;
				valShocks.TextAlignment = GContentAlignment.MiddleLeft;
				valShocks.X = x;
				valShocks.Y = y;
				m_customCanvas1.Add(valShocks);
                x += valShocks.Width + 10;

				// Frequency is also stored in tenths. For example, 150 becomes "15.0" followed by
				// the Hz unit.
				double freqVal = sequence.Frequency_Default / 10.0;
				string freqString = freqVal.ToString("N1", Globals.CurrentCulture) + " " + XmlData.SelectedLanguage.Hz_txt;
				GText valFreq = new GText(freqString, 100, 30);
				valFreq.Font = Globals.Font_Size_1;
				valFreq.ForeColor = Application.Style.BackGrndColor4;
				valFreq.TextAlignment = GContentAlignment.MiddleLeft;
				valFreq.X = x;
				valFreq.Y = y;
				m_customCanvas1.Add(valFreq);
                x += valFreq.Width + 10;

				// Uses the name of the first applicator whose SoftwareIndex equals the sequence's
				// Applicator1. If none matches, the cell stays empty. Applicator2 is not shown in
				// this table.
				string applicatorName = "";
				foreach (ApplicatorRow app in XmlData.XMLTreatment.Applicator)
				{
					if (app.SoftwareIndex == sequence.Applicator1)
					{
						applicatorName = app.Name;
						break;
					}
				}
                GText valApp = new GText(applicatorName, 100, 30);
                valApp.Font = Globals.Font_Size_1;
                valApp.ForeColor = Application.Style.BackGrndColor4;
                valApp.TextAlignment = GContentAlignment.MiddleCenter;
                valApp.X = x;
                valApp.Y = y;
                m_customCanvas1.Add(valApp);

				y += 40;
				sequenceCount++;
			}
		}
		
		
		/// <summary>
		/// Initializes a Canvas for the custom Remarks.
		/// </summary>
		private void InitCustomIndicationCanvas2()
		{
			// Overlaps m_customCanvas1 exactly. The prev/next handlers toggle which of the two is
			// visible.
			m_customCanvas2.Location = new System.Drawing.Point(10,HeaderHeight + 10);
			m_customCanvas2.Width = this.Width - 20;
			m_customCanvas2.Height = this.Height - HeaderHeight - 10 - 10 - m_cancel.Height - 10;
			m_customCanvas2.BackColor = Application.Style.BackGrndColor3;
			this.Add(m_customCanvas2);
			GText remarks = new GText();
			remarks.Location = new System.Drawing.Point(10,10);
			remarks.Width = m_customCanvas2.Width - 20;
			remarks.Height = 30;
			remarks.Font = Globals.Font_Size_1_Bold;
			remarks.BackColor = Application.Style.BackGrndColor3;
			remarks.ForeColor = Application.Style.BackGrndColor4;
			remarks.Text = XmlData.SelectedLanguage.Remarks_txt;
			m_customCanvas2.Add(remarks);
			GTextBox remarksContent = new GTextBox();
			remarksContent.Location = new System.Drawing.Point(10,40);
			remarksContent.Width = m_customCanvas2.Width - 20;
			// Fills the rest of the canvas: 40 px offset for the heading row plus a 10 px bottom
			// margin.
			remarksContent.Height = m_customCanvas2.Height - 50;
			remarksContent.Font = Globals.Font_Size_1;
			remarksContent.MultiLine = true;
			remarksContent.Truncate = true;
			remarksContent.BackColor = Application.Style.BackGrndColor3;
			remarksContent.ForeColor = Application.Style.BackGrndColor4;
			remarksContent.Text = m_indication.Remarks;
			m_customCanvas2.Add(remarksContent);
		}
		
		/// <summary>
		/// Casts SelectedObject to ApplicatorRow, so every image in this carousel must be added
		/// with an ApplicatorRow, as DrawApplicators does.
		/// </summary>
		private void m_applicatorPic_ImagesChanged(object sender, EventArgs e)
		{
			GPictureCarousel pictureCarousel = (GPictureCarousel)sender;
			ApplicatorRow selectedObject = (ApplicatorRow)pictureCarousel.SelectedObject;
			m_applicatorLabel.Text = selectedObject.Name;
		}
		
		private void m_applicatorCanvas_Click(object sender, MouseEventArgs e)
		{
			m_applicatorPic.ShowNextImage();
		}
		
		#region Ok Button
		public event EventHandler OkClicked;
		
		protected void OnOkClicked(EventArgs e)
		{
			if (OkClicked != null)
				OkClicked(this, e);
		}
		
		private void m_ok_Click(object sender, MouseEventArgs e)
		{
			OnOkClicked(new EventArgs());
		}
		#endregion
		
		#region Sequences
		/// <summary>
		/// In custom mode, next switches from the sequence table to the remarks canvas, and prev
		/// switches back. In fixed mode it advances the indication and redraws it. On the last
		/// index next is hidden: for example, with 3 sequences, reaching index 2 leaves only prev
		/// visible.
		/// </summary>
		private void m_nextSequence_Click(object sender, MouseEventArgs e)
		{
			if (m_indication.TypeNamed == IndicationType.Custom)
			{
				m_customCanvas1.Visible = false;
				m_customCanvas2.Visible = true;
				m_nextSequence.Visible = false;
				m_prevSequence.Visible = true;
			}
			else
			{
				m_indication.NextSequence();
				UpdateSequence();
				if (m_indication.SequencesIndex == m_indication.GetSequenceRows().Length - 1)
				{
					m_nextSequence.Visible = false;
					m_prevSequence.Visible = true;
				}
				else
				{
					m_nextSequence.Visible = true;
					m_prevSequence.Visible = true;
				}
			}
		}
		
		/// <summary>
		/// The mirror of next: after stepping back, reaching index 0 hides prev. Next is always
		/// shown again because a later sequence now exists.
		/// </summary>
		private void m_prevSequence_Click(object sender, MouseEventArgs e)
		{
			if (m_indication.TypeNamed == IndicationType.Custom)
			{
				m_customCanvas1.Visible = true;
				m_customCanvas2.Visible = false;
				m_nextSequence.Visible = true;
				m_prevSequence.Visible = false;
			}
			else
			{
				m_indication.PreviousSequence();
				UpdateSequence();
				if (m_indication.SequencesIndex == 0)
				{
					m_nextSequence.Visible = true;
					m_prevSequence.Visible = false;
				}
				else
				{
					m_nextSequence.Visible = true;
					m_prevSequence.Visible = true;
				}
			}
		}
		
		/// <summary>
		/// Rebuilds every sequence-dependent control from m_indication.SelectedSequence. The title
		/// number is 1-based, so index 0 shows as "Sequence 1: " followed by the name.
		/// </summary>
		private void UpdateSequence()
		{
			m_sequenceTitle.Text = XmlData.SelectedLanguage.Sequence + " " + (m_indication.SequencesIndex + 1) + ": " + m_indication.SelectedSequence.Name;
			// Treatment pictures belong to the indication, not the sequence, yet they are cleared
			// and reloaded from disk on every call. Each one is scaled to 150 px wide.
			m_treatmentPic.Clear();
			foreach (TreatmentPicRow row in m_indication.TreatmentPictures)
			{
				string pic = row.TreatmentPicPath;
				Bitmap tpic = Bitmaps.LoadPictureFromDisk(Globals.FixedIndicationsDir + pic, true);
				tpic = Bitmaps.ScalePictureWidth(tpic, 150);
				m_treatmentPic.AddImage(tpic);
			}
			DrawApplicators(m_indication.SelectedSequence.Applicator1, m_indication.SelectedSequence.Applicator2);
			// Scrolls back up before the text is replaced, so a new sequence's info starts at its
			// first line.
			m_sequenceText.ScrollUp();
			m_sequenceText.Text = m_indication.SelectedSequence.Info;
			// Same tenths-to-units conversion and formatting as the custom table. For example, a
			// stored pressure of 30 shows as 3.0 bar.
			double pressure = (double) m_indication.SelectedSequence.Pressure_Default / 10;
			uint shocks = (uint)m_indication.SelectedSequence.Shocks_Default;
			double frequency = (double) m_indication.SelectedSequence.Frequency_Default / 10;
			m_pressureField.Text = pressure.ToString("N1", Globals.CurrentCulture) + " " + XmlData.SelectedLanguage.Bar_txt;
			m_shocksField.Text = shocks.ToString("N0", Globals.CurrentCulture);
			m_frequencyField.Text = frequency.ToString("N1", Globals.CurrentCulture) + " " + XmlData.SelectedLanguage.Hz_txt;
		}
		
		/// <summary>
		/// Fills the carousel with every applicator row whose SoftwareIndex matches app1Index, then
		/// every row matching app2Index. Each loop walks the applicator list from last to first.
		/// Both loops load the Applicator1PicPath image and pass the row as the image's object. The
		/// label is then set from the carousel's selected row.
		/// </summary>
		private void DrawApplicators(UInt16 app1Index, UInt16 app2Index)
		{
			m_applicatorPic.Clear();
			
			int appNum = XmlData.XMLTreatment.Applicator.Count - 1;
			for(int i = appNum; i >= 0; i--)
			{
				ApplicatorRow fRow = XmlData.XMLTreatment.Applicator[i];
				if (XmlData.XMLTreatment.Applicator[i].SoftwareIndex == app1Index)
				{
					Bitmap apppic = Bitmaps.LoadPictureFromDisk(Globals.ApplicatorsDir + fRow.Applicator1PicPath, true);
					m_applicatorPic.AddImage(apppic, fRow);
					m_applicatorPic.Visible = true;
				}
			}
			for(int k = appNum; k >= 0; k--)
			{
				ApplicatorRow fRow = XmlData.XMLTreatment.Applicator[k];
				if (XmlData.XMLTreatment.Applicator[k].SoftwareIndex == app2Index)
				{
					Bitmap apppic = Bitmaps.LoadPictureFromDisk(Globals.ApplicatorsDir + fRow.Applicator1PicPath, true);
					m_applicatorPic.AddImage(apppic, fRow);
					m_applicatorPic.Visible = true;
				}
			}
			ApplicatorRow selectedObject = (ApplicatorRow) m_applicatorPic.SelectedObject;
			m_applicatorLabel.Text = selectedObject.Name;
		}
		#endregion
		
		/// <summary>
		/// Lays out the fixed-mode controls in two columns. The treatment pictures, the applicator
		/// canvas below them and the applicator label make up the right column, 10 px from the
		/// edge. The left column's width is the panel width minus the picture width minus 30 (left
		/// margin, gap, right margin): with a 700 px panel and a 150 px picture column, it is 520.
		/// </summary>
		public override void OnSizeChanged(EventArgs e)
		{
			m_treatmentPic.X = this.Width - m_treatmentPic.Width - 10;
			m_treatmentPic.Y = HeaderHeight + 10;
			
			m_applicatorCanvas.Width = m_treatmentPic.Width;
			m_applicatorCanvas.X = this.Width - m_applicatorCanvas.Width - 10;
			m_applicatorCanvas.Y = HeaderHeight + 10 + m_treatmentPic.Height + 10;
			// Centres the label under the picture column even when the label is wider. For a 700
			// px panel, a 150 px column and a 200 px label: 700 - 200 - 10 - (150 - 200) / 2 =
			// 515.
			m_applicatorLabel.X = this.Width - m_applicatorLabel.Width - 10 - (m_treatmentPic.Width - m_applicatorLabel.Width) / 2;
			m_applicatorLabel.Y = HeaderHeight + 10 + m_treatmentPic.Height + 10 + m_applicatorPic.Height + 10;

			
			m_sequenceTitle.Width = this.Width - m_treatmentPic.Width - 30;
			m_sequenceTitle.X = 10;
			m_sequenceTitle.Y = HeaderHeight + 10;
			m_sequenceText.Width = this.Width - m_treatmentPic.Width - 30;
			m_sequenceText.X = 10;
			m_sequenceText.Y = HeaderHeight + 10 + m_sequenceTitle.Height;
			m_paramCanvas.Width = m_sequenceText.Width;
			m_paramCanvas.X = 10;
			// The parameter canvas goes 10 px below the info text, which itself sits directly
			// under the title.
			m_paramCanvas.Y = HeaderHeight + 10 + m_sequenceTitle.Height + m_sequenceText.Height + 10;
			
			// The base handler runs after the children are repositioned.
			base.OnSizeChanged(e);
		}
	}
}
