/*
 * Builds an information screen from a right-hand column of four image buttons and a set of
 * full-height content panels to its left. The column click handlers set one button's State to true
 * and the other three to false, and each button's StateChanged handler shows or hides its own
 * panel, so which panel is visible follows the button states. The content panels cover treatment
 * data in three tabs, a list of medical indications, a body picture with clickable hotspots, and
 * contraindication text, all read from XmlData. Show resets the column to the contraindication
 * button, selects the first applicator, refreshes the treatment texts and sets up the navigation
 * bar. The right panel must be built before any content panel, because each content panel's width
 * is the screen width minus the right panel's width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GLib.UI;
using GLib.UI.Layout;

using ShockMaster.Datafiles;
using static ShockMaster.Datafiles.AnatomicalLib;
using ShockMaster.Screens.Controls.ListItems;

namespace ShockMaster.Screens.Info
{
    public class InfoScreen : SubScreen
    {
        /// <summary>
        /// Size of each invisible hotspot canvas placed over the body picture; the hotspot is
        /// centred on its point, so a 25x25 size moves the top-left corner 12 pixels left and 12 up
        /// (25/2 in integer division).
        /// </summary>
        private Size m_anatomicalAreaSize = new Size(25, 25);

        /// <summary>
        /// Pairs a point inside the body-area picture with an index into
        /// XmlData.XMLAnatomical.BodyArea.
        /// </summary>
        private struct AnatomicalBodyArea
        {
            public Point Location;
            public int BodyAreaIndex;
        };

        /// <summary>
        /// Hotspot table: each Location is relative to the body picture's top-left corner, not the
        /// panel, and BodyAreaIndex picks the row the hotspot opens; indices 2, 6, 13, 15 and 19 do
        /// not appear, so those rows get no hotspot.
        /// </summary>
        private AnatomicalBodyArea[] m_anatomicalAreas = 
            { new AnatomicalBodyArea{ Location = new Point(68, 61), BodyAreaIndex = 1 },
			  new AnatomicalBodyArea{ Location = new Point(135, 96), BodyAreaIndex = 3 },
			  new AnatomicalBodyArea{ Location = new Point(41, 113), BodyAreaIndex = 4 },
			  new AnatomicalBodyArea{ Location = new Point(150, 137), BodyAreaIndex = 5 },
			  new AnatomicalBodyArea{ Location = new Point(21, 162), BodyAreaIndex = 7 },
			  new AnatomicalBodyArea{ Location = new Point(111, 158), BodyAreaIndex = 8 },
			  new AnatomicalBodyArea{ Location = new Point(113, 190), BodyAreaIndex = 9 },
			  new AnatomicalBodyArea{ Location = new Point(71, 241), BodyAreaIndex = 10 },
			  new AnatomicalBodyArea{ Location = new Point(114, 275), BodyAreaIndex = 11 },
			  new AnatomicalBodyArea{ Location = new Point(66, 333), BodyAreaIndex = 12 },
			  new AnatomicalBodyArea{ Location = new Point(266, 61), BodyAreaIndex = 14 },
			  new AnatomicalBodyArea{ Location = new Point(328, 96), BodyAreaIndex = 16 },
			  new AnatomicalBodyArea{ Location = new Point(237, 107), BodyAreaIndex = 17 },
			  new AnatomicalBodyArea{ Location = new Point(338, 130), BodyAreaIndex = 18 },
			  new AnatomicalBodyArea{ Location = new Point(216, 166), BodyAreaIndex = 20 },
			  new AnatomicalBodyArea{ Location = new Point(301, 168), BodyAreaIndex = 21 },
			  new AnatomicalBodyArea{ Location = new Point(264, 200), BodyAreaIndex = 22 },
			  new AnatomicalBodyArea{ Location = new Point(308, 232), BodyAreaIndex = 23 },
			  new AnatomicalBodyArea{ Location = new Point(265, 281), BodyAreaIndex = 24 },
			  new AnatomicalBodyArea{ Location = new Point(305, 331), BodyAreaIndex = 25 }    };
			
		/// <summary>
		/// The treatment panel holds three tab buttons and three canvases that share one location;
		/// the tab click handlers keep exactly one canvas visible.
		/// </summary>
		private GCanvas m_treatmentPanel = new GCanvas();
		private GButton m_treatmentTab10Button = new GButton();
		private GButton m_treatmentTab11Button = new GButton();
		private GButton m_treatmentTab12Button = new GButton();
		
		private GCanvas m_treatmentTab10Canvas = new GCanvas();
		private GButton m_tTab10Next = new GButton();
		private GButton m_tTab10Prev = new GButton();
		private GText m_tTab10NameLabel = new GText();
		private GText m_tTab10NameField = new GText();
		private GText m_tTab10DiameterLabel = new GText();
		private GText m_tTab10DiameterField = new GText();
		private GText m_tTab10ApplicationLabel = new GText();
		private GText m_tTab10ApplicationField = new GText();
		private GText m_tTab10PenetrationLabel = new GText();
		private GText m_tTab10PenetrationField = new GText();
		private GText m_tTab10EnergyDensityLabel = new GText();
		private GText m_tTab10EnergyDensityField = new GText();
		private GPictureBox m_tTab10Applictor = new GPictureBox();
		
		private GCanvas m_treatmentTab11Canvas = new GCanvas();
		private GText m_tTab11Appliction = new GText();
		
		private GCanvas m_treatmentTab12Canvas = new GCanvas();
		private GText m_tTab12Settings = new GText();
		
		private GCanvas m_medicalPanel = new GCanvas();
		private GListView m_medicalList = new GListView();
		private GVSlider m_medicalSlider = new GVSlider();
		
		private GCanvas m_anatomicalPanel = new GCanvas();
		private GPictureBox m_anatomicalBodyArea = new GPictureBox();
		
		private GCanvas m_contraPanel = new GCanvas();
		private GText m_contraText = new GText();

		private GVLayout m_rightPanel = new GVLayout();
		private GButton m_treatmentButton = new GButton();
		private GButton m_medicalButton = new GButton();
		private GButton m_anatomicalButton = new GButton();
		private GButton m_contraButton = new GButton();

        /// <summary>
        /// Shared size for the treatment tab buttons and for placing the tab canvases below the tab
        /// row; the third tab button overrides the width to 200 after taking this size.
        /// </summary>
        private Size m_tabButtonSize = new Size(150, 39);
        /// <summary>
        /// Filled in the constructor before InitializeComponents, so every tab button that is later
        /// given this style sees the finished colours.
        /// </summary>
        private GButtonStyle m_tabStyle;
		
		public InfoScreen(MainScreen mainScreen) : base (mainScreen)
		{
            m_tabStyle.NormalForeColor      = Application.Style.BackGrndColor4;
            m_tabStyle.NormalBackColor      = Application.Style.BackGrndColor3;
            m_tabStyle.ClickedForeColor     = Application.Style.BackGrndColor2;
            m_tabStyle.ClickedBackColor     = Application.Style.BackGrndColor4;
            m_tabStyle.DisabledForeColor    = Application.Style.BackGrndColor3;
            m_tabStyle.DisabledBackColor    = Application.Style.BackGrndColor1;

			InitializeComponents();
		}
		
		/// <summary>
		/// The order matters: the contra panel's width is MainScreen.Width - m_rightPanel.Width,
		/// which reads the 150 set in InitializeRightPanel; on an 800-pixel-wide screen the contra
		/// panel becomes 650 wide.
		/// </summary>
		private void InitializeComponents()
		{
			InitializeRightPanel();
			InitializeContraPanel();
		}
		
		/// <summary>
		/// The panel fills the area left of the right column, and the tab buttons are laid out left
		/// to right from (9,9) with 10-pixel gaps.
		/// </summary>
		private void InitializeTreatmentPanel()
		{
			m_treatmentPanel.Height = Application.Style.MainScreen.Height;
			m_treatmentPanel.Width = Application.Style.MainScreen.Width - m_rightPanel.Width;
			m_treatmentPanel.Location = new Point(0,0);
			m_treatmentPanel.BackColor = Application.Style.BackGrndColor2;
			this.Add(m_treatmentPanel);
			
			// x advances by each button's width plus 10: the first tab sits at 9, the second at
			// 169, and the third at 329; the third is 200 wide and ends at 529.
			int x = 9;
			int y = 9;
			
			m_treatmentTab10Button.Style = m_tabStyle;
			m_treatmentTab10Button.Size = m_tabButtonSize;
			m_treatmentTab10Button.Location = new Point(x,y);
			x += m_treatmentTab10Button.Width + 10;
			
			m_treatmentTab10Button.Label = XmlData.SelectedLanguage.Applicator_txt;
			m_treatmentTab10Button.Font = Globals.Font_Size_1;
			
			m_treatmentTab10Button.Click += new MouseEventHandler(m_tab10_Click);
			// Tab 10 starts as the selected tab, matching the canvas visibility that the tab
			// handlers and m_treatmentButton_StateChanged set.
			m_treatmentTab10Button.State = true;
			m_treatmentPanel.Add(m_treatmentTab10Button);
			
			m_treatmentTab11Button.Style = m_tabStyle;
			m_treatmentTab11Button.Size = m_tabButtonSize;
			m_treatmentTab11Button.Location = new Point(x,y);
			x += m_treatmentTab11Button.Width + 10;
			

			m_treatmentTab11Button.Label = XmlData.SelectedLanguage.Application_txt;
			m_treatmentTab11Button.Font = Globals.Font_Size_1;
			

			m_treatmentTab11Button.Click += new MouseEventHandler(m_tab11_Click);
			m_treatmentPanel.Add(m_treatmentTab11Button);
			
			m_treatmentTab12Button.Style = m_tabStyle;
			m_treatmentTab12Button.Size = m_tabButtonSize;
			// Set after Size, so only the width changes and the height stays 39.
			m_treatmentTab12Button.Width = 200;
			m_treatmentTab12Button.Location = new Point(x,y);
			x += m_treatmentTab12Button.Width + 10;
			
			m_treatmentTab12Button.Label = XmlData.SelectedLanguage.Setting_Param_txt;
			m_treatmentTab12Button.Font = Globals.Font_Size_1;
			

			m_treatmentTab12Button.Click += new MouseEventHandler(m_tab12_Click);
			m_treatmentPanel.Add(m_treatmentTab12Button);
			
			// The tab canvases take their width from m_treatmentPanel.Width, so they must be built
			// after the panel's width is set above.
			InitializeTreatmentTab10();
			InitializeTreatmentTab11();
			InitializeTreatmentTab12();
		}
		
		/// <summary>
		/// Each tab handler selects exactly one tab, setting the button State and the canvas
		/// Visible together so the highlighted tab and the shown canvas cannot differ.
		/// </summary>
		private void m_tab10_Click(object sender, MouseEventArgs e)
		{
			m_treatmentTab10Button.State = true;
			m_treatmentTab10Canvas.Visible = true;
			
			m_treatmentTab11Button.State = false;
			m_treatmentTab11Canvas.Visible = false;
			
			m_treatmentTab12Button.State = false;
			m_treatmentTab12Canvas.Visible = false;
		}
		
		private void m_tab11_Click(object sender, MouseEventArgs e)
		{
			m_treatmentTab10Button.State = false;
			m_treatmentTab10Canvas.Visible = false;
			
			m_treatmentTab11Button.State = true;
			m_treatmentTab11Canvas.Visible = true;
			
			m_treatmentTab12Button.State = false;
			m_treatmentTab12Canvas.Visible = false;
		}
		
		private void m_tab12_Click(object sender, MouseEventArgs e)
		{
			m_treatmentTab10Button.State = false;
			m_treatmentTab10Canvas.Visible = false;
			
			m_treatmentTab11Button.State = false;
			m_treatmentTab11Canvas.Visible = false;
			
			m_treatmentTab12Button.State = true;
			m_treatmentTab12Canvas.Visible = true;
		}
		
		private void InitializeTreatmentTab10()
		{
			// The canvas sits below the tab row: its height is the screen height minus 10 + 39 +
			// 10, it is placed at y = 49, and its width is the panel width minus 20.
			m_treatmentTab10Canvas.Height = Application.Style.MainScreen.Height - 10 - m_tabButtonSize.Height - 10;
			m_treatmentTab10Canvas.Width = m_treatmentPanel.Width - 10 - 10;
			m_treatmentTab10Canvas.Location = new Point(10,10 + m_tabButtonSize.Height);
			m_treatmentTab10Canvas.BackColor = Application.Style.BackGrndColor1;
			m_treatmentTab10Canvas.BorderColor = Application.Style.BackGrndColor4;
			m_treatmentTab10Canvas.BorderStyle = BorderStyle.FixedSingle;
			m_treatmentPanel.Add(m_treatmentTab10Canvas);
			
			// The Next and Prev buttons are anchored to the bottom corners of the canvas, 10
			// pixels in, so the canvas size must be set before these positions are computed.
			m_tTab10Next.Style = Application.Style.ButtonNextSeq;
			m_tTab10Next.X = m_treatmentTab10Canvas.Width - m_tTab10Next.Width - 10;
			m_tTab10Next.Y = m_treatmentTab10Canvas.Height - m_tTab10Next.Height - 10;
			m_tTab10Next.PushButton = true;
			m_tTab10Next.Click += new MouseEventHandler(m_tTab10Next_Click);
			m_treatmentTab10Canvas.Add(m_tTab10Next);
			
			m_tTab10Prev.Style = Application.Style.ButtonPrevSeq;
			m_tTab10Prev.X = 10;
			m_tTab10Prev.Y = m_treatmentTab10Canvas.Height - m_tTab10Prev.Height - 10;
			
			m_tTab10Prev.Click += new MouseEventHandler(m_tTab10Previous_Click);
			m_tTab10Prev.PushButton = true;
			m_treatmentTab10Canvas.Add(m_tTab10Prev);
			
			// The applicator picture is added here but is only positioned in
			// m_tTab10UpdateApplictorData, each time an image is loaded.
			m_treatmentTab10Canvas.Add(m_tTab10Applictor);
			
			// Rows are 40 pixels apart; the field text passed here is overwritten by
			// m_tTab10UpdateApplictorData.
			int x = 10;
			int y = 10;
			
			// Name
			InitLabel(ref m_treatmentTab10Canvas, ref m_tTab10NameLabel, 
			          ref m_tTab10NameField, x,y, XmlData.SelectedLanguage.Name_txt,"Name");
			
			y += 40;
			
			// Diameter
			InitLabel(ref m_treatmentTab10Canvas, ref m_tTab10DiameterLabel, 
				      ref m_tTab10DiameterField, x,y, XmlData.SelectedLanguage.Diameter_txt+":","Diameter");
			
			y += 40;
			
			// Application
			InitLabel(ref m_treatmentTab10Canvas, ref m_tTab10ApplicationLabel, 
				      ref m_tTab10ApplicationField, x,y,XmlData.SelectedLanguage.Application_txt+":","Application");
			
			// The Application field is multi-line and 120 high, so y moves another 120 to start
			// the next row: Name is at y=10, Diameter at 50, Application at 90 (ending at 210),
			// Penetration at 250 and Energy Density at 290.
			y += 40;
			m_tTab10ApplicationField.Height = 120;
			y += 120;
			// The field starts at x = 170 (10 + 150 + 10), so a width of canvas width - 170 makes
			// it reach the canvas's right edge.
			m_tTab10ApplicationField.Width = m_treatmentTab10Canvas.Width - 170;
			m_tTab10ApplicationField.TextAlignment = GContentAlignment.TopLeft;
			m_tTab10ApplicationField.MultiLine = true;
			
			// Penetration
			InitLabel(ref m_treatmentTab10Canvas, ref m_tTab10PenetrationLabel, 
				      ref m_tTab10PenetrationField, x,y,XmlData.SelectedLanguage.Penetration_txt+":","Penetration");
			
			y += 40;
			
			// Density
			InitLabel(ref m_treatmentTab10Canvas, ref m_tTab10EnergyDensityLabel, 
				      ref m_tTab10EnergyDensityField, x,y,XmlData.SelectedLanguage.Energy_Density_txt+":","Energy Density");
			

			
			y += 40;
		}
		
		/// <summary>
		/// Previous and Next move the selected applicator inside XMLTreatment and then refresh the
		/// display; the refresh hides the button for a direction once no applicator lies further
		/// that way.
		/// </summary>
		private void m_tTab10Previous_Click(object sender, MouseEventArgs e)
		{
			XmlData.XMLTreatment.PreviousApplicator();
			m_tTab10UpdateApplictorData();
		}
		
		private void m_tTab10Next_Click(object sender, MouseEventArgs e)
		{
			XmlData.XMLTreatment.NextApplicator();
			m_tTab10UpdateApplictorData();
		}
		
		/// <summary>
		/// Button visibility by index: at 0, Prev is hidden and Next is shown only if there is more
		/// than one applicator; at the last index, only Prev is shown; otherwise both are shown.
		/// With three applicators, index 0 shows Next, index 1 shows both and index 2 shows Prev;
		/// with one applicator, both are hidden.
		/// </summary>
		private void m_tTab10UpdateApplictorData()
		{
			// Update Buttons
			if (XmlData.XMLTreatment.SelectedApplicatorIndex == 0)
			{
				m_tTab10Prev.Visible = false;
				m_tTab10Next.Visible = XmlData.XMLTreatment.NumOfApplicators > 1;
			}
			else if (XmlData.XMLTreatment.SelectedApplicatorIndex == XmlData.XMLTreatment.NumOfApplicators-1 )
			{
				m_tTab10Prev.Visible = true;
				m_tTab10Next.Visible = false;
			}
			else
			{
				m_tTab10Prev.Visible = true;
				m_tTab10Next.Visible = true;
			}
			
			// Update fields
			TreatmentInfo.ApplicatorRow applicator = XmlData.XMLTreatment.SelectedApplicator;
			// The selected row's text columns are copied into the matching fields.
			m_tTab10NameField.Text = applicator.Name;
			m_tTab10DiameterField.Text = applicator.Diameter;
			m_tTab10ApplicationField.Text = applicator.Application;
			m_tTab10PenetrationField.Text = applicator.Penetration;
			m_tTab10EnergyDensityField.Text = applicator.EnergyDensity;
			
			// Update picture
			Bitmap picture = Bitmaps.LoadPictureFromDisk(Globals.ApplicatorsDir + applicator.Applicator1PicPath,true);
			// The path is built by plain string concatenation of Globals.ApplicatorsDir and the
			// row's picture path, so any separator between them must already be in one of the two
			// strings.
			m_tTab10Applictor.Image = picture;
			
			// X is recomputed on every load to right-align the picture 10 pixels from the canvas
			// edge, using the picture box's current Width.
			m_tTab10Applictor.X = m_treatmentTab10Canvas.Width - m_tTab10Applictor.Width - 10;
			m_tTab10Applictor.Y = 0;
		}
		
		/// <summary>
		/// Same geometry as the tab 10 canvas; it holds one multi-line text whose content is set in
		/// Show from XMLTreatment.Application[0].
		/// </summary>
		private void InitializeTreatmentTab11()
		{
			m_treatmentTab11Canvas.Height = Application.Style.MainScreen.Height - 10 - m_tabButtonSize.Height - 10;
			m_treatmentTab11Canvas.Width = m_treatmentPanel.Width - 10 - 10;
			m_treatmentTab11Canvas.Location = new Point(10,10 + m_tabButtonSize.Height);
			m_treatmentTab11Canvas.BackColor = Application.Style.BackGrndColor1;
			m_treatmentTab11Canvas.BorderColor = Application.Style.BackGrndColor4;
			m_treatmentTab11Canvas.BorderStyle = BorderStyle.FixedSingle;
			m_treatmentPanel.Add(m_treatmentTab11Canvas);
			
			m_tTab11Appliction.Location = new Point(10,10);
			m_tTab11Appliction.Width = m_treatmentTab11Canvas.Width - 20;
			m_tTab11Appliction.Height = m_treatmentTab11Canvas.Height - 20;
			
			m_tTab11Appliction.BackColor = Application.Style.BackGrndColor1;
			m_tTab11Appliction.ForeColor = Application.Style.BackGrndColor4;
			m_tTab11Appliction.Font = Globals.Font_Size_1;
			m_tTab11Appliction.MultiLine = true;
			
			m_treatmentTab11Canvas.Add(m_tTab11Appliction);
		}
		
		/// <summary>
		/// Same geometry as the other tab canvases; its multi-line text is set in Show from
		/// XMLTreatment.SettingParameters[0].
		/// </summary>
		private void InitializeTreatmentTab12()
		{
			m_treatmentTab12Canvas.Height = Application.Style.MainScreen.Height - 10 - m_tabButtonSize.Height - 10;
			m_treatmentTab12Canvas.Width = m_treatmentPanel.Width - 10 - 10;
			m_treatmentTab12Canvas.Location = new Point(10,10 + m_tabButtonSize.Height);
			m_treatmentTab12Canvas.BackColor = Application.Style.BackGrndColor1;
			m_treatmentTab12Canvas.BorderColor = Application.Style.BackGrndColor4;
			m_treatmentTab12Canvas.BorderStyle = BorderStyle.FixedSingle;
			m_treatmentPanel.Add(m_treatmentTab12Canvas);
			
			m_tTab12Settings.Location = new Point(10,10);
			m_tTab12Settings.Width = m_treatmentTab11Canvas.Width - 20;
			m_tTab12Settings.Height = m_treatmentTab11Canvas.Height - 20;
			
			m_tTab12Settings.BackColor = Application.Style.BackGrndColor1;
			m_tTab12Settings.ForeColor = Application.Style.BackGrndColor4;
			m_tTab12Settings.Font = Globals.Font_Size_1;
			m_tTab12Settings.MultiLine = true;
			
			m_treatmentTab12Canvas.Add(m_tTab12Settings);
		}
		
		private void InitializeMedicalPanel()
		{
			m_medicalPanel.Height = Application.Style.MainScreen.Height;
		    m_medicalPanel.Width = Application.Style.MainScreen.Width - m_rightPanel.Width;
			m_medicalPanel.Location = new Point(0,0);
			m_medicalPanel.BackColor = Application.Style.BackGrndColor2;
			this.Add(m_medicalPanel);
			
			// The style is assigned before the list is sized, because the list's width subtracts
			// m_medicalSlider.Width.
			m_medicalSlider.Style = Application.Style.VSliderStyle;
			
			m_medicalList.Location = new Point(0,0);
			m_medicalList.Height = m_medicalPanel.Height;
			m_medicalList.Width = m_medicalPanel.Width - m_medicalSlider.Width;
			m_medicalList.SelectedIndexChanged += new EventHandler(m_medicalList_SelectedIndexChanged);
			m_medicalPanel.Add(m_medicalList);
			
			m_medicalSlider.X = m_medicalList.Width;
			m_medicalSlider.Y = 0;
			m_medicalSlider.SetHeight(m_medicalList.Height);

			m_medicalPanel.Add(m_medicalSlider);
			
			// Links the list to the slider placed at its right edge, which is sized to the list's
			// full height.
			m_medicalList.SliderControl = m_medicalSlider;
			
			// fill list
			for (int i = 0; i < XmlData.XMLMedical.Indication.Count; i++)
			{
				MedicalInfo.IndicationRow indication = XmlData.XMLMedical.Indication[i] ;
				
				
				TextItem item = new TextItem(indication.Name);
				item.Object = indication;
				m_medicalList.Add(item);
			}
		}
		
		/// <summary>
		/// The sender is cast back to the list and the stored row is read from the selected item;
		/// every selection change opens a new InfoMedicalPanel over this.Master.
		/// </summary>
		private void m_medicalList_SelectedIndexChanged(object sender, EventArgs e)
		{
			GListView list = (GListView)sender;
			MedicalInfo.IndicationRow indication = (MedicalInfo.IndicationRow)list.SelectedItem.Object;
			
			InfoMedicalPanel panel = new InfoMedicalPanel(indication,this.Master);
			panel.Show();
		}
		
		/// <summary>
		/// The body picture is centred in the panel using the picture box's size after its image is
		/// assigned, and the hotspot canvases are then added on top of it.
		/// </summary>
		private void InitializeAnatomicalPanel()
		{
			m_anatomicalPanel.Height = Application.Style.MainScreen.Height;
			m_anatomicalPanel.Width = Application.Style.MainScreen.Width - m_rightPanel.Width;
			m_anatomicalPanel.Location = new Point(0,0);
			m_anatomicalPanel.BackColor = Application.Style.BackGrndColor1;
			this.Add(m_anatomicalPanel);
			
			m_anatomicalBodyArea.Image = Bitmaps.AnatomicalBodyArea();
			
			int x = (m_anatomicalPanel.Width-m_anatomicalBodyArea.Width)/2;
			int y = (m_anatomicalPanel.Height-m_anatomicalBodyArea.Height)/2;
				
			m_anatomicalBodyArea.X = x;
			m_anatomicalBodyArea.Y = y;
			m_anatomicalPanel.Add(m_anatomicalBodyArea);
			
			for (int i=0; i < m_anatomicalAreas.Length; i ++)
			{
				AnatomicalBodyArea bodyArea = m_anatomicalAreas[i];
				
				// With the picture at (x,y), the entry at (68,61) with a 25x25 size gets its
				// top-left corner at (x+56, y+49), so the hotspot is centred on the table point.
				int bodyAreaX = x+bodyArea.Location.X-m_anatomicalAreaSize.Width/2;
				int bodyAreaY = y+bodyArea.Location.Y-m_anatomicalAreaSize.Height/2;

				GCanvas areaCanvas = new GCanvas();
				areaCanvas.Location = new Point(bodyAreaX,bodyAreaY);
				areaCanvas.Size = m_anatomicalAreaSize;
				areaCanvas.Click += new MouseEventHandler(m_anatomicalBodyArea_Click);
				// BodyArea is indexed directly by BodyAreaIndex, so the collection needs at least
				// 26 rows for the largest index, 25.
				areaCanvas.Object = XmlData.XMLAnatomical.BodyArea[bodyArea.BodyAreaIndex];

				m_anatomicalPanel.Add(areaCanvas);
			}
		}
		
		/// <summary>
		/// The row stored in the clicked canvas's Object is cast back and shown in a new
		/// InfoAnatomicalBodyAreaPanel.
		/// </summary>
		void m_anatomicalBodyArea_Click(object sender, MouseEventArgs e)
		{
			GCanvas canvas = (GCanvas)sender;
			BodyAreaRow bodyArea = (BodyAreaRow)canvas.Object;
			InfoAnatomicalBodyAreaPanel panel = new InfoAnatomicalBodyAreaPanel(bodyArea,this.Master);
			panel.Show();
		}
		
		/// <summary>
		/// The text box is inset 10 pixels on every side of the panel.
		/// </summary>
		private void InitializeContraPanel()
		{
            m_contraPanel.Height = Application.Style.MainScreen.Height;
            m_contraPanel.Width = Application.Style.MainScreen.Width - m_rightPanel.Width;
			m_contraPanel.Location = new Point(0,0);
			m_contraPanel.BackColor = Application.Style.BackGrndColor2;
			this.Add(m_contraPanel);
			
			m_contraText.Location = new Point(10,10);
			m_contraText.Width = m_contraPanel.Width - 20;
			m_contraText.Height = m_contraPanel.Height - 20;
				
			m_contraText.BackColor = Application.Style.BackGrndColor1;
			m_contraText.ForeColor = Application.Style.BackGrndColor4;
			m_contraText.Font = Globals.Font_Size_1;
			m_contraText.MultiLine = true;
			
			// The three title and text pairs of Content[0] are concatenated in order with no
			// separators, so any line breaks must come from the data; Content must have at least
			// one row.
			m_contraText.Text = XmlData.XMLContraIndications.Content[0].Title1;
			m_contraText.Text += XmlData.XMLContraIndications.Content[0].Text1;
			m_contraText.Text += XmlData.XMLContraIndications.Content[0].Title2;
			m_contraText.Text += XmlData.XMLContraIndications.Content[0].Text2;
			m_contraText.Text += XmlData.XMLContraIndications.Content[0].Title3;
			m_contraText.Text += XmlData.XMLContraIndications.Content[0].Text3;
			
			m_contraPanel.Add(m_contraText);
		}
		
		/// <summary>
		/// The column is 150 wide and sits at the right screen edge; the field is replaced here by
		/// a new GVLayout, which stacks the four buttons vertically using their top and bottom
		/// margins.
		/// </summary>
		private void InitializeRightPanel()
		{
			m_rightPanel = new GVLayout();
			m_rightPanel.Height = Application.Style.MainScreen.Height;
			m_rightPanel.Width = 150;
			m_rightPanel.Location = new Point(Application.Style.MainScreen.Width-150,0);
			m_rightPanel.BackColor = Application.Style.BackGrndColor2;
			this.Add(m_rightPanel);
			

			// One style value is reused for all four buttons. Because GButtonStyle is a value
			// type, each GButton constructor receives the images set just before it.
			GButtonStyle style = default(GButtonStyle);
			style.NormalImage 		= Bitmaps.MainPDB.GetImage("TreatmentInfo", Bitmaps.ButtonState.Normal);
			style.ClickedImage 		= Bitmaps.MainPDB.GetImage("TreatmentInfo", Bitmaps.ButtonState.Pressed);
			style.DisabledImage 	= Bitmaps.MainPDB.GetImage("TreatmentInfo", Bitmaps.ButtonState.Normal);
			
			m_treatmentButton = new GButton(style);
			m_treatmentButton.MarginTop = 30;
			m_treatmentButton.MarginBottom = 20;
			m_treatmentButton.Click += new MouseEventHandler(m_treatmentButton_Click);
			m_treatmentButton.StateChanged += new EventHandler(m_treatmentButton_StateChanged);
			// The treatment, medical and anatomical buttons start hidden; only the
			// contraindication button is left visible.
			m_treatmentButton.Visible = false;
			m_rightPanel.Add(m_treatmentButton);
			
			style.NormalImage 		= Bitmaps.MainPDB.GetImage("MedicalInfo", Bitmaps.ButtonState.Normal);
			style.ClickedImage 		= Bitmaps.MainPDB.GetImage("MedicalInfo", Bitmaps.ButtonState.Pressed);
			style.DisabledImage 	= Bitmaps.MainPDB.GetImage("MedicalInfo", Bitmaps.ButtonState.Normal);

			m_medicalButton = new GButton(style);
			m_medicalButton.MarginTop = 20;
			m_medicalButton.MarginBottom = 20;
			m_medicalButton.Click += new MouseEventHandler(m_medicalButton_Click);
			m_medicalButton.StateChanged += new EventHandler(m_medicalButton_StateChanged);
			m_medicalButton.Visible = false;
			m_rightPanel.Add(m_medicalButton);
					
			style.NormalImage 		= Bitmaps.MainPDB.GetImage("Anatomical", Bitmaps.ButtonState.Normal);
			style.ClickedImage 		= Bitmaps.MainPDB.GetImage("Anatomical", Bitmaps.ButtonState.Pressed);
			style.DisabledImage 	= Bitmaps.MainPDB.GetImage("Anatomical", Bitmaps.ButtonState.Normal);

			m_anatomicalButton = new GButton(style);
			m_anatomicalButton.MarginTop = 20;
			m_anatomicalButton.MarginBottom = 20;
			m_anatomicalButton.Click += new MouseEventHandler(m_anatomicalButton_Click);
			m_anatomicalButton.StateChanged += new EventHandler(m_anatomicalButton_StateChanged);
			m_anatomicalButton.Visible = false;
			m_rightPanel.Add(m_anatomicalButton);	
			
			
			style.NormalImage 	= Bitmaps.MainPDB.GetImage("ContraIndication", Bitmaps.ButtonState.Normal);
			style.ClickedImage 	= Bitmaps.MainPDB.GetImage("ContraIndication", Bitmaps.ButtonState.Pressed);
			style.DisabledImage 	= Bitmaps.MainPDB.GetImage("ContraIndication", Bitmaps.ButtonState.Pressed);
			
			m_contraButton = new GButton(style);
			m_contraButton.MarginTop = 20;
			m_contraButton.MarginBottom = 20;
			m_contraButton.Click += new MouseEventHandler(m_contraButton_Click);
			m_contraButton.StateChanged += new EventHandler(m_contraButton_StateChanged);
			m_rightPanel.Add(m_contraButton);
		}
		
		/// <summary>
		/// The column click handlers only set states; showing and hiding panels is done in the
		/// StateChanged handlers.
		/// </summary>
		private void m_treatmentButton_Click(object sender, MouseEventArgs e)
		{
			m_treatmentButton.State = true;
			m_medicalButton.State = false;
			m_anatomicalButton.State = false;
			m_contraButton.State = false;
		}
		
		/// <summary>
		/// Each time treatment becomes active, the tabs are reset to the applicator tab (tab 10).
		/// </summary>
		private void m_treatmentButton_StateChanged(object sender, EventArgs e)
		{
			if (m_treatmentButton.State)
			{
				m_treatmentPanel.Visible = true;
				
				m_treatmentTab10Button.State = true;
				m_treatmentTab10Canvas.Visible = true;
				
				m_treatmentTab11Button.State = false;
				m_treatmentTab11Canvas.Visible = false;
				
				m_treatmentTab12Button.State = false;
				m_treatmentTab12Canvas.Visible = false;
			}
			else
			{
				m_treatmentPanel.Visible = false;
			}
		}
			
		private void m_medicalButton_Click(object sender, MouseEventArgs e)
		{
			m_treatmentButton.State = false;
			m_medicalButton.State = true;
			m_anatomicalButton.State = false;
			m_contraButton.State = false;
		}
		
		private void m_medicalButton_StateChanged(object sender, EventArgs e)
		{
			if (m_medicalButton.State)
			{
				m_medicalPanel.Visible = true;
			}
			else
			{
				m_medicalPanel.Visible = false;
			}
		}
		
		private void m_anatomicalButton_Click(object sender, MouseEventArgs e)
		{
			m_treatmentButton.State = false;
			m_medicalButton.State = false;
			m_anatomicalButton.State = true;
			m_contraButton.State = false;
		}
		
		private void m_anatomicalButton_StateChanged(object sender, EventArgs e)
		{
			if (m_anatomicalButton.State)
			{
				m_anatomicalPanel.Visible = true;
			}
			else
			{
				m_anatomicalPanel.Visible = false;
			}
		}
			
		private void m_contraButton_Click(object sender, MouseEventArgs e)
		{
			m_treatmentButton.State = false;
			m_medicalButton.State = false;
			m_anatomicalButton.State = false;
			m_contraButton.State = true;
		}
		
		private void m_contraButton_StateChanged(object sender, EventArgs e)
		{
			if (m_contraButton.State)
			{
				m_contraPanel.Visible = true;
			}
			else
			{
				m_contraPanel.Visible = false;
			}
		}
		
		/// <summary>
		/// Places a 150x30 bold label at (x,y) and a 205x30 right-aligned, truncated field at x+160
		/// on the same row; changing x affects only the local copy.
		/// </summary>
		private void InitLabel(ref GCanvas canvas,ref GText label, ref GText field, int x, int y, String labelText, String fieldText)
		{
			// Label
			label.Font = Globals.Font_Size_1_Bold;
			label.Size = new Size(150,30);
			label.Location = new Point(x,y);
			x += label.Width + 10;
			label.TextAlignment = GContentAlignment.MiddleLeft;
			label.ForeColor = Application.Style.BackGrndColor4;	
			label.Text = labelText;
			canvas.Add(label);
			
			// Field
			field.Font = Globals.Font_Size_1;
			field.Size = new Size(205,30);
			field.Location = new Point(x,y);
			field.TextAlignment = GContentAlignment.MiddleRight;
			field.ForeColor = Application.Style.BackGrndColor4;
			field.Text = fieldText;
			field.Truncate = true;
			canvas.Add(field);
		}


        /// <summary>
        /// Overwitten from Screen.
        /// Called if the infoscreen should be visible.
        /// </summary>
        public override void Show()
        {
            // Shows Screen
            base.Show();

            // Set ToolBar to right visibility
            m_treatmentButton.State     = false;
            m_medicalButton.State       = false;
            m_anatomicalButton.State    = false;
            // The contraindication button is set last, after the other three are cleared, making
            // it the active panel whenever the screen is shown.
            m_contraButton.State        = true;

            // Treatment Info
            XmlData.XMLTreatment.SelectFirstApplicator();
            // Refreshed right after SelectFirstApplicator, so the fields, the picture and the
            // Prev/Next visibility all show index 0.
            m_tTab10UpdateApplictorData();
            // Only the first Application row and the first SettingParameters row are shown.
            m_tTab11Appliction.Text = XmlData.XMLTreatment.Application[0].Info;
            m_tTab12Settings.Text = XmlData.XMLTreatment.SettingParameters[0].Info;
            
            // NavBar Setup
            this.MainScreen.NavBar.Title = XmlData.SelectedLanguage.Info_txt;
            // Home is the only navigation button left visible, and OnNavBarClicked handles it.
            this.MainScreen.NavBar.HomeButton.Visible = true;
            this.MainScreen.NavBar.SaveButton.Visible = false;
            this.MainScreen.NavBar.ArchiveButton.Visible = false;
            this.MainScreen.NavBar.SearchButton.Visible = false;
            this.MainScreen.NavBar.FilterButton.Visible = false;
            this.MainScreen.NavBar.InfoButton.Visible = false;
            this.MainScreen.NavBar.SettingsButton.Visible = false;
        }

        /// <summary>
        /// Overwritten from Subscreen
        /// May use for different readaction of different Buttons of the Navigation Bar
        /// </summary>
        protected override void OnNavBarClicked(Controls.Navbar.Button button)
        {
            // use base function
            base.OnNavBarClicked(button);

            // catch event
            switch (button)
            {
                // Home returns to the menu screen; every other button is left to the base handler
                // only.
                case Controls.Navbar.Button.Home:
                    this.MainScreen.MenuScreen.Show();
                    break;
                default:
                    break;
            }
        }
    }
}
