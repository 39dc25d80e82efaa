/*
 * Builds a settings screen with a category list on the left half and several detail panels stacked
 * in one shared area on the right half, with one panel visible at a time. Selecting a list entry
 * hides every panel and shows the chosen one, first refreshing its values from the first parameter
 * record. The handlers edit live state directly. Time buttons set the system clock, while
 * language, soft start and counter-reset changes update the shared parameter record and write the
 * parameter file. A confirmed language change or a patient import re-reads shared data files, and
 * a language change also rebuilds the screens.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using GLib;
using GLib.UI;
using GLib.UI.Layout;

using ShockMaster.Datafiles;
using static ShockMaster.Datafiles.LanguageStrings;
using ShockMaster.Screens.Controls;
using static ShockMaster.Screens.Controls.Navbar;
using ShockMaster.Screens.Controls.ListItems;

namespace ShockMaster.Screens.Settings
{
	/// <summary>
	/// Panels are built once in the constructor. After that, the handlers change only the text,
	/// images and visibility of the existing controls.
	/// </summary>
	public class SettingsScreen : SubScreen
	{
		#region Member variables

		/// <summary>
		/// Colour set used by the reset, import and export buttons. It is filled in at the start of
		/// the constructor because the panel initialisers assign it to those buttons.
		/// </summary>
		GButtonStyle		m_buttonStyle;
		
		/// <summary>
		/// Category list on the left half. Its selected index decides which right-hand panel is
		/// shown in m_settingList_SelectedIndexChanged.
		/// </summary>
		GListView			m_settingList;

		/// <summary>
		/// Default right-hand panel, shown at construction, on Show, and whenever index 0 is
		/// selected.
		/// </summary>
		GVLayout			m_infoPanel;

		/// <summary>
		/// Holds the device counter from the first parameter record. Its text is refreshed each
		/// time the info panel is made visible, not when the counter itself changes.
		/// </summary>
		GText				m_deviceCounterValue;

		GVLayout			m_servicePanel;

		GCanvas				m_languagePanel;

		/// <summary>
		/// Image shown over the language panel only while a confirmed language change reloads data.
		/// It is hidden again at the end of the OK handler.
		/// </summary>
		GPictureBox			m_haveACoffee;

		GVLayout			m_timePanel;
        GText               m_year;
		GText				m_month;
		GText				m_day;
		GText				m_hour;
		GText				m_minute;
		/// <summary>
		/// Working date and time edited by the time panel buttons. It is set from the current clock
		/// when the screen is shown or the time panel is selected, and each edit writes it to the
		/// system clock.
		/// </summary>
		DateTime			m_timeNow;

		GCanvas				m_hpCounterPanel;

		GText				m_blackCounterValue;
		GButton				m_blackResetButton;
		
		GText				m_yellowCounterValue;
		GButton				m_yellowResetButton;

		GText				m_vactorCounterValue;
		GButton				m_vactorResetButton;

		GCanvas				m_patientDataPanel;
		GButton				m_patientImport;
		/// <summary>
		/// Result icon for the last import. It is hidden when a new import is requested, then shown
		/// with either the pass or the failed image.
		/// </summary>
		GPictureBox			m_patientImportStatus;
		GButton				m_patientExport;
		GPictureBox			m_patientExportStatus;

		GCanvas				m_softStartPanel;
		/// <summary>
		/// Shows FadeInSpeed divided by 100; for example, a stored 50 appears as "0.5".
		/// </summary>
		GText				m_softStartValue;

		#endregion

		#region Constructor

		public SettingsScreen(MainScreen Main) : base(Main)
		{
			// Normal and clicked colours swap background and foreground, so a pressed button is
			// drawn inverted. These must be set before InitializeComponents, which hands
			// m_buttonStyle to the buttons.
			m_buttonStyle.NormalBackColor = Application.Style.BackGrndColor4;
			m_buttonStyle.NormalForeColor = Application.Style.BackGrndColor2;
			m_buttonStyle.ClickedBackColor = Application.Style.BackGrndColor2;
			m_buttonStyle.ClickedForeColor = Application.Style.BackGrndColor4;
			m_buttonStyle.DisabledBackColor = Application.Style.BackGrndColor2;
			m_buttonStyle.DisabledForeColor = Application.Style.BackGrndColor4;

			// Every control is created before InitializeComponents, so the initialisers only place
			// and style existing objects and the handlers can rely on the fields being non-null.
			m_settingList = new GListView();

			m_infoPanel = new GVLayout();

			m_deviceCounterValue = new GText();

			m_servicePanel = new GVLayout();

			m_languagePanel = new GCanvas();

			m_haveACoffee = new GPictureBox();

			m_timePanel = new GVLayout();

			// The five time values and the soft start value share a 100 by 62 size, matching the
			// label width and row height used by CreateTimeRow.
			m_year = new GText("", 100, 62);
			m_month = new GText("", 100, 62);
			m_day = new GText("", 100, 62);
			m_hour = new GText("", 100, 62);
			m_minute = new GText("", 100, 62);

			m_hpCounterPanel = new GCanvas();

			m_blackCounterValue = new GText();
			m_blackResetButton = new GButton();
			
			m_yellowCounterValue = new GText();
			m_yellowResetButton = new GButton();

			m_vactorCounterValue = new GText();
			m_vactorResetButton = new GButton();

			m_patientDataPanel = new GCanvas();
			m_patientImport = new GButton();
			m_patientImportStatus = new GPictureBox();
			m_patientExport = new GButton();
			m_patientExportStatus = new GPictureBox();

			m_softStartPanel = new GCanvas();
			m_softStartValue = new GText("", 100, 62);

			this.BackColor = Application.Style.BackGrndColor1;

			this.Location	= Application.Style.MainScreen.Location;
			this.Size		= Application.Style.MainScreen.Size;

			// Builds the list and all panels. The list is laid out first inside this call because
			// every panel takes its X position from m_settingList.Right.
			InitializeComponents();

			// The info panel starts visible with a fresh device counter. The remaining panels are
			// hidden so only one occupies the shared right-hand area.
			MakeInfoPanelVisible();

			m_servicePanel.Visible		= false;
			m_languagePanel.Visible		= false;
			m_timePanel.Visible			= false;
			m_hpCounterPanel.Visible	= false;
			m_patientDataPanel.Visible	= false;
			m_softStartPanel.Visible	= false;
		}

		private void InitializeComponents()
		{
			// The list takes the left half of the screen and each panel the other half at its
			// right edge. For example, an 800-wide screen gives a 400-wide list and panels
			// starting at X 400.
			m_settingList.Location								= new Point(0, 0);
			m_settingList.Size									= new Size(Application.Style.MainScreen.Width / 2, Application.Style.MainScreen.Height);
			m_settingList.BorderColor							= Application.Style.BackGrndColor4;
			m_settingList.BorderStyle							= BorderStyle.FixedSingle;
			m_settingList.SelectedIndexChanged					+= new EventHandler(m_settingList_SelectedIndexChanged);
			this.Add(m_settingList);

			// The order of these entries fixes the indices tested in the switch of
			// m_settingList_SelectedIndexChanged: 0 info, 1 service, 2 language, 3 time, 4
			// handpiece counter.
			m_settingList.Add(new TextItem(XmlData.SelectedLanguage.Info_txt));
			m_settingList.Add(new TextItem(XmlData.SelectedLanguage.Service_Information));
			m_settingList.Add(new TextItem(XmlData.SelectedLanguage.Language_txt));
			m_settingList.Add(new TextItem(XmlData.SelectedLanguage.Time_txt));
			m_settingList.Add(new TextItem(XmlData.SelectedLanguage.Handpiece_Counter));

			// The service panel sizes its rows from m_infoPanel.Width, so InitializeInfoPanel has
			// to run before InitializeServicePanel.
			InitializeInfoPanel();
			InitializeServicePanel();
			InitializeLanguagePanel();
			InitializeTimePanel();
			InitializeHpCounterPanel();
			InitializePatientDataPanel();
			InitializeSoftStartPanel();
		}

		private void m_settingList_SelectedIndexChanged(object Sender, EventArgs e)
		{
			// All panels share the same rectangle, so every one is hidden first and then only the
			// selected one is shown. An index matched by no case leaves the whole area empty.
			m_infoPanel.Visible			= false;
			m_servicePanel.Visible		= false;
			m_languagePanel.Visible		= false;
			m_timePanel.Visible			= false;
			m_hpCounterPanel.Visible	= false;
			m_patientDataPanel.Visible	= false;
			m_softStartPanel.Visible	= false;

			switch (m_settingList.SelectedIndex)
			{
				case 0: // Info
					MakeInfoPanelVisible();
					break;
				case 1: // Service
					m_servicePanel.Visible		= true;
					break;
				case 2: // System Language
					m_languagePanel.Visible		= true;
					break;
				case 3: // System Time
					// Entering the time panel takes a new snapshot of the clock and puts it into
					// the value fields. UpdateTimeValues also writes that snapshot to the system
					// clock.
					m_timeNow = DateTime.Now;
					UpdateTimeValues();
					m_timePanel.Visible			= true;
					break;
				case 4: // Handpiece Counter
					// Counters are read from the first parameter record when the panel opens. For
					// example, a HandpieceCounter1 of 1500 shows as "1500", a space, then the
					// localised shocks word.
					m_blackCounterValue.Text	= XmlData.XMLParameters.Params[0].HandpieceCounter1		+ " " + XmlData.SelectedLanguage.Shocks_txt;
					m_yellowCounterValue.Text	= XmlData.XMLParameters.Params[0].HandpieceCounter2		+ " " + XmlData.SelectedLanguage.Shocks_txt;
					m_vactorCounterValue.Text	= XmlData.XMLParameters.Params[0].VactorCounter			+ " " + XmlData.SelectedLanguage.Shocks_txt;

					m_hpCounterPanel.Visible	= true;
					break;
				case 5:	// Soft Start
					// FadeInSpeed is stored in hundredths and shown with up to two decimals in the
					// current culture. For example, 5 gives "0.05" and 100 gives "1"; the decimal
					// separator follows Globals.CurrentCulture.
					m_softStartValue.Text	= ((double)XmlData.XMLParameters.Params[0].FadeInSpeed / 100.0).ToString("0.##", Globals.CurrentCulture);

					m_softStartPanel.Visible	= true;
					break;
			}
		}

		private void InitializeInfoPanel()
		{
			m_infoPanel.Location			= new Point(m_settingList.Right, 0);
			m_infoPanel.Size				= new Size(Application.Style.MainScreen.Width / 2, Application.Style.MainScreen.Height);
			m_infoPanel.BackColor			= Application.Style.BackGrndColor2;
			m_infoPanel.ForeColor			= this.ForeColor;
            m_infoPanel.BorderColor			= Application.Style.BackGrndColor4;
			m_infoPanel.BorderStyle			= BorderStyle.FixedSingle;
			this.Add(m_infoPanel);

			String	strSoftware_version = Assembly.GetExecutingAssembly().GetName().Version.Major + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor +"." + Assembly.GetExecutingAssembly().GetName().Version.Build;

			// Five rows: version, compatibility text, two empty spacer rows, then the device
			// counter caption. The counter value is a separate row added after the loop so that
			// only its text needs updating later.
			String[] strings = new String[5];

			strings[0] = XmlData.SelectedLanguage.Software_Version_txt + ": " + strSoftware_version;
			strings[1] = XmlData.SelectedLanguage.Short_Compatible;
			strings[2] = "";
			strings[3] = "";
			strings[4] = XmlData.SelectedLanguage.Device_Counter_txt + ": ";

			for (int idx = 0; idx < 5; idx++)
			{
				GText text = new GText();
				text.Size									= new Size(m_infoPanel.Width, 30);
				text.MarginLeft								= 10;
				text.MarginTop								= 10;
				text.ForeColor								= Application.Style.BackGrndColor4;
				text.Font									= Globals.Font_Size_2;
				text.Text									= strings[idx];
				m_infoPanel.Add(text);
			}

			// Centred value row under the caption. Only its text changes later, in
			// MakeInfoPanelVisible and Show.
			m_deviceCounterValue.Size						= new Size(m_infoPanel.Width, 30);
			m_deviceCounterValue.MarginLeft					= 10;
			m_deviceCounterValue.MarginTop					= 10;
			m_deviceCounterValue.Font						= Globals.Font_Size_2;
			m_deviceCounterValue.ForeColor					= Application.Style.BackGrndColor4;
			m_deviceCounterValue.TextAlignment				= GContentAlignment.MiddleCenter;
			m_infoPanel.Add(m_deviceCounterValue);
		}

		/// <summary>
		/// Reloads the counter text before showing, so a value changed elsewhere since the last
		/// visit is picked up.
		/// </summary>
		private void MakeInfoPanelVisible()
		{
			m_deviceCounterValue.Text							= XmlData.XMLParameters.Params[0].DeviceCounter.ToString();

			m_infoPanel.Visible									= true;
		}

		private void InitializeServicePanel()
		{
			m_servicePanel.Location							= new Point(m_settingList.Right, 0);
			m_servicePanel.Size								= new Size(Application.Style.MainScreen.Width / 2, Application.Style.MainScreen.Height);
			m_servicePanel.BackColor						= Application.Style.BackGrndColor2;
			m_servicePanel.ForeColor						= this.ForeColor;
            m_servicePanel.BorderColor						= Application.Style.BackGrndColor4;
			m_servicePanel.BorderStyle						= BorderStyle.FixedSingle;
			this.Add(m_servicePanel);

			String	strSoftware_version = Assembly.GetExecutingAssembly().GetName().Version.Major + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor +"." + Assembly.GetExecutingAssembly().GetName().Version.Build;
			// The operating system's major version decides which label the third controller type
			// gets below.
			System.OperatingSystem os = System.Environment.OSVersion;

			// Eight rows are added in the loop below. Slots not assigned in this method stay null.
			String[] strings = new String[8];

			// The EEPROM is probed only for one controller type. Any exception from the probe is
			// swallowed and leaves hasEeprom false, so the EEPROM rows stay unset.
			Boolean hasEeprom = false;
			try
			{
				if (Application.Current_UController_Type == 68287497)
				{
					hasEeprom = Application.Eeprom_Check_Present();
				}
			}
			catch { }

			// The controller type code selects a fixed processor and OS label for the first row. A
			// code matching none of the three comparisons leaves that row null.
			if (Application.Current_UController_Type == 17)
			{
				strings[0] = "PXA270 - WinCE 5";
			}
			else
				if (Application.Current_UController_Type == 8)
				{
					strings[0] = "PXA300 - WinCE 6";
				}
				else
					if (Application.Current_UController_Type == 68287497)
					{
						if (os.Version.Major == 6)
						{
							strings[0] = "Tegra 2 - WinCE 6";
						}
						else
						{
							strings[0] = "Tegra 2 - WinCE 7";
						}
					}

			// Manufacture date, hardware code and serial number are read only when the probe
			// returned true. Slot 2 is left between the date and the hardware code.
			if (hasEeprom)
			{
				strings[1] = "Main Mfg.Date: " + Eeprom.Read_MFG_Date();
				strings[3] = "Main HW Code: " + Eeprom.Read_HW_Code();
				strings[4] = "Main SN: " + Eeprom.Read_SN_Number();
			}

			for (int idx = 0; idx < 8; idx++)
			{
				GText text = new GText();
				text.Size									= new Size(m_infoPanel.Width, 30);
				text.MarginLeft								= 10;
				text.MarginTop								= 10;
				text.ForeColor								= Application.Style.BackGrndColor4;
				text.Font									= Globals.Font_Size_2;
				text.Text									= strings[idx];
				m_servicePanel.Add(text);
			}
		}

		private void InitializeLanguagePanel()
		{
			m_languagePanel.Location				= new Point(m_settingList.Right, 0);
			m_languagePanel.Size					= new Size(Application.Style.MainScreen.Width / 2, Application.Style.MainScreen.Height);
			m_languagePanel.BackColor				= this.BackColor;
			m_languagePanel.ForeColor				= this.ForeColor;
			this.Add(m_languagePanel);

			// The slider is created first because the list width is the panel width minus the
			// slider width, which leaves the slider a strip at the right edge.
			GVSlider	vslider	= new GVSlider(Application.Style.VSliderStyle);

			GListView languageList								= new GListView();
			languageList.Size									= new Size(m_languagePanel.Width - vslider.Width, Application.Style.MainScreen.Height);
			languageList.Location								= new Point(0, 0);
			languageList.BorderColor							= Application.Style.BackGrndColor4;
			languageList.BorderStyle							= BorderStyle.FixedSingle;
			languageList.SelectedIndexChanged					+= new EventHandler(m_settingList_SelectedIndexChanged);
			m_languagePanel.Add(languageList);

			vslider.Location							= new Point(m_languagePanel.Width - vslider.Width, 0);
			vslider.SetHeight(Application.Style.MainScreen.Height);
			m_languagePanel.Add(vslider);

			// Attaches the slider as the list's scroll control.
			languageList.SliderControl							= vslider;

			// One item is added per row of the language string table. Each item's control carries
			// its StringRow in Object, so LanguageItem_Click can recover the language directly
			// from the clicked control.
			for (int idx = 0; idx < XmlData.XMLLanguageStrings.String.Rows.Count; idx++)
			{
				StringRow stringRow						= XmlData.XMLLanguageStrings.String[idx];

				TextItem item							= new TextItem(stringRow.Lang_Name);
				item.Control.Click						+= new MouseEventHandler(LanguageItem_Click);
				item.Control.Object						= stringRow;
				languageList.Add(item);

				if(stringRow.ID == 14)	// hack for Mandarin Chinese
				{
					((TextItemLayout)item.Control).Font		= new Font("simsun", 18, FontStyle.Bold);
				}
				if(stringRow.ID == 16)	// hack for Japanese
				{
					((TextItemLayout)item.Control).Font		= new Font("meiryo", 18, FontStyle.Bold);
				}
				// The item whose ID equals the stored LanguageID is marked selected, so the
				// current language is highlighted on entry. If no ID matches, no item is
				// preselected.
				if (stringRow.ID == XmlData.XMLParameters.Params[0].LanguageID)
				{
					item.Selected						= true;
				}
			}

			// The image is centred vertically and placed at X equal to minus half its width, so it
			// straddles the panel's left edge, which is the list's right edge.
			m_haveACoffee.Image							= Bitmaps.HaveACoffee();
			m_haveACoffee.Location						= new Point(-(m_haveACoffee.Width / 2), m_languagePanel.Height / 2 - m_haveACoffee.Height / 2);
			m_haveACoffee.Visible						= false;
			m_languagePanel.Add(m_haveACoffee);
		}

		/// <summary>
		/// Asks for confirmation before switching. The clicked row travels to the OK handler
		/// through box.Object, and nothing changes if the user cancels.
		/// </summary>
		private void LanguageItem_Click(Object sender, MouseEventArgs e)
		{
			// The sender is the TextItemLayout this handler was attached to in
			// InitializeLanguagePanel; its Object was set to the StringRow there.
			TextItemLayout	item	= (TextItemLayout)sender;

			StringRow stringRow		= (StringRow)item.Object;

			GMessageBox	box			= new GMessageBox(this.Master, XmlData.SelectedLanguage.Language_txt, XmlData.SelectedLanguage.Change_Language_txt + "\n" + XmlData.SelectedLanguage.Are_you_sure_txt, Application.Style.ButtonConfirm, Application.Style.ButtonCancel, Bitmaps.MainPDB.GetImage("Help", Bitmaps.ButtonState.Pressed));
			box.Width									= 500;
			box.Height									= 250;
			box.ForeColor								= Application.Style.BackGrndColor4;
			box.BackColor								= Application.Style.BackGrndColor2;
			box.BorderColor								= Application.Style.BackGrndColor2;
			box.Font									= Globals.Font_Size_1;
			box.Object									= stringRow;
			box.OkClicked								+= new MouseEventHandler(ChangeLangaugeOk_Clicked);
			box.CancelClicked							+= new MouseEventHandler(ChangeLangaugeCancel_Clicked);
			box.Show();
		}

		private void ChangeLangaugeOk_Clicked(Object sender, MouseEventArgs e)
		{
			// Reset receipt, because of change message
			GLib.Globals.g_numOfObjectDestroyed = 0;

			// The dialog's Object carries the StringRow stored by LanguageItem_Click.
			GMessageBox		box								= (GMessageBox)sender;

			StringRow stringRow							= (StringRow)box.Object;

			// The new language is found by indexing the string table with the ID, so this relies
			// on each row's ID equalling its position. For example, choosing the row with ID 3
			// takes String[3].
			XmlData.XMLParameters.Params[0].LanguageID	= stringRow.ID;
			XmlData.SelectedLanguage					= XmlData.XMLLanguageStrings.String[XmlData.XMLParameters.Params[0].LanguageID];

			// The dialog is hidden and the image shown, then the master is invalidated and
			// refreshed. This gets the image painted before the reload below starts.
			box.Hide();
			m_haveACoffee.Visible						= true;
			Master.Invalidate();
			Master.Refresh();

			// Fonts are set up again after SelectedLanguage has changed and before the data files
			// are re-read and the screens rebuilt.
			Globals.SetFontType();

			// The indication, treatment, medical, anatomical and contra-indication files are
			// re-read after the switch. As in the import handler, Merge_Sort_Indications runs
			// right after Read_Fixed_Indications.
			XmlData.Read_Fixed_Indications();
			XmlData.Merge_Sort_Indications();
			XmlData.Read_Treatment_Info_File();
			XmlData.Read_Medical_Info_File();
			XmlData.Read_Anatomical_File();
			XmlData.Read_Contra_Indications_File();

			// The new LanguageID is saved before the screens are rebuilt and the settings screen
			// is shown again.
			XmlData.Write_Parameter_File();
			MainScreen.IntializeScreens();
			MainScreen.SettingsScreen.Show();

			// A full garbage collection runs before the waiting image is hidden.
			GC.Collect();
			m_haveACoffee.Visible						= false;
		}

		private void ChangeLangaugeCancel_Clicked(Object sender, MouseEventArgs e)
		{
			GMessageBox		box						= (GMessageBox)sender;

			box.Hide();
		}

		private void LoadLanguage()
		{
		}

		/// <summary>
		/// Each of the five rows is built by CreateTimeRow with a down button, the value field and
		/// an up button. The buttons stay local because only their click handlers are needed
		/// afterwards.
		/// </summary>
		private void InitializeTimePanel()
		{
			m_timePanel.Location					= new Point(m_settingList.Right, 0);
			m_timePanel.Size						= new Size(Application.Style.MainScreen.Width / 2, Application.Style.MainScreen.Height);
			m_timePanel.BackColor					= Application.Style.BackGrndColor2;
			m_timePanel.ForeColor					= this.ForeColor;
            m_timePanel.BorderColor					= Application.Style.BackGrndColor4;
			m_timePanel.BorderStyle					= BorderStyle.FixedSingle;
			this.Add(m_timePanel);

			GButton yearDn					= new GButton(Application.Style.ButtonValueDown);
			yearDn.Click					+= new MouseEventHandler(yearDown_Click);
			GButton yearUp					= new GButton(Application.Style.ButtonValueUp);
			yearUp.Click					+= new MouseEventHandler(yearUp_Click);
			m_timePanel.Add(CreateTimeRow(XmlData.SelectedLanguage.Year_txt, ref yearUp, ref m_year, ref yearDn));

			GButton monthDn					= new GButton(Application.Style.ButtonValueDown);
			monthDn.Click					+= new MouseEventHandler(monthDown_Click);
			GButton monthUp					= new GButton(Application.Style.ButtonValueUp);
			monthUp.Click					+= new MouseEventHandler(monthUp_Click);
			m_timePanel.Add(CreateTimeRow(XmlData.SelectedLanguage.Month_txt, ref monthUp, ref m_month, ref monthDn));

			GButton dayDn					= new GButton(Application.Style.ButtonValueDown);
			dayDn.Click						+= new MouseEventHandler(dayDown_Click);
			GButton dayUp					= new GButton(Application.Style.ButtonValueUp);
			dayUp.Click						+= new MouseEventHandler(dayUp_Click);
			m_timePanel.Add(CreateTimeRow(XmlData.SelectedLanguage.Day_txt, ref dayUp, ref m_day, ref dayDn));
			
			GButton hourDn					= new GButton(Application.Style.ButtonValueDown);
			hourDn.Click					+= new MouseEventHandler(hourDown_Click);
			GButton hourUp					= new GButton(Application.Style.ButtonValueUp);
			hourUp.Click					+= new MouseEventHandler(hourUp_Click);
			m_timePanel.Add(CreateTimeRow(XmlData.SelectedLanguage.Hour_txt, ref hourUp, ref m_hour, ref hourDn));

			GButton minuteDn				= new GButton(Application.Style.ButtonValueDown);
			minuteDn.Click					+= new MouseEventHandler(minuteDown_Click);
			GButton minuteUp				= new GButton(Application.Style.ButtonValueUp);
			minuteUp.Click					+= new MouseEventHandler(minuteUp_Click);
			m_timePanel.Add(CreateTimeRow(XmlData.SelectedLanguage.Minute_txt, ref minuteUp, ref m_minute, ref minuteDn));
		}

		/// <summary>
		/// Each of the ten time handlers shifts m_timeNow by one unit with the DateTime Add methods
		/// and then calls UpdateTimeValues. Every press therefore changes the system clock
		/// immediately.
		/// </summary>
		private void yearDown_Click(Object sender, MouseEventArgs e)
		{
			// AddYears on 29 February into a non-leap year gives 28 February. Going past year 9999
			// or before year 1 throws ArgumentOutOfRangeException.
			m_timeNow				= m_timeNow.AddYears(-1);

			UpdateTimeValues();
		}

		private void yearUp_Click(Object sender, MouseEventArgs e)
		{
			m_timeNow				= m_timeNow.AddYears(1);

			UpdateTimeValues();
		}

		private void monthDown_Click(Object sender, MouseEventArgs e)
		{
			// AddMonths keeps the day where it can and clamps it otherwise. For example, 31 March
			// minus one month gives 28 or 29 February.
			m_timeNow				= m_timeNow.AddMonths(-1);

			UpdateTimeValues();
		}

		private void monthUp_Click(Object sender, MouseEventArgs e)
		{
			m_timeNow				= m_timeNow.AddMonths(1);

			UpdateTimeValues();
		}

		private void dayDown_Click(Object sender, MouseEventArgs e)
		{
			m_timeNow				= m_timeNow.AddDays(-1);

			UpdateTimeValues();
		}

		private void dayUp_Click(Object sender, MouseEventArgs e)
		{
			// Days, hours and minutes carry into larger units. For example, 23:59 plus one minute
			// becomes 00:00 on the next day.
			m_timeNow				= m_timeNow.AddDays(1);

			UpdateTimeValues();
		}

		private void hourDown_Click(Object sender, MouseEventArgs e)
		{
			m_timeNow				= m_timeNow.AddHours(-1);

			UpdateTimeValues();
		}

		private void hourUp_Click(Object sender, MouseEventArgs e)
		{
			m_timeNow				= m_timeNow.AddHours(1);

			UpdateTimeValues();
		}

		private void minuteDown_Click(Object sender, MouseEventArgs e)
		{
			m_timeNow				= m_timeNow.AddMinutes(-1);

			UpdateTimeValues();
		}

		private void minuteUp_Click(Object sender, MouseEventArgs e)
		{
			m_timeNow				= m_timeNow.AddMinutes(1);

			UpdateTimeValues();
		}

		/// <summary>
		/// Redraws all five fields from m_timeNow, not only the changed one, because one step can
		/// alter several parts; then writes m_timeNow to the system clock. Numbers are shown
		/// without leading zeros, so 5 minutes appears as "5".
		/// </summary>
		private void UpdateTimeValues()
		{
			m_year.Text				= m_timeNow.Year.ToString();
			m_month.Text			= m_timeNow.Month.ToString();
			m_day.Text				= m_timeNow.Day.ToString();
			m_hour.Text				= m_timeNow.Hour.ToString();
			m_minute.Text			= m_timeNow.Minute.ToString();

			SystemTime.SetTime(m_timeNow);
		}

		/// <summary>
		/// Lays out one row left to right: a 100-wide right-aligned label with a 15 margin, the
		/// down button, the value text, then the up button. The passed value and buttons are only
		/// configured here, not replaced.
		/// </summary>
		private GHLayout CreateTimeRow(String label, ref GButton up, ref GText value, ref GButton down)
		{
			GHLayout	row			= new GHLayout();
			row.MarginTop			= 20;
			row.Height				= 62;

			GText text				= new GText(label, 100, 62);
			text.Font				= Globals.Font_Size_2;
			text.ForeColor			= Application.Style.BackGrndColor4;
			text.TextAlignment		= GContentAlignment.MiddleRight;
			text.MarginRight		= 15;
			row.Add(text);

			down.PushButton			= true;
			row.Add(down);

			value.Font				= Globals.Font_Size_2;
			value.ForeColor			= Application.Style.BackGrndColor4;
			value.TextAlignment		= GContentAlignment.MiddleLeft;
			row.Add(value);

			up.PushButton			= true;
			row.Add(up);

			return row;
		}

		/// <summary>
		/// Stacks the black handpiece label, value and centred reset button, then the same three
		/// for the vactor counter, all with absolute positions.
		/// </summary>
		private void InitializeHpCounterPanel()
		{
			m_hpCounterPanel.Location						= new Point(m_settingList.Right, 0);
			m_hpCounterPanel.Size							= new Size(Application.Style.MainScreen.Width / 2, Application.Style.MainScreen.Height);
			m_hpCounterPanel.BackColor						= Application.Style.BackGrndColor2;
			m_hpCounterPanel.ForeColor						= this.ForeColor;
            m_hpCounterPanel.BorderColor					= Application.Style.BackGrndColor4;
			m_hpCounterPanel.BorderStyle					= BorderStyle.FixedSingle;
			this.Add(m_hpCounterPanel);

			int							left;
			int							right;
			int							top;

			// left, right and top track where the next control goes. right holds the X value given
			// to the next control, not a right edge.
			left							= 0;
			right							= 0;
			top								= 0;

			GText	blackLabel					= new GText(XmlData.SelectedLanguage.Black_Handpiece_txt, m_hpCounterPanel.Width, 30);
			blackLabel.Location					= new Point(right, top);
			blackLabel.Font						= Globals.Font_Size_2;
			blackLabel.ForeColor					= Application.Style.BackGrndColor4;
			blackLabel.TextAlignment				= GContentAlignment.MiddleLeft;
			m_hpCounterPanel.Add(blackLabel);
			// Each row advances top by its height plus a 10 gap. For example, the 30-high label
			// moves top from 0 to 40.
			top								+= blackLabel.Height + 10;

			m_blackCounterValue.Size		= new Size(m_hpCounterPanel.Width, 30);
			m_blackCounterValue.X			= right;
			m_blackCounterValue.Y			= top;
			m_blackCounterValue.Font		= Globals.Font_Size_2;
			m_blackCounterValue.ForeColor	= Application.Style.BackGrndColor4;
			m_blackCounterValue.TextAlignment = GContentAlignment.MiddleLeft;
			m_hpCounterPanel.Add(m_blackCounterValue);
			top								+= m_blackCounterValue.Height + 10;
			// Centres the 120-wide reset button; a 400-wide panel gives X 140. right is set back
			// to left afterwards, so the next rows start at X 0.
			right							= (m_hpCounterPanel.Width - 120) / 2;

			m_blackResetButton.Style		= m_buttonStyle;
			m_blackResetButton.Size			= new Size(120, 40);
			m_blackResetButton.X			= right;
			m_blackResetButton.Y			= top;
			m_blackResetButton.Label		= XmlData.SelectedLanguage.Reset_txt;
			m_blackResetButton.Font			= Globals.Font_Size_2;
			m_blackResetButton.PushButton	= true;
			m_blackResetButton.Click		+= new MouseEventHandler(BlackCounterReset_Click);
			m_hpCounterPanel.Add(m_blackResetButton);

			right							= left;
			// A 30 gap separates the two blocks. With the heights above, the vactor label lands at
			// Y 150 (40 + 40 + 40 + 30).
			top								+= m_blackResetButton.Height + 30;

			GText	vactorLabel					= new GText(XmlData.SelectedLanguage.HP_VActorCounter_txt, m_hpCounterPanel.Width, 30);
			vactorLabel.Location					= new Point(0, top);
			vactorLabel.Font						= Globals.Font_Size_2;
			vactorLabel.ForeColor				= Application.Style.BackGrndColor4;
			vactorLabel.TextAlignment			= GContentAlignment.MiddleLeft;
			m_hpCounterPanel.Add(vactorLabel);
			top								+= vactorLabel.Height + 10;

			m_vactorCounterValue.Size		= new Size(m_hpCounterPanel.Width, 30);
			m_vactorCounterValue.X			= right;
			m_vactorCounterValue.Y			= top;
			m_vactorCounterValue.Font		= Globals.Font_Size_2;
			m_vactorCounterValue.ForeColor	= Application.Style.BackGrndColor4;
			m_vactorCounterValue.TextAlignment = GContentAlignment.MiddleLeft;
			m_hpCounterPanel.Add(m_vactorCounterValue);
			// Centres the button within the value row's width, which equals the panel width.
			right							= (m_vactorCounterValue.Width - 120) / 2;
			top								+= m_blackCounterValue.Height + 10;

			m_vactorResetButton.Style		= m_buttonStyle;
			m_vactorResetButton.Size		= new Size(120, 40);
			m_vactorResetButton.X			= right;
			m_vactorResetButton.Y			= top;
			m_vactorResetButton.Label		= XmlData.SelectedLanguage.Reset_txt;
			m_vactorResetButton.Font		= Globals.Font_Size_2;
			m_vactorResetButton.PushButton	= true;
			m_vactorResetButton.ForeColor	= Application.Style.BackGrndColor2;
			m_vactorResetButton.Click		+= new MouseEventHandler(VactorCounterReset_Click);
			m_hpCounterPanel.Add(m_vactorResetButton);
		}

		/// <summary>
		/// Shows a confirmation dialog. The counter is cleared only in the OK handler; cancel just
		/// hides the box.
		/// </summary>
		private void BlackCounterReset_Click(Object sender, MouseEventArgs e)
		{
			GMessageBox	box					= new GMessageBox(this.Master, XmlData.SelectedLanguage.Black_Handpiece_txt + " " + XmlData.SelectedLanguage.Reset_txt, XmlData.SelectedLanguage.ResetPulsCounterQuestion, Application.Style.ButtonConfirm, Application.Style.ButtonCancel, Bitmaps.MainPDB.GetImage("Help", Bitmaps.ButtonState.Pressed));
			box.Width							= 500;
			box.Height							= 250;
			box.ForeColor						= Application.Style.BackGrndColor4;
			box.BackColor						= Application.Style.BackGrndColor2;
			box.BorderColor						= Application.Style.BackGrndColor2;
			box.Font							= Globals.Font_Size_1;
			box.OkClicked						+= new MouseEventHandler(BlackResetCounterOk_Clicked);
			box.CancelClicked					+= new MouseEventHandler(BlackResetCounterCancel_Clicked);
			box.Show();
		}

		private void BlackResetCounterOk_Clicked(Object sender, MouseEventArgs e)
		{
			GMessageBox		box								= (GMessageBox)sender;

			// Clearing the counter also sets Hp1RevisionComfirmed to false. The label is updated
			// directly and the parameters saved before the box is hidden.
			XmlData.XMLParameters.Params[0].HandpieceCounter1		= 0;
			XmlData.XMLParameters.Params[0].Hp1RevisionComfirmed	= false;
			m_blackCounterValue.Text						= "0 " + XmlData.SelectedLanguage.Shocks_txt;
			XmlData.Write_Parameter_File();

			box.Hide();
		}

		private void BlackResetCounterCancel_Clicked(Object sender, MouseEventArgs e)
		{
			GMessageBox		box						= (GMessageBox)sender;

			box.Hide();
		}

		/// <summary>
		/// Same confirmation pattern as the black handpiece, acting on HandpieceCounter2 and
		/// Hp2RevisionComfirmed.
		/// </summary>
		private void YellowCounterReset_Click(Object sender, MouseEventArgs e)
		{
			GMessageBox	box							= new GMessageBox(this.Master, XmlData.SelectedLanguage.Yellow_Handpiece_txt + " " + XmlData.SelectedLanguage.Reset_txt, XmlData.SelectedLanguage.ResetPulsCounterQuestion, Application.Style.ButtonConfirm, Application.Style.ButtonCancel, Bitmaps.MainPDB.GetImage("Help", Bitmaps.ButtonState.Pressed));
			box.Width								= 500;
			box.Height								= 250;
			box.ForeColor							= Application.Style.BackGrndColor4;
			box.BackColor							= Application.Style.BackGrndColor2;
			box.BorderColor							= Application.Style.BackGrndColor2;
			box.Font								= Globals.Font_Size_1;
			box.OkClicked							+= new MouseEventHandler(YellowResetCounterOk_Clicked);
			box.CancelClicked						+= new MouseEventHandler(YellowResetCounterCancel_Clicked);
			box.Show();
		}

		private void YellowResetCounterOk_Clicked(Object sender, MouseEventArgs e)
		{
			GMessageBox		box								= (GMessageBox)sender;

			XmlData.XMLParameters.Params[0].HandpieceCounter2		= 0;
			XmlData.XMLParameters.Params[0].Hp2RevisionComfirmed	= false;
			m_yellowCounterValue.Text						= "0 " + XmlData.SelectedLanguage.Shocks_txt;
			XmlData.Write_Parameter_File();

			box.Hide();
		}

		private void YellowResetCounterCancel_Clicked(Object sender, MouseEventArgs e)
		{
			GMessageBox		box						= (GMessageBox)sender;

			box.Hide();
		}

		private void VactorCounterReset_Click(Object sender, MouseEventArgs e)
		{
			GMessageBox	box							= new GMessageBox(this.Master, XmlData.SelectedLanguage.HP_VActorCounter_txt + " " + XmlData.SelectedLanguage.Reset_txt, XmlData.SelectedLanguage.ResetPulsCounterQuestion, Application.Style.ButtonConfirm, Application.Style.ButtonCancel, Bitmaps.MainPDB.GetImage("Help", Bitmaps.ButtonState.Pressed));
			box.Width								= 500;
			box.Height								= 250;
			box.ForeColor							= Application.Style.BackGrndColor4;
			box.BackColor							= Application.Style.BackGrndColor2;
			box.BorderColor							= Application.Style.BackGrndColor2;
			box.Font								= Globals.Font_Size_1;
			box.OkClicked							+= new MouseEventHandler(VactorResetCounterOk_Clicked);
			box.CancelClicked						+= new MouseEventHandler(VactorResetCounterCancel_Clicked);
			box.Show();
		}

		private void VactorResetCounterOk_Clicked(Object sender, MouseEventArgs e)
		{
			GMessageBox		box							= (GMessageBox)sender;

			// Unlike the handpiece resets, this clears only the counter and changes no revision
			// flag.
			XmlData.XMLParameters.Params[0].VactorCounter	= 0;
			m_vactorCounterValue.Text					= "0 " + XmlData.SelectedLanguage.Shocks_txt;
			XmlData.Write_Parameter_File();

			box.Hide();
		}

		private void VactorResetCounterCancel_Clicked(Object sender, MouseEventArgs e)
		{
			GMessageBox		box						= (GMessageBox)sender;

			box.Hide();
		}

		/// <summary>
		/// Places, top to bottom, the import icon, import button, export icon and export button.
		/// The vertical gaps are derived from the panel height and the buttons are 150 by 50 and
		/// centred.
		/// </summary>
		private void InitializePatientDataPanel()
		{
			m_patientDataPanel.Location						= new Point(m_settingList.Right, 0);
			m_patientDataPanel.Size							= new Size(Application.Style.MainScreen.Width / 2, Application.Style.MainScreen.Height);
			m_patientDataPanel.BackColor					= Application.Style.BackGrndColor2;
			m_patientDataPanel.ForeColor					= this.ForeColor;
            m_patientDataPanel.BorderColor					= Application.Style.BackGrndColor4;
			m_patientDataPanel.BorderStyle					= BorderStyle.FixedSingle;
			this.Add(m_patientDataPanel);

			// buttonX centres a 150-wide button; a 400-wide panel gives 125. x is then reused for
			// the icon positions.
			int x							= (m_patientDataPanel.Width- 150) / 2;
			int buttonX							= x;

			// The gap is a fifth of the height minus 100. A 480-high panel gives 76, placing the
			// import icon at Y 76, the import button at 152, the export icon at 278 (152 + 50 +
			// 76) and the export button at 354.
			int yOffset						= (m_patientDataPanel.Height - 100) / 5;
			int y							= yOffset;

			x								= Bitmaps.Import().Width;
			x								= (m_patientDataPanel.Width - x) / 2;

			GPictureBox		impBox			= new GPictureBox();
			impBox.Image					= Bitmaps.Import();
			impBox.X						= x;
			impBox.Y						= y;
			m_patientDataPanel.Add(impBox);

			// The status icon sits 10 to the right of the import icon and stays hidden until an
			// import finishes.
			x								+= impBox.Width + 10;

			m_patientImportStatus.Image		= Bitmaps.MainPDB.GetImage("Failed", Bitmaps.ButtonState.Normal);
			m_patientImportStatus.X			= x;
			m_patientImportStatus.Y			= y;
			m_patientImportStatus.Visible	= false;
			m_patientImportStatus.Object	= 0;
			m_patientDataPanel.Add(m_patientImportStatus);

			x								= buttonX;
			y								+= yOffset;

			m_patientImport.Style			= m_buttonStyle;
			m_patientImport.Size			= new Size(150, 50);
			m_patientImport.X				= x;
			m_patientImport.Y				= y;
			m_patientImport.Label			= XmlData.SelectedLanguage.Import_Txt;
			m_patientImport.Font			= Globals.Font_Size_2;
			m_patientImport.PushButton		= true;
			m_patientImport.Click			+= new MouseEventHandler(PatientImport_Click);
			m_patientDataPanel.Add(m_patientImport);

			x								= Bitmaps.Export().Width;
			x								= (m_patientDataPanel.Width - x) / 2;
			y								+= 50 + yOffset;

			GPictureBox		expBox			= new GPictureBox();
			expBox.Image					= Bitmaps.Export();
			expBox.X						= x;
			expBox.Y						= y;
			m_patientDataPanel.Add(expBox);

			x								+= expBox.Width + 10;

			// The export status image is replaced with pass or failed on every export.
			m_patientExportStatus.Image		= Bitmaps.MainPDB.GetImage("Pass", Bitmaps.ButtonState.Normal);
			m_patientExportStatus.X			= x;
			m_patientExportStatus.Y			= y;
			m_patientExportStatus.Visible	= false;
			m_patientExportStatus.Object	= 0;
			m_patientDataPanel.Add(m_patientExportStatus);

			x								= buttonX;
			y								+= yOffset;

			m_patientExport.Style			= m_buttonStyle;
			m_patientExport.Size			= new Size(150, 50);
			m_patientExport.X				= x;
			m_patientExport.Y				= y;
			m_patientExport.Label			= XmlData.SelectedLanguage.Export_Txt;
			m_patientExport.Font			= Globals.Font_Size_2;
			m_patientExport.PushButton		= true;
			m_patientExport.Click			+= new MouseEventHandler(PatientExport_Click);
			m_patientDataPanel.Add(m_patientExport);
		}

		/// <summary>
		/// Hides the previous result, then asks for confirmation before importing.
		/// </summary>
		private void PatientImport_Click(Object sender, MouseEventArgs e)
		{
			m_patientImportStatus.Visible	= false;

			GMessageBox	box					= new GMessageBox(this.Master, XmlData.SelectedLanguage.OverwritePatients_txt, XmlData.SelectedLanguage.OverwritePatients1_msg + "\n" + XmlData.SelectedLanguage.Are_you_sure_txt, Application.Style.ButtonConfirm, Application.Style.ButtonCancel, Bitmaps.MainPDB.GetImage("Exclamation", Bitmaps.ButtonState.Pressed));
			box.Width						= 500;
			box.Height						= 250;
			box.ForeColor					= Application.Style.BackGrndColor4;
			box.BackColor					= Application.Style.BackGrndColor2;
			box.BorderColor					= Application.Style.BackGrndColor2;
			box.Font						= Globals.Font_Size_1;
			box.OkClicked					+= new MouseEventHandler(ImportPatientOk_Clicked);
			box.CancelClicked				+= new MouseEventHandler(ImportPatientCancel_Clicked);
			box.Show();
		}

		private void ImportPatientOk_Clicked(Object sender, MouseEventArgs e)
		{
			GMessageBox		box						= (GMessageBox)sender;

			// The dialog is hidden before the import chain starts.
			box.Hide();

			// Four imports run in order: patients, archived patients, indications, archived
			// indications. The first negative result stops the chain and shows the failed icon,
			// and earlier steps that succeeded are not undone.
			Import	import						= new Import();
			Int32	res							= import.ImportPatients();
			
			if (res < 0)
			{
				m_patientImportStatus.Visible	= true;
				m_patientImportStatus.Image		= Bitmaps.MainPDB.GetImage("Failed", Bitmaps.ButtonState.Normal);
				return;
			}

			res									= import.ImportArchivedPatients();
			
			if (res < 0)
			{
				m_patientImportStatus.Visible	= true;
				m_patientImportStatus.Image		= Bitmaps.MainPDB.GetImage("Failed", Bitmaps.ButtonState.Normal);
				return;
			}

			res									= import.ImportIndications();
			
			if (res < 0)
			{
				m_patientImportStatus.Visible	= true;
				m_patientImportStatus.Image		= Bitmaps.MainPDB.GetImage("Failed", Bitmaps.ButtonState.Normal);
				return;
			}

			res									= import.ImportArchivedIndications();
			
			if (res < 0)
			{
				m_patientImportStatus.Visible	= true;
				m_patientImportStatus.Image		= Bitmaps.MainPDB.GetImage("Failed", Bitmaps.ButtonState.Normal);
				return;
			}

			// Only after all four imports succeed are the in-memory data re-read from disk and the
			// pass icon shown.
			XmlData.Read_Patients();
			XmlData.Read_Archived_Patients();
			XmlData.Read_Fixed_Indications();
			XmlData.Merge_Sort_Indications();
			m_patientImportStatus.Visible		= true;
			m_patientImportStatus.Image			= Bitmaps.MainPDB.GetImage("Pass", Bitmaps.ButtonState.Normal);
		}

		private void ImportPatientCancel_Clicked(Object sender, MouseEventArgs e)
		{
			GMessageBox		box						= (GMessageBox)sender;

			box.Hide();
		}

		/// <summary>
		/// Copies up to four local directories to the USB folder, replacing each target folder
		/// first. A failed copy only sets copyFailed, so the remaining files are still tried.
		/// </summary>
		private void PatientExport_Click(Object sender, MouseEventArgs e)
		{
			m_patientExportStatus.Visible	= false;
			bool			copyFailed	= false;

			// Each block runs only when both the USB folder and its source directory exist. A
			// missing source is skipped and does not count as a failure.
			if (Directory.Exists(Globals.USBFolder) && Directory.Exists(Globals.PatientsDir))
			{
				//remove Patients Folder if exist
				if (Directory.Exists(Globals.USBFolder + @"\Patients"))
				{
					// Deleting the Patients folder also removes the Archive folder inside it. This
					// block therefore has to run before the archive block, which recreates Archive
					// inside the new folder.
					XmlData.RecursiveDelete(Globals.USBFolder + @"\Patients");
				}

				// Create new folder
				Directory.CreateDirectory(Globals.USBFolder + @"\Patients");

				// Export all files from Patients directory
				String[]		files		= Directory.GetFiles(Globals.PatientsDir);
				foreach (String s in files)
				{
					try
					{
						// Directory.GetFiles lists only top-level files, so subdirectories of the
						// source are not copied. The true argument overwrites existing files.
						File.Copy(s, Globals.USBFolder + @"\Patients\" + Path.GetFileName(s), true);
					}
					catch (Exception)
					{
						//--> The export is reported as failed.
						copyFailed = true;
					}
				} // end foreach
			} // end if usbFolder

			// The archive goes into a subfolder of the freshly created Patients folder on the USB
			// drive.
			if (Directory.Exists(Globals.USBFolder) && Directory.Exists(Globals.PatientsArchiveDir))
			{
				//remove PatientsArchive Folder if exist
				if (Directory.Exists(Globals.USBFolder + @"\Patients\Archive"))
				{
					XmlData.RecursiveDelete(Globals.USBFolder + @"\Patients\Archive");
				}

				// Create new folder
				Directory.CreateDirectory(Globals.USBFolder + @"\Patients\Archive");

				// Export all files from PatientsArchive directory
				String[]		files		= Directory.GetFiles(Globals.PatientsArchiveDir);
				foreach (String s in files)
				{
					try
					{
						File.Copy(s, Globals.USBFolder + @"\Patients\Archive\" + Path.GetFileName(s), true);
					}
					catch (Exception)
					{
						//--> The export is reported as failed.
						copyFailed = true;
					}
				} // end foreach
			} // end if usbFolder

			// The Indications folder follows the same rule as Patients: it is removed and
			// recreated before its Archive subfolder is handled below.
			if (Directory.Exists(Globals.USBFolder) && Directory.Exists(Globals.CustomIndicationsDir))
			{
				//remove Custom Indications Folder if exist
				if (Directory.Exists(Globals.USBFolder + @"\Indications"))
				{
					XmlData.RecursiveDelete(Globals.USBFolder + @"\Indications");
				}

				// Create new folder
				Directory.CreateDirectory(Globals.USBFolder + @"\Indications");

				// Export all files from Custom Indications directory
				String[]		files		= Directory.GetFiles(Globals.CustomIndicationsDir);
				foreach (String s in files)
				{
					try
					{
						File.Copy(s, Globals.USBFolder + @"\Indications\" + Path.GetFileName(s), true);
					}
					catch (Exception)
					{
						//--> The export is reported as failed.
						copyFailed = true;
					}
				} // end foreach
			} // end if usbFolder

			if (Directory.Exists(Globals.USBFolder) && Directory.Exists(Globals.IndicationsArchiveDir))
			{
				//remove Indications Archive Folder if exist
				if (Directory.Exists(Globals.USBFolder + @"\Indications\Archive"))
				{
					XmlData.RecursiveDelete(Globals.USBFolder + @"\Indications\Archive");
				}

				// Create new folder
				Directory.CreateDirectory(Globals.USBFolder + @"\Indications\Archive");

				// Export all files from Indications Archive directory
				String[]		files		= Directory.GetFiles(Globals.IndicationsArchiveDir);
				foreach (String s in files)
				{
					try
					{
						File.Copy(s, Globals.USBFolder + @"\Indications\Archive\" + Path.GetFileName(s), true);
					}
					catch (Exception)
					{
						//--> The export is reported as failed.
						copyFailed = true;
					}
				} // end foreach
			} // end if usbFolder

			// Pass requires the USB folder to exist and no copy to have failed. Exceptions from
			// deleting or creating folders are not caught here and leave the status icon hidden.
			if (Directory.Exists(Globals.USBFolder) && !copyFailed)
			{
				m_patientExportStatus.Visible	= true;
				m_patientExportStatus.Image		= Bitmaps.MainPDB.GetImage("Pass", Bitmaps.ButtonState.Normal);
			}
			else
			{
				m_patientExportStatus.Visible	= true;
				m_patientExportStatus.Image		= Bitmaps.MainPDB.GetImage("Failed", Bitmaps.ButtonState.Normal);
			}
		}

		/// <summary>
		/// Uses a fixed layout: the down button at X 75, the value centred, the up button 75 from
		/// the right edge, all at Y 150, with the unit caption 10 below the up button.
		/// </summary>
		private void InitializeSoftStartPanel()
		{
			m_softStartPanel.Location						= new Point(m_settingList.Right, 0);
			m_softStartPanel.Size							= new Size(Application.Style.MainScreen.Width / 2, Application.Style.MainScreen.Height);
			m_softStartPanel.BackColor						= Application.Style.BackGrndColor2;
			m_softStartPanel.ForeColor						= this.ForeColor;
            m_softStartPanel.BorderColor					= Application.Style.BackGrndColor4;
			m_softStartPanel.BorderStyle					= BorderStyle.FixedSingle;
			this.Add(m_softStartPanel);

			GButton	down							= new GButton(Application.Style.ButtonValueDown);
			down.X									= 75;
			down.Y									= 150;
			down.PushButton							= true;
			down.Click								+= new MouseEventHandler(SoftStartDown_Click);
			m_softStartPanel.Add(down);

			m_softStartValue.X						= (m_softStartPanel.Width - m_softStartValue.Width) / 2;
			m_softStartValue.Y						= 150;
			m_softStartValue.Font					= Globals.Font_Size_2;
			m_softStartValue.ForeColor				= Application.Style.BackGrndColor4;
			m_softStartValue.TextAlignment			= GContentAlignment.MiddleLeft;
			m_softStartPanel.Add(m_softStartValue);

			GButton	up							= new GButton(Application.Style.ButtonValueUp);
			up.X									= m_softStartPanel.Width - up.Width - 75;
			up.Y									= 150;
			up.PushButton							= true;
			up.Click								+= new MouseEventHandler(SoftStartUp_Click);
			m_softStartPanel.Add(up);

			GText	unit							= new GText(XmlData.SelectedLanguage.Bar_txt + " / " + XmlData.SelectedLanguage.Sec_txt, 200, 62);
			unit.X									= (m_softStartPanel.Width - unit.Width) / 2;
			unit.Y									= 150 + up.Height + 10;
			unit.Font								= Globals.Font_Size_2;
			unit.ForeColor							= Application.Style.BackGrndColor4;
			unit.TextAlignment						= GContentAlignment.MiddleLeft;
			m_softStartPanel.Add(unit);
		}

		private void SoftStartDown_Click(Object sender, MouseEventArgs e)
		{
			// Stepping down subtracts 10 but stops at 5: 100 → 90 … 20 → 10 → 5, and 5 stays 5.
			// Values up to 10 jump straight to 5, so 8 gives 5.
			if (XmlData.XMLParameters.Params[0].FadeInSpeed <= 10)
			{
				XmlData.XMLParameters.Params[0].FadeInSpeed	= 5;
			}
			else
			{
				XmlData.XMLParameters.Params[0].FadeInSpeed	-= 10;
			}

			// Refreshes the display with the same formatting as the list handler (90 shows "0.9")
			// and saves the parameter file at once.
			m_softStartValue.Text	= ((double)XmlData.XMLParameters.Params[0].FadeInSpeed / 100.0).ToString("0.##", Globals.CurrentCulture);
			XmlData.Write_Parameter_File();
		}

		private void SoftStartUp_Click(Object sender, MouseEventArgs e)
		{
			// Stepping up from below 10 goes to 10 first, so 5 → 10, then by tens up to 100. At
			// 100 or above the value is left unchanged.
			if (XmlData.XMLParameters.Params[0].FadeInSpeed < 10)
			{
				XmlData.XMLParameters.Params[0].FadeInSpeed	= 10;
			}
			else
				if (XmlData.XMLParameters.Params[0].FadeInSpeed < 100)
				{
					XmlData.XMLParameters.Params[0].FadeInSpeed	+= 10;
				}

			m_softStartValue.Text = ((double)XmlData.XMLParameters.Params[0].FadeInSpeed / 100.0).ToString("0.##", Globals.CurrentCulture);
			XmlData.Write_Parameter_File();
		}

		#endregion

		#region Member methods

		/// <summary>
		/// Resets the screen on each entry. Home is the only visible button of the three touched,
		/// the title is set, the time snapshot is renewed, and the first list entry is selected.
		/// </summary>
		public override void Show()
		{
			this.MainScreen.NavBar.SettingsButton.Visible		= false;
			this.MainScreen.NavBar.InfoButton.Visible			= false;
			this.MainScreen.NavBar.HomeButton.Visible			= true;
			this.MainScreen.NavBar.Title						= XmlData.SelectedLanguage.Settings_txt;

			m_timeNow											= DateTime.Now;

			// The panel visibility is set explicitly below, so the result does not depend on
			// whether changing SelectedIndex raises the list's change event.
			m_settingList.SelectedIndex							= 0;

			m_deviceCounterValue.Text							= XmlData.XMLParameters.Params[0].DeviceCounter.ToString();

			m_infoPanel.Visible									= true;
			m_servicePanel.Visible								= false;
			m_languagePanel.Visible								= false;
			m_timePanel.Visible									= false;
			m_hpCounterPanel.Visible							= false;
			m_patientDataPanel.Visible							= false;

			m_softStartPanel.Visible							= false;

			// base.Show runs last, after the navigation bar and panels are prepared.
			base.Show();
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// The base handler runs first. Home then opens the menu screen, and other buttons get only
		/// the base behaviour.
		/// </summary>
		protected override void OnNavBarClicked(ShockMaster.Screens.Controls.Navbar.Button button)
		{
			base.OnNavBarClicked (button);

			if (button == ShockMaster.Screens.Controls.Navbar.Button.Home)
			{
				MainScreen.MenuScreen.Show();
			}
		}

		#endregion
	}
}
