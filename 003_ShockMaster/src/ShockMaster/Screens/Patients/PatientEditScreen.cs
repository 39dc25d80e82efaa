/*
 * Collects a patient's details on a touch screen across three pages of text boxes (name, birthday
 * and phone; street address; remarks and other notes), with one on-screen keyboard shared by every
 * box. Whichever box gains focus becomes the keyboard's target: its text is loaded into the
 * keyboard, and each keyboard change is written back into that box. Next and previous buttons
 * switch which page canvas is visible. The keyboard's OK and Cancel raise events so the owner can
 * read the values through the string properties, and OK raises a different event depending on
 * Mode. The Width and Height setters re-run the layout so the keyboard stays at the bottom and the
 * pages fill the space above it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GLib.UI;
using GLib.UI.Layout;
using GLib.UI.Keyboard;

using static ShockMaster.Datafiles.Patients;

namespace ShockMaster.Screens.Patients
{
	/// <summary>
	/// All controls are built in the constructor. A caller sets Mode (Edit by default) and the
	/// field properties, then calls Show, which always returns to the first page.
	/// </summary>
	public class PatientEditScreen : SubScreen
	{
		#region ENUMS

		/// <summary>
		/// Chooses which event the keyboard's OK button raises: Edit raises EditOkClicked and New
		/// raises NewOkClicked.
		/// </summary>
		public enum PatientEditMode
		{
			Edit,
			New,
		}

		#endregion

		#region INSTANCE VARIAVBLES

		/// <summary>
		/// One keyboard serves all eleven text boxes. It is added to the screen after the three
		/// page canvases and positioned by UpdateScreen.
		/// </summary>
		private GKeyboard m_keyboard;

		/// <summary>
		/// The Visible flags of these buttons follow the current page: previous is hidden on page
		/// one and next is hidden on page three.
		/// </summary>
		private GButton		m_nextButton;
		private GButton		m_prevButton;

		private GCanvas m_step1Canvas;
		private GText		m_firstNameLabel;
		private GTextBox m_firstNameField;
		private GText		m_lastNameLabel;
		private GTextBox m_lastNameField;
		private GText		m_birthdayLabel;
		private GTextBox m_birthdayField;
		private GText		m_telephoneLabel;
		private GTextBox m_telephoneField;

		private GCanvas m_step2Canvas;
		private GText		m_streetLabel;
		private GTextBox m_streetField;
		private GText		m_numberLabel;
		private GTextBox m_numberField;
		private GText		m_townLabel;
		private GTextBox m_townField;
		private GText		m_postalCodeLabel;
		private GTextBox m_postalCodeField;
		private GText		m_countryLabel;
		private GTextBox m_countryField;

		private GCanvas m_step3Canvas;
		private GText		m_remarkLabel;
		private GTextBox m_remarkField;
		private GText		m_otherLabel;
		private GTextBox m_otherField;

		/// <summary>
		/// The box that keyboard edits go to. It stays null until a box first gains focus, and
		/// until then keyboard text changes are dropped.
		/// </summary>
		private GTextBox m_focusedTextBox;

		/// <summary>
		/// Held for the owner through the PatientData property.
		/// </summary>
		private PatientRow m_patientData;

		private PatientEditMode		m_mode;

		#endregion

		#region CONSTRUCTOR/INIT

		/// <summary>
		/// Every control is created before InitializeComponents runs, because that method
		/// positions, wires and adds all of them. The mode is set to Edit last.
		/// </summary>
		public PatientEditScreen( MainScreen MainScreen )
			: base( MainScreen )
		{
			#region Create Keyboard

			GKeyboardStyle keyboardStyle = new GKeyboardStyle();

			keyboardStyle.Font = Globals.Font_Size_2;
			// Each key is 76 by 70 pixels, so the keyboard's overall size, which UpdateScreen uses
			// to place it, follows from this.
			keyboardStyle.KeySize = new Size( 76, 70 );
			keyboardStyle.DisabledBackColor = Application.Style.BackGrndColor2;
			keyboardStyle.NormalBackColor = Application.Style.BackGrndColor4;
			keyboardStyle.PressedBackColor = Application.Style.BackGrndColor3;
			keyboardStyle.TextColor = Application.Style.BackGrndColor1;

			GButtonStyle backSpaceStyle = new GButtonStyle();
			backSpaceStyle.NormalImage = Bitmaps.MainPDB.GetImage( "KeybBackspace", Bitmaps.ButtonState.Normal );
			backSpaceStyle.ClickedImage = Bitmaps.MainPDB.GetImage( "KeybBackspace", Bitmaps.ButtonState.Pressed );
			backSpaceStyle.DisabledImage = Bitmaps.MainPDB.GetImage( "KeybBackspace", Bitmaps.ButtonState.Disabled );
			keyboardStyle.Backspace = backSpaceStyle;

			GButtonStyle shiftStyle = new GButtonStyle();
			shiftStyle.NormalImage = Bitmaps.MainPDB.GetImage( "KeybShift", Bitmaps.ButtonState.Normal );
			shiftStyle.ClickedImage = Bitmaps.MainPDB.GetImage( "KeybShift", Bitmaps.ButtonState.Pressed );
			shiftStyle.DisabledImage = Bitmaps.MainPDB.GetImage( "KeybShift", Bitmaps.ButtonState.Disabled );
			keyboardStyle.Shift = shiftStyle;

			GButtonStyle keyboardOkBStyle = new GButtonStyle();
			keyboardOkBStyle.NormalImage = Bitmaps.MainPDB.GetImage( "KeybOk", Bitmaps.ButtonState.Normal );
			keyboardOkBStyle.ClickedImage = Bitmaps.MainPDB.GetImage( "KeybOk", Bitmaps.ButtonState.Pressed );
			keyboardOkBStyle.DisabledImage = Bitmaps.MainPDB.GetImage( "KeybOk", Bitmaps.ButtonState.Disabled );
			keyboardStyle.Ok = keyboardOkBStyle;

			GButtonStyle keyboardCancelBStyle = new GButtonStyle();
			keyboardCancelBStyle.NormalImage = Bitmaps.MainPDB.GetImage( "KeybCancel", Bitmaps.ButtonState.Normal );
			keyboardCancelBStyle.ClickedImage = Bitmaps.MainPDB.GetImage( "KeybCancel", Bitmaps.ButtonState.Pressed );
			keyboardCancelBStyle.DisabledImage = Bitmaps.MainPDB.GetImage( "KeybCancel", Bitmaps.ButtonState.Disabled );
			keyboardStyle.Cancel = keyboardCancelBStyle;

			GButtonStyle keyboardEnterBStyle = new GButtonStyle();
			keyboardEnterBStyle.NormalImage = Bitmaps.MainPDB.GetImage( "KeybEnter", Bitmaps.ButtonState.Normal );
			keyboardEnterBStyle.ClickedImage = Bitmaps.MainPDB.GetImage( "KeybEnter", Bitmaps.ButtonState.Pressed );
			keyboardEnterBStyle.DisabledImage = Bitmaps.MainPDB.GetImage( "KeybEnter", Bitmaps.ButtonState.Disabled );
			keyboardStyle.Enter = keyboardEnterBStyle;

			m_keyboard = new GKeyboard( keyboardStyle );
	
			#endregion

			#region Create Buttons
					
			GButtonStyle nextButtonStyle = new GButtonStyle();
			nextButtonStyle.NormalImage = Bitmaps.MainPDB.GetImage( "NextSeq", Bitmaps.ButtonState.Normal );
			nextButtonStyle.ClickedImage = Bitmaps.MainPDB.GetImage( "NextSeq", Bitmaps.ButtonState.Pressed );
			nextButtonStyle.DisabledImage = Bitmaps.MainPDB.GetImage( "NextSeq", Bitmaps.ButtonState.Disabled );
			m_nextButton = new GButton( nextButtonStyle );

			GButtonStyle prevButtonStyle = new GButtonStyle();
			prevButtonStyle.NormalImage = Bitmaps.MainPDB.GetImage( "PrevSeq", Bitmaps.ButtonState.Normal );
			prevButtonStyle.ClickedImage = Bitmaps.MainPDB.GetImage( "PrevSeq", Bitmaps.ButtonState.Pressed );
			prevButtonStyle.DisabledImage = Bitmaps.MainPDB.GetImage( "PrevSeq", Bitmaps.ButtonState.Disabled );
			m_prevButton = new GButton( prevButtonStyle );

			#endregion

			#region Create Step 1

			m_step1Canvas = new GCanvas();

			m_firstNameLabel = new GText();
			m_firstNameField = new GTextBox();

			m_lastNameLabel = new GText();
			m_lastNameField = new GTextBox();

			m_birthdayLabel= new GText();
			m_birthdayField = new GTextBox();

			m_telephoneLabel = new GText();
			m_telephoneField = new GTextBox();

			#endregion

			#region Create Step 2

			m_step2Canvas = new GCanvas();
			
			m_streetLabel = new GText();
			m_streetField = new GTextBox();

			m_numberLabel = new GText();
			m_numberField = new GTextBox();

			m_townLabel = new GText();
			m_townField = new GTextBox();

			m_postalCodeLabel = new GText();
			m_postalCodeField = new GTextBox();

			m_countryLabel = new GText();
			m_countryField = new GTextBox();

			#endregion
			
			#region Create Step 3

			m_step3Canvas = new GCanvas();
			
			m_remarkLabel = new GText();
			m_remarkField = new GTextBox();

			m_otherLabel = new GText();
			m_otherField = new GTextBox();

			#endregion

			#region Create the screen it self

			// The screen is sized before InitializeComponents because its final UpdateScreen call
			// reads this.Width and this.Height to place the keyboard.
			Location = Application.Style.MainScreen.Location;
			Size = Application.Style.MainScreen.Size;

			InitializeComponents();

			#endregion

			m_mode = PatientEditMode.Edit;
		}

		/// <summary>
		/// Adds the buttons, then the three canvases with their fields, then hooks and adds the
		/// keyboard. It ends by showing page one and running the keyboard layout once.
		/// </summary>
		private void InitializeComponents()
		{
			#region Init navigation buttons

			// Uses the button's own width so its right edge sits 20 px in from the screen's right
			// edge.
			m_nextButton.Location = new Point( Application.Style.MainScreen.Width - m_nextButton.Width - 20, 10 );
			m_nextButton.PushButton = true;
			m_nextButton.Click += new MouseEventHandler( m_nextButton_Click );
			this.Add( m_nextButton );

			m_prevButton.Location = new Point( 20, 10 );
			m_prevButton.PushButton = true;
			m_prevButton.Click += new MouseEventHandler( m_prevButton_Click );
			this.Add( m_prevButton );
			#endregion
			
			#region Init step 1

			InitializeStep1Canvas();

			#endregion

			#region Init step 2

			InitializeStep2Canvas();

			#endregion

			#region Init step 3

			InitializeStep3Canvas();

			#endregion

			// These handlers connect the keyboard to whichever text box has focus and turn its OK
			// and Cancel into this screen's events.
			m_keyboard.TextChanged += new EventHandler( Keyboard_TextChanged );
			m_keyboard.OkClicked += new EventHandler( Keyboard_OkClicked );
			m_keyboard.CancelClicked += new EventHandler( Keyboard_CancelClicked );
			m_keyboard.PopupVisibleChanged +=new EventHandler(Keyboard_PopupVisibleChanged);

			this.Add( m_keyboard );

			// Starts on page one, where there is nothing before it, so only the next button is
			// shown.
			m_step1Canvas.Visible = true;
			m_step2Canvas.Visible = false;
			m_step3Canvas.Visible = false;
			m_nextButton.Visible = true;
			m_prevButton.Visible = false;

			// foce event for the virtual keyboard
			UpdateScreen();
		}

		/// <summary>
		/// Lays out two rows of one label and one field each, then a third row holding birthday and
		/// telephone side by side. Each row is FieldHeight (26 + 4 = 30) tall with a 10-px gap, so
		/// rows start at y = 10, 50 and 90. Fields end at x = 720 (140 + 580, and 400 + 320 for
		/// telephone).
		/// </summary>
		private void InitializeStep1Canvas()
		{
			int Font1FontHeight = 26;	// taken from Luitel32.fnt
			int FieldHeight = Font1FontHeight + 4;
			int y = 0;

			m_step1Canvas.Location = new Point( 0, 0 );
			m_step1Canvas.Width = Application.Style.MainScreen.Width;
			// The canvas gets only its width here. Its height is set by UpdateScreen so the page
			// stops where the keyboard begins.
			this.Add( m_step1Canvas );

			y = 10;
			// Labels fill x 10..130 and are right-aligned, so their text sits next to fields that
			// start at x = 140.
			InitLabel( ref m_firstNameLabel, 10, y, 120, FieldHeight, XmlData.SelectedLanguage.First_Name_txt );
			m_step1Canvas.Add( m_firstNameLabel );
			InitField( ref m_firstNameField, 140, y, 580, FieldHeight, "test" );
			m_step1Canvas.Add( m_firstNameField );

			// Advances one row: 10 + 30 + 10 = 50.
			y = y + FieldHeight + 10;
			InitLabel( ref m_lastNameLabel, 10, y, 120, FieldHeight, XmlData.SelectedLanguage.Last_Name_txt );
			m_step1Canvas.Add( m_lastNameLabel );
			InitField( ref m_lastNameField, 140, y, 580, FieldHeight, "test" );
			m_step1Canvas.Add( m_lastNameField );

			y = y + FieldHeight + 10;
			InitLabel( ref m_birthdayLabel, 10, y, 120, FieldHeight, XmlData.SelectedLanguage.Birthday_txt );
			m_step1Canvas.Add( m_birthdayLabel );
			InitField( ref m_birthdayField, 140, y, 120, FieldHeight, "test" );
			m_step1Canvas.Add( m_birthdayField );

			// The telephone label starts at 270, which is 10 px past the birthday field's right
			// edge (140 + 120 = 260).
			InitLabel( ref m_telephoneLabel, 270, y, 120, FieldHeight, XmlData.SelectedLanguage.Tel_txt  );
			m_step1Canvas.Add( m_telephoneLabel );
			InitField( ref m_telephoneField, 400, y, 320, FieldHeight, "test" );
			m_step1Canvas.Add( m_telephoneField );
		}

		/// <summary>
		/// Places controls left to right, advancing x by each control's width plus a 10-px gap.
		/// This relies on Width already holding the size just set by InitLabel or InitField. Row
		/// one: street label 10..130, street field 140..500, number label 510..590, number field
		/// 600..720. Row two at y = 50 is town. Row three at y = 90: postcode field 140..260,
		/// country label 270..350, country field 360..720.
		/// </summary>
		private void InitializeStep2Canvas()
		{
			int x = 10;
			int y = 10;

			m_step2Canvas.Location = new Point( 0, 0 );
			m_step2Canvas.Width = Application.Style.MainScreen.Width;
			this.Add( m_step2Canvas );

			InitLabel( ref m_streetLabel, x, y, 120, 30, XmlData.SelectedLanguage.Street_txt );
			x = x + m_streetLabel.Width + 10;
			m_step2Canvas.Add( m_streetLabel );
			InitField( ref m_streetField, x, y, 360, 30, "street" );
			x = x + m_streetField.Width + 10;
			m_step2Canvas.Add( m_streetField );

			InitLabel( ref m_numberLabel, x, y, 80, 30, XmlData.SelectedLanguage.Number_txt );
			x = x + m_numberLabel.Width + 10;
			m_step2Canvas.Add( m_numberLabel );
			InitField( ref m_numberField, x, y, 120, 30, "number" );
			m_step2Canvas.Add( m_numberField );

			x = 10;
			// Rows here are a fixed 40 px apart: 30-px controls plus a 10-px gap.
			y = y + 40;

			InitLabel( ref m_townLabel, x, y, 120, 30, XmlData.SelectedLanguage.Town_txt );
			x = x + m_townLabel.Width + 10;
			m_step2Canvas.Add( m_townLabel );
			InitField( ref m_townField, x, y, 580, 30, "town" );
			m_step2Canvas.Add( m_townField );

			x = 10;
			y = y + 40;

			InitLabel( ref m_postalCodeLabel, x, y, 120, 30, XmlData.SelectedLanguage.Postcode_txt );
			x = x + m_postalCodeLabel.Width + 10;
			m_step2Canvas.Add( m_postalCodeLabel );
			InitField( ref m_postalCodeField, x, y, 120, 30, "postcode" );
			x = x + m_postalCodeField.Width + 10;
			m_step2Canvas.Add( m_postalCodeField );
			InitLabel( ref m_countryLabel, x, y, 80, 30, XmlData.SelectedLanguage.Country_txt );
			x = x + m_countryLabel.Width + 10;
			m_step2Canvas.Add( m_countryLabel );
			InitField( ref m_countryField, x, y, 360, 30, "country" );
			x = x + m_countryField.Width + 10;
			m_step2Canvas.Add( m_countryField );
		}

		/// <summary>
		/// Page three is indented to x = 50. The remarks label spans 50..170 and its field spans
		/// 180..780, 70 px tall. The next row therefore starts at y = 10 + 80 = 90, which clears
		/// the taller field by 10 px.
		/// </summary>
		private void InitializeStep3Canvas()
		{
			int x = 50;
			int y = 10;

			m_step3Canvas.Location = new Point( 0, 0 );
			m_step3Canvas.Width = Application.Style.MainScreen.Width;
			this.Add( m_step3Canvas );

			InitLabel( ref m_remarkLabel, x, y, 120, 30, XmlData.SelectedLanguage.Remarks_txt );
			x = x + m_remarkLabel.Width + 10;
			m_step3Canvas.Add( m_remarkLabel );
			InitField( ref m_remarkField, x, y, 600, 70, "remarks" );
			// These follow InitField so they override its single-line MiddleLeft alignment for the
			// multi-line remarks box.
			m_remarkField.MultiLine = true;
			m_remarkField.TextAlignment = GContentAlignment.TopLeft;
			m_step3Canvas.Add( m_remarkField );

			x = 50;
			y = y + 80;

			InitLabel( ref m_otherLabel, x, y, 120, 30, XmlData.SelectedLanguage.Other_txt  );
			x = x + m_otherLabel.Width + 10;
			m_step3Canvas.Add( m_otherLabel );
			InitField( ref m_otherField, x, y, 600, 30, "other" );
			m_step3Canvas.Add( m_otherField );
		}

		/// <summary>
		/// Styles a label that has already been created, so the passed label must not be null.
		/// Right alignment makes the text end next to the field placed to its right.
		/// </summary>
		private void InitLabel( ref GText label, int x, int y, int width, int height, string text )
		{
			label.Font = Globals.Font_Size_1;
			label.Size = new Size( width, height );
			label.Location = new Point( x, y );
			label.TextAlignment = GContentAlignment.MiddleRight;
			label.ForeColor = Application.Style.BackGrndColor4;

			label.Text = text;
		}

		/// <summary>
		/// Styles a field and subscribes it to TextBox_FocusedChanged. Each box is passed here
		/// once, so each has one focus handler. The initial text is set last, after the handler is
		/// attached.
		/// </summary>
		private void InitField( ref GTextBox field, int x, int y, int width, int height, string text )
		{
			field.Font = Globals.Font_Size_1;
			field.Size = new Size( width, height );
			field.Location = new Point( x, y );
			field.TextAlignment = GContentAlignment.MiddleLeft;
			field.ForeColor = Application.Style.BackGrndColor4;
			field.BackColor = Application.Style.BackGrndColor3;
			field.Cursor = true;

			field.FocusedChanged += new EventHandler( TextBox_FocusedChanged );

			field.Text = text;
		}

		/// <summary>
		/// Reacts only when a box gains focus. Losing focus is ignored, so m_focusedTextBox keeps
		/// the last box until another one is focused. The cast holds because this handler is
		/// attached only to GTextBox instances in InitField.
		/// </summary>
		private void TextBox_FocusedChanged( object sender, System.EventArgs e )
		{
			GTextBox tb = ( GTextBox )sender;

			if( tb.Focused )
			{
				m_focusedTextBox = tb;
				// The box is recorded first, so if setting the keyboard text raises TextChanged,
				// the echo goes back to the newly focused box rather than the previous one.
				m_keyboard.Text = tb.Text;
			}
		}

		#endregion
		
		#region Keyboard Actions

		/// <summary>
		/// Copies the keyboard text into the focused box and then reads it back. Any change the box
		/// applies on assignment is therefore mirrored in the keyboard, keeping the two equal.
		/// </summary>
		private void Keyboard_TextChanged( object sender, EventArgs e )
		{
			if( m_focusedTextBox != null )
			{
				m_focusedTextBox.Text = m_keyboard.Text;
				m_keyboard.Text = m_focusedTextBox.Text;
			}
		}

		/// <summary>
		/// Any mode other than Edit raises NewOkClicked. Mode is read at click time, so it may be
		/// changed while the screen is open.
		/// </summary>
		private void Keyboard_OkClicked( object sender, EventArgs e )
		{	
			if( m_mode == PatientEditMode.Edit )
			{
				OnEditOkClicked( new EventArgs() );
			}
			else
			{
				OnNewOkClicked( new EventArgs() );
			}
		}

		private void Keyboard_CancelClicked( object sender, EventArgs e )
		{
			OnCancelClicked( new EventArgs() );
		}

		/// <summary>
		/// While a key's popup is shown, all three page canvases are disabled, and they are enabled
		/// again when it hides. The sender is expected to be a GKey.
		/// </summary>
		private void Keyboard_PopupVisibleChanged( object sender, EventArgs e )
		{
			GKey k = ( GKey )sender;

			m_step1Canvas.Enable = !k.PopupVisible;
			m_step2Canvas.Enable = !k.PopupVisible;
			m_step3Canvas.Enable = !k.PopupVisible;
		}

		/// <summary>
		/// Centres the keyboard horizontally and leaves a bottom margin equal to the side margin.
		/// For example, with an 800 × 600 screen and a 760 × 300 keyboard, x = 20 and y = 600 − 320
		/// = 280, so every canvas becomes 280 tall. This runs at the end of InitializeComponents
		/// and on each Width or Height set.
		/// </summary>
		private void UpdateScreen()
		{
			//Force update for the keyboard
			int x = ( this.Width - m_keyboard.Width ) / 2;
			int y = this.Height - ( m_keyboard.Height + x );
			m_keyboard.X = x;
			m_keyboard.Y = y;

			m_step1Canvas.Height = y;
			m_step2Canvas.Height = y;
			m_step3Canvas.Height = y;
		}

		#endregion

		#region Prev/Next buttons

		/// <summary>
		/// Moves page one to two, or page two to three. On page three the button is hidden and a
		/// click does nothing. Focusing the first field of the new page retargets the keyboard
		/// through TextBox_FocusedChanged.
		/// </summary>
		private void m_nextButton_Click( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			if( m_step1Canvas.Visible )
			{
				m_step1Canvas.Visible = false;
				m_step2Canvas.Visible = true;
				m_step3Canvas.Visible = false;
				m_nextButton.Visible = true;
				m_prevButton.Visible = true;
				m_streetField.Focused = true;
			}
			else if( m_step2Canvas.Visible )
			{
				m_step1Canvas.Visible = false;
				m_step2Canvas.Visible = false;
				m_step3Canvas.Visible = true;
				m_nextButton.Visible = false;
				m_prevButton.Visible = true;
				m_remarkField.Focused = true;
			}
		}

		/// <summary>
		/// The reverse of the next button: page two goes back to one, and three goes back to two.
		/// Focus moves to that page's first field so the keyboard follows.
		/// </summary>
		private void m_prevButton_Click( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			if( m_step2Canvas.Visible )
			{
				m_step1Canvas.Visible = true;
				m_step2Canvas.Visible = false;
				m_step3Canvas.Visible = false;
				m_nextButton.Visible = true;
				m_prevButton.Visible = false;
				m_firstNameField.Focused = true;

			}
			else if( m_step3Canvas.Visible )
			{
				m_step1Canvas.Visible = false;
				m_step2Canvas.Visible = true;
				m_step3Canvas.Visible = false;
				m_nextButton.Visible = true;
				m_prevButton.Visible = true;
				m_streetField.Focused = true;

			}
		}

		#endregion

		#region Events

		/// <summary>
		/// This and the two events below carry no data, with this screen as the sender. Subscribers
		/// read the entered values through the string properties. Each raise is skipped when
		/// nothing is subscribed.
		/// </summary>
		public event System.EventHandler EditOkClicked;
		protected virtual void OnEditOkClicked( EventArgs e ) 
		{
			if( EditOkClicked != null ) 
				EditOkClicked( this, e ); 
		}

		public event System.EventHandler NewOkClicked;
		protected virtual void OnNewOkClicked( EventArgs e ) 
		{
			if( NewOkClicked != null ) 
				NewOkClicked( this, e ); 
		}
	
		public event System.EventHandler CancelClicked;
		protected virtual void OnCancelClicked( EventArgs e ) 
		{
			if( CancelClicked != null ) 
				CancelClicked( this, e ); 
		}

		#endregion

		#region Properties
		/// <summary>
		/// base.Width is set before UpdateScreen because the layout reads this.Width. Height below
		/// follows the same order.
		/// </summary>
		public override int Width
		{
			set
			{
				base.Width = value;
				UpdateScreen();
			}
			get
			{
				return base.Width;
			}
		}

		public override int Height
		{
			set
			{
				base.Height = value;
				UpdateScreen();
			}
			get
			{
				return base.Height;
			}
		}

		#endregion
	
		/// <summary>
		/// Always returns to page one, whichever page was last shown. The first-name text is copied
		/// into the keyboard explicitly, so values set through the properties before Show appear in
		/// the keyboard. It also hides the main screen's home button.
		/// </summary>
		public override void Show()
		{
			base.Show();

			m_step1Canvas.Visible = true;
			m_step2Canvas.Visible = false;
			m_step3Canvas.Visible = false;
			m_nextButton.Visible = true;
			m_prevButton.Visible = false;
			m_firstNameField.Focused = true;

			m_keyboard.Text = m_firstNameField.Text;
			// Forces the keyboard's AlwaysSmall state on each show.
			m_keyboard.State = GKeyboardState.AlwaysSmall;

			this.MainScreen.NavBar.HomeButton.Visible = false;
		}

		#region Public Properties

		/// <summary>
		/// This and the following string properties pass straight through to their text boxes.
		/// Setting one does not update the keyboard while that box is focused. The keyboard picks
		/// the value up when the box next gains focus, or from Show for first name.
		/// </summary>
		public string FirstName
		{
			set
			{
				m_firstNameField.Text = value;
			}
			get
			{
				return m_firstNameField.Text;
			}
		}
		public string LastName
		{
			set
			{
				m_lastNameField.Text = value;
			}
			get
			{
				return m_lastNameField.Text;
			}
		}
		public string Birthday
		{
			set
			{
				m_birthdayField.Text = value;
			}
			get
			{
				return m_birthdayField.Text;
			}
		}
		public string Telephone
		{
			set
			{
				m_telephoneField.Text = value;
			}
			get
			{
				return m_telephoneField.Text;
			}
		}
		public string Street
		{
			set
			{
				m_streetField.Text = value;
			}
			get
			{
				return m_streetField.Text;
			}
		}
		public string Number
		{
			set
			{
				m_numberField.Text = value;
			}
			get
			{
				return m_numberField.Text;
			}
		}
		public string Town
		{
			set
			{
				m_townField.Text = value;
			}
			get
			{
				return m_townField.Text;
			}
		}
		public string Postalcode
		{
			set
			{
				m_postalCodeField.Text = value;
			}
			get
			{
				return m_postalCodeField.Text;
			}
		}
		public string Country
		{
			set
			{
				m_countryField.Text = value;
			}
			get
			{
				return m_countryField.Text;
			}
		}
		public string Remarks
		{
			set
			{
				m_remarkField.Text = value;
			}
			get
			{
				return m_remarkField.Text;
			}
		}
		public string Other
		{
			set
			{
				m_otherField.Text = value;
			}
			get
			{
				return m_otherField.Text;
			}
		}

		/// <summary>
		/// Stored and returned as given. The fields are not filled from it here.
		/// </summary>
		public PatientRow PatientData
		{
			set
			{
				m_patientData = value;
			}
			get
			{
				return m_patientData;
			}
		}

		/// <summary>
		/// Read by Keyboard_OkClicked to decide which OK event to raise.
		/// </summary>
		public PatientEditMode Mode
		{
			set
			{
				m_mode = value;
			}
			get
			{
				return m_mode;
			}
		}
	
		#endregion
	}
}
