/*
 * Runs a three-step editor for one library entry: step 1 takes a name on the full on-screen
 * keyboard, step 2 takes up to five sequences in tabs, and step 3 takes remarks on the same
 * keyboard. Each sequence has a pressure, shock count, frequency and applicator, typed on a small
 * numeric keypad. Text from the step 2 fields is parsed with Globals.CurrentCulture, clamped to
 * the limits of the selected applicator from a fixed table, and stored in Sequence objects. The
 * fields are then refilled from those objects by UpdateFields. Reset (or filled Sequences) must
 * come before Show, because Show reads the active sequence at index 0. The keyboard's OK raises
 * EditOkClicked or NewOkClicked according to Mode, and callers read IndicationName, Remarks and
 * Sequences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using GLib.UI;
using GLib.UI.Keyboard;
using GLib.UI.Layout;
using ShockMaster;
using ShockMaster.Screens.Library;
using ShockMaster.Datafiles;

namespace ShockMaster.Screens.Library
{
    /// <summary>
    /// A full-screen sub-screen whose three step canvases share one keyboard. The Next and Prev
    /// buttons switch between the canvases by visibility alone, and the visible canvas is the only
    /// record of the current step.
    /// </summary>
    public class LibraryEditScreen : SubScreen
    {
        // Enums -------------------------------------------------------------------------------------
        public enum LibraryEditMode
        { Edit, New }

        // Structures --------------------------------------------------------------------------------
        public class Sequence
        {
            /// <summary>
            /// Values for one treatment sequence. Pressure and Frequency are shown with one decimal
            /// and Shocks as a whole count, each kept inside the limits of m_selectedApplicator by
            /// the Set methods.
            /// </summary>
            public double Pressure;
            public UInt32 Shocks;
            public double Frequency;
            /// <summary>
            /// Holds the Index of the chosen ApplicatorParams entry. SetPressure compares it with
            /// the table when it decides whether to switch HpRestriction to Short.
            /// </summary>
            public UInt32 Applicator;
            /// <summary>
            /// Byte form of an HpRestrictions value, copied from the applicator on selection and
            /// possibly lowered to Short by SetPressure.
            /// </summary>
            public byte HpRestriction;
            /// <summary>
            /// Position of the chosen item in the applicator combo box, written back to
            /// SelectedIndex by UpdateFields when the tab is shown.
            /// </summary>
            public int selIndex;
        }

        /// <summary>
        /// Input limits for one applicator. Index is matched against the SoftwareIndex of a
        /// treatment-data applicator row when the combo selection changes.
        /// </summary>
        public struct ApplicatorParams
        {
            public Int16 Index;
            public Double PMin;
            public Double PMax;
            public UInt16 SMin;
            public UInt16 SMax;
            public Double FMin;
            public Double FMax;
            public HpRestrictions HpR;
        }

        // Components --------------------------------------------------------------------------------
        private GKeyboard m_keyboard;
        private GButton m_nextButton;
        private GButton m_prevButton;

        // Variables ---------------------------------------------------------------------------------
        private LibraryEditMode m_mode;
        private List<Sequence> m_sequences;
        private GCanvas m_step1Canvas;
        private GText m_nameLabel;
        private GTextBox m_nameField;
        private GCanvas m_step2Canvas;
        private int m_activeTab;
        private Size m_tabButtonSize = new Size(70, 39);
        private GText[] m_tabText;
        private GPictureBox[] m_tabPic;
        private GCanvas m_step2LeftCanvas;
        private GText m_sequenceLabel;
        private GText m_pressureLabel;
        private GTextBox m_pressureField;
        private GText m_pressureUnit;
        private GText m_shocksLabel;
        private GTextBox m_shocksField;
        private GText m_frequencyLabel;
        private GTextBox m_frequencyField;
        private GText m_frequencyUnit;
        private GText m_applicatorLabel;
        private GComboBox m_applicatorComboBox;
        private GCanvas m_step2RightCanvas;
        private GKey[] m_keys;
        private GCanvas m_step3Canvas;
        private GText m_remarkLabel;
        private GTextBox m_remarkField;
        private GTextBox m_focusedTextBox;
        private GTextBox m_focusedNumTextBox;
        /// <summary>
        /// Fixed limits for fifteen applicators, with Index equal to array position. Entries 0 and
        /// 8 to 14 are Short, 1 to 6 are StandardOrShort, and 7 is VActor with a higher minimum
        /// pressure of 1.0 and a frequency ceiling of 35.0. Entries 8 to 14 cap pressure at 3.0
        /// instead of 5.0. Every entry allows 1 to 9900 shocks.
        /// </summary>
        private ApplicatorParams[] m_applicatorParams = new ApplicatorParams[15]{
            new ApplicatorParams { Index = 0, PMin = 0.3, PMax = 5.0, SMin = 1, SMax = 9900, FMin = 0.5, FMax = 21.0, HpR = HpRestrictions.Short },
            new ApplicatorParams { Index = 1, PMin = 0.3, PMax = 5.0, SMin = 1, SMax = 9900, FMin = 0.5, FMax = 21.0, HpR = HpRestrictions.StandardOrShort },
            new ApplicatorParams { Index = 2, PMin = 0.3, PMax = 5.0, SMin = 1, SMax = 9900, FMin = 0.5, FMax = 21.0, HpR = HpRestrictions.StandardOrShort },
            new ApplicatorParams { Index = 3, PMin = 0.3, PMax = 5.0, SMin = 1, SMax = 9900, FMin = 0.5, FMax = 21.0, HpR = HpRestrictions.StandardOrShort },
            new ApplicatorParams { Index = 4, PMin = 0.3, PMax = 5.0, SMin = 1, SMax = 9900, FMin = 0.5, FMax = 21.0, HpR = HpRestrictions.StandardOrShort },
            new ApplicatorParams { Index = 5, PMin = 0.3, PMax = 5.0, SMin = 1, SMax = 9900, FMin = 0.5, FMax = 21.0, HpR = HpRestrictions.StandardOrShort },
            new ApplicatorParams { Index = 6, PMin = 0.3, PMax = 5.0, SMin = 1, SMax = 9900, FMin = 0.5, FMax = 21.0, HpR = HpRestrictions.StandardOrShort },
            new ApplicatorParams { Index = 7, PMin = 1.0, PMax = 5.0, SMin = 1, SMax = 9900, FMin = 0.5, FMax = 35.0, HpR = HpRestrictions.VActor },
            new ApplicatorParams { Index = 8, PMin = 0.3, PMax = 3.0, SMin = 1, SMax = 9900, FMin = 0.5, FMax = 21.0, HpR = HpRestrictions.Short },
            new ApplicatorParams { Index = 9, PMin = 0.3, PMax = 3.0, SMin = 1, SMax = 9900, FMin = 0.5, FMax = 21.0, HpR = HpRestrictions.Short },
            new ApplicatorParams { Index = 10, PMin = 0.3, PMax = 3.0, SMin = 1, SMax = 9900, FMin = 0.5, FMax = 21.0, HpR = HpRestrictions.Short },
            new ApplicatorParams { Index = 11, PMin = 0.3, PMax = 3.0, SMin = 1, SMax = 9900, FMin = 0.5, FMax = 21.0, HpR = HpRestrictions.Short },
            new ApplicatorParams { Index = 12, PMin = 0.3, PMax = 3.0, SMin = 1, SMax = 9900, FMin = 0.5, FMax = 21.0, HpR = HpRestrictions.Short },
            new ApplicatorParams { Index = 13, PMin = 0.3, PMax = 3.0, SMin = 1, SMax = 9900, FMin = 0.5, FMax = 21.0, HpR = HpRestrictions.Short },
            new ApplicatorParams { Index = 14, PMin = 0.3, PMax = 3.0, SMin = 1, SMax = 9900, FMin = 0.5, FMax = 21.0, HpR = HpRestrictions.Short }
        };
        /// <summary>
        /// Limits used by all three clamping methods. The constructor starts it at table entry 0,
        /// and only a matching combo selection changes it.
        /// </summary>
        private ApplicatorParams m_selectedApplicator;

        // Event handlers ----------------------------------------------------------------------------
        public event EventHandler EditOkClicked;
        /// <summary>
        /// Raised when the keyboard's OK is pressed, one or the other depending on Mode. The
        /// handler passes this screen as the sender.
        /// </summary>
        public event EventHandler NewOkClicked;
        public event EventHandler CancelClicked;

        // Constructor -------------------------------------------------------------------------------
        public LibraryEditScreen(MainScreen MainScreen)
            : base (MainScreen)
        {
            // Keyboard settings ---------------------
            GKeyboardStyle kbstyle = new GKeyboardStyle();
            // Style for the full text keyboard used on steps 1 and 3. Its special keys each get a
            // normal, pressed and disabled image from the bitmap database.
            kbstyle.Font = Globals.Font_Size_2;
            kbstyle.KeySize = new Size(76, 70);

            kbstyle.DisabledBackColor = Application.Style.BackGrndColor2;
            kbstyle.NormalBackColor = Application.Style.BackGrndColor4;
            kbstyle.PressedBackColor = Application.Style.BackGrndColor3;
            kbstyle.TextColor = Application.Style.BackGrndColor1;

            GButtonStyle buttonstyle;
            buttonstyle = new GButtonStyle();
            buttonstyle.NormalImage = Bitmaps.MainPDB.GetImage("KeybBackspace", Bitmaps.ButtonState.Normal);
            buttonstyle.ClickedImage = Bitmaps.MainPDB.GetImage("KeybBackspace", Bitmaps.ButtonState.Pressed);
            buttonstyle.DisabledImage = Bitmaps.MainPDB.GetImage("KeybBackspace", Bitmaps.ButtonState.Disabled);
            kbstyle.Backspace = buttonstyle;

            buttonstyle = new GButtonStyle();
            buttonstyle.NormalImage = Bitmaps.MainPDB.GetImage("KeybShift", Bitmaps.ButtonState.Normal);
            buttonstyle.ClickedImage = Bitmaps.MainPDB.GetImage("KeybShift", Bitmaps.ButtonState.Pressed);
            buttonstyle.DisabledImage = Bitmaps.MainPDB.GetImage("KeybShift", Bitmaps.ButtonState.Disabled);
            kbstyle.Shift = buttonstyle;

            buttonstyle = new GButtonStyle();
            buttonstyle.NormalImage = Bitmaps.MainPDB.GetImage("KeybOk", Bitmaps.ButtonState.Normal);
            buttonstyle.ClickedImage = Bitmaps.MainPDB.GetImage("KeybOk", Bitmaps.ButtonState.Pressed);
            buttonstyle.DisabledImage = Bitmaps.MainPDB.GetImage("KeybOk", Bitmaps.ButtonState.Disabled);
            kbstyle.Ok = buttonstyle;

            buttonstyle = new GButtonStyle();
            buttonstyle.NormalImage = Bitmaps.MainPDB.GetImage("KeybCancel", Bitmaps.ButtonState.Normal);
            buttonstyle.ClickedImage = Bitmaps.MainPDB.GetImage("KeybCancel", Bitmaps.ButtonState.Pressed);
            buttonstyle.DisabledImage = Bitmaps.MainPDB.GetImage("KeybCancel", Bitmaps.ButtonState.Disabled);
            kbstyle.Cancel = buttonstyle;

            buttonstyle = new GButtonStyle();
            buttonstyle.NormalImage = Bitmaps.MainPDB.GetImage("KeybEnter", Bitmaps.ButtonState.Normal);
            buttonstyle.ClickedImage = Bitmaps.MainPDB.GetImage("KeybEnter", Bitmaps.ButtonState.Pressed);
            buttonstyle.DisabledImage = Bitmaps.MainPDB.GetImage("KeybEnter", Bitmaps.ButtonState.Disabled);
            kbstyle.Enter = buttonstyle;

            // The keyboard is built from the finished style, so every style setting has to be made
            // before this line.
            m_keyboard = new GKeyboard(kbstyle);
            m_nextButton = new GButton();
            m_prevButton = new GButton();

            // The list starts empty. Anything that reads SelectedSequence, including Show through
            // UpdateFields, needs Reset or a caller to add at least one sequence first.
            m_sequences = new List<Sequence>();
            m_step1Canvas = new GCanvas();
            m_nameLabel = new GText();
            m_nameField = new GTextBox();

            m_step2Canvas = new GCanvas();
            // Five tab labels and five tab pictures, matching the five-sequence cap in AddSequence
            // and the loops in UpdateTabButtons.
            m_tabText = new GText[5];
            m_tabPic = new GPictureBox[5];
            m_step2LeftCanvas = new GCanvas();
            m_sequenceLabel = new GText();
            m_pressureLabel = new GText();
            m_pressureField = new GTextBox();
            m_pressureUnit = new GText();
            m_shocksLabel = new GText();
            m_shocksField = new GTextBox();
            m_frequencyLabel = new GText();
            m_frequencyField = new GTextBox();
            // The unit label is created here and then styled by InitLabel like the other labels.
            m_frequencyUnit = new GTextBox();
            m_applicatorLabel = new GText();
            m_applicatorComboBox = new GComboBox();
            m_step2RightCanvas = new GCanvas();
            // Twelve slots for the 4 by 3 numeric keypad built in InitializeStep2Canvas.
            m_keys = new GKey[12];

            m_step3Canvas = new GCanvas();
            m_remarkLabel = new GText();
            m_remarkField = new GTextBox();

            this.Location = Application.Style.MainScreen.Location;
            this.Size = Application.Style.MainScreen.Size;

            // Clamping works against applicator 0 until the user picks an applicator in the combo
            // box.
            m_selectedApplicator = m_applicatorParams[0];

            // Creates and places all controls. It runs last so the location and size above are
            // already set when UpdateScreen computes the layout.
            InitializeComponents();
        }

        private void InitializeComponents()
        {
            // The canvases are added to the screen before the keyboard and the Next and Prev
            // buttons, which are added after them.
            InitializeStep1Canvas();
            InitializeStep2Canvas();
            InitializeStep3Canvas();
            
            // The keyboard drives whichever field last gained focus through InitField, and its OK
            // and Cancel end the edit.
            m_keyboard.TextChanged += new EventHandler(Keyboard_TextChanged);
            m_keyboard.OkClicked += new EventHandler(Keyboard_OkClicked);
            m_keyboard.CancelClicked += new EventHandler(Keyboard_CancelClicked);
            this.Add(m_keyboard);

            m_nextButton.Style = Application.Style.ButtonNextSeq;
            
            // Right-aligned with a 20-pixel margin, mirroring the Prev button's 20-pixel left
            // margin.
            m_nextButton.Location = new Point(Application.Style.MainScreen.Width - m_nextButton.Width - 20, 10);
            m_nextButton.PushButton = true;
            m_nextButton.Click += new MouseEventHandler(m_nextButton_Click);
            this.Add(m_nextButton);

            m_prevButton.Style = Application.Style.ButtonPrevSeq;
            m_prevButton.Location = new Point(20, 10);
            m_prevButton.PushButton = true;
            m_prevButton.Click += new MouseEventHandler(m_prevButton_Click);
            this.Add(m_prevButton);

            // Starts on step 1. Prev is hidden because there is no earlier step.
            m_step1Canvas.Visible = true;
            m_step2Canvas.Visible = false;
            m_step3Canvas.Visible = false;
            m_nextButton.Visible = true;
            m_prevButton.Visible = false;

            // Places the keyboard and sets the canvas heights from the current Width and Height.
            UpdateScreen();
        }

        /// <summary>
        /// Step 1 holds only the name label and field. Its height is set later by UpdateScreen so
        /// it ends where the keyboard begins.
        /// </summary>
        private void InitializeStep1Canvas()
        {
            Font font = Globals.Font_Size_1;
            int height = 30;
            int PosY = 0;

            m_step1Canvas.Location = new Point(0, 0);
            m_step1Canvas.Width = Application.Style.MainScreen.Width;
            this.Add(m_step1Canvas);

            PosY = 10;
            InitLabel(ref m_nameLabel, 10, PosY, 120, height, XmlData.SelectedLanguage.Name_txt);
            m_step1Canvas.Add(m_nameLabel);

            // The initial text is replaced by Reset or by the IndicationName setter.
            InitField(ref m_nameField, 140, PosY, 580, height, "test");
            m_step1Canvas.Add(m_nameField);
        }

        /// <summary>
        /// Builds the tab strip across the top, the field area on the left, and a 350-pixel-wide
        /// numeric keypad on the right.
        /// </summary>
        private void InitializeStep2Canvas()
        {
            int PosX = 0;
            int rightStepWidth = 350;

            m_step2Canvas.Location = new Point(0, 0);
            m_step2Canvas.Width = Application.Style.MainScreen.Width;
            this.Add(m_step2Canvas);

            PosX = 70;
            // With 39-pixel-high tabs this gives y = 11, so the tabs end exactly at y = 50, where
            // the left and right canvases start.
            int PosY = 50 - m_tabButtonSize.Height;
            // Each tab is a 70-pixel text followed by a picture and a 13-pixel gap. The first text
            // sits at x = 70 and its picture at x = 140.
            for (int i = 0; i < 5; i++)
            {
                m_tabText[i] = new GText();
                m_tabText[i].Size = m_tabButtonSize;
                m_tabText[i].Location = new Point(PosX, PosY);
                PosX += m_tabText[i].Width;
                m_tabText[i].Text = XmlData.SelectedLanguage.Seq_txt +  " " + (i + 1).ToString();
                m_tabText[i].Font = Globals.Font_Size_1;
                m_tabText[i].TextAlignment = GContentAlignment.MiddleLeft;
                m_tabText[i].BackColor = Application.Style.BackGrndColor2;
                m_tabText[i].ForeColor = Application.Style.BackGrndColor4;
                // The tab's own index is stored on both controls, so the click handlers can tell
                // which tab was hit without searching.
                m_tabText[i].Object = i;
                m_tabText[i].Click += new MouseEventHandler(Tab_Click);
                m_step2Canvas.Add(m_tabText[i]);

                m_tabPic[i] = new GPictureBox();
                m_tabPic[i].Image = Bitmaps.MainPDB.GetImage("Tab", Bitmaps.ButtonState.Normal);
                m_tabPic[i].Location = new Point(PosX, PosY);
                PosX += m_tabPic[i].Width;
                m_tabPic[i].Object = i;
                m_tabPic[i].Click += new MouseEventHandler(TabPic_Click);
                m_step2Canvas.Add(m_tabPic[i]);

                PosX += 13;
            }

            // The left area fills what the right keypad area leaves of the screen width.
            m_step2LeftCanvas.Location = new Point(0, 50);
            m_step2LeftCanvas.Width = Application.Style.MainScreen.Width - rightStepWidth;
            m_step2LeftCanvas.BackColor = Application.Style.BackGrndColor3;
            m_step2Canvas.Add(m_step2LeftCanvas);

            int labelsPosX = 0;
            int labelsHeight = 30;
            int FieldsPosY = 20;
            int FieldsWidth = 105;
            int LabelsFieldsGap = 10;
            int SubFieldWidth = 180;
            m_sequenceLabel.Font = Globals.Font_Size_2;
            m_sequenceLabel.Size = new Size(m_step2LeftCanvas.Width, labelsHeight);
            m_sequenceLabel.Location = new Point(labelsPosX, FieldsPosY);
            // The placeholder is replaced by UpdateFields with the localized sequence word and the
            // active tab number.
            m_sequenceLabel.Text = "Sequence 2";
            m_sequenceLabel.ForeColor = Application.Style.BackGrndColor4;
            m_sequenceLabel.TextAlignment = GContentAlignment.MiddleLeft;
            m_step2LeftCanvas.Add(m_sequenceLabel);

            labelsPosX = 0;
            // Rows are 42 pixels apart (30 high plus 12). This puts pressure at y = 62, shocks at
            // 104, frequency at 146 and the applicator at 188.
            FieldsPosY = FieldsPosY + labelsHeight + 12;
            InitLabel(ref m_pressureLabel, labelsPosX, FieldsPosY, FieldsWidth, labelsHeight, XmlData.SelectedLanguage.Pressure_txt);
            // Labels take x 0 to 105, fields start at 115 and are 180 wide, and unit labels start
            // at 305.
            labelsPosX += FieldsWidth + LabelsFieldsGap;
            m_step2LeftCanvas.Add(m_pressureLabel);
            InitField(ref m_pressureField, labelsPosX, FieldsPosY, SubFieldWidth, labelsHeight, "pressure");
            labelsPosX += SubFieldWidth + LabelsFieldsGap;
            m_pressureField.BackColor = Application.Style.BackGrndColor1;
            m_pressureField.BorderColor = Application.Style.BackGrndColor4;
            m_pressureField.BorderStyle = BorderStyle.FixedSingle;
            // The numeric fields get extra handlers. TextChanged rejects text that doesn't parse,
            // FocusedChanged picks the keypad target or commits the value, and Click closes the
            // combo popup.
            m_pressureField.TextChanged += new EventHandler(m_pressureField_TextChanged);
            m_pressureField.FocusedChanged += new EventHandler(m_pressureField_FocusedChanged);
            m_pressureField.Click += new MouseEventHandler(m_pressureField_Click);
            m_step2LeftCanvas.Add(m_pressureField);
            InitLabel(ref m_pressureUnit, labelsPosX, FieldsPosY, 50, labelsHeight, XmlData.SelectedLanguage.Bar_txt);
            m_pressureUnit.TextAlignment = GContentAlignment.MiddleRight;
            m_step2LeftCanvas.Add(m_pressureUnit);

            labelsPosX = 0;
            FieldsPosY = FieldsPosY + labelsHeight + 12;
            InitLabel(ref m_shocksLabel, labelsPosX, FieldsPosY, FieldsWidth, labelsHeight, XmlData.SelectedLanguage.Shocks_txt);
            labelsPosX += FieldsWidth + LabelsFieldsGap;
            m_step2LeftCanvas.Add(m_shocksLabel);
            InitField(ref m_shocksField, labelsPosX, FieldsPosY, SubFieldWidth, labelsHeight, "shocks");
            m_shocksField.BackColor = Application.Style.BackGrndColor1;
            m_shocksField.BorderColor = Application.Style.BackGrndColor4;
            m_shocksField.BorderStyle = BorderStyle.FixedSingle;
            m_shocksField.TextChanged += new EventHandler(m_shocksField_TextChanged);
            m_shocksField.FocusedChanged += new EventHandler(m_shocksField_FocusedChanged);
            m_shocksField.Click += new MouseEventHandler(m_shocksField_Click);
            m_step2LeftCanvas.Add(m_shocksField);

            labelsPosX = 0;
            FieldsPosY = FieldsPosY + labelsHeight + 12;
            InitLabel(ref m_frequencyLabel, labelsPosX, FieldsPosY, FieldsWidth, labelsHeight, XmlData.SelectedLanguage.Frequency_txt);
            labelsPosX += FieldsWidth + LabelsFieldsGap;
            m_step2LeftCanvas.Add(m_frequencyLabel);
            InitField(ref m_frequencyField, labelsPosX, FieldsPosY, SubFieldWidth, labelsHeight, "frequency");
            labelsPosX += SubFieldWidth + LabelsFieldsGap;
            m_frequencyField.BackColor = Application.Style.BackGrndColor1;
            m_frequencyField.BorderColor = Application.Style.BackGrndColor4;
            m_frequencyField.BorderStyle = BorderStyle.FixedSingle;
            m_frequencyField.TextChanged += new EventHandler(m_frequencyField_TextChanged);
            m_frequencyField.FocusedChanged += new EventHandler(m_frequencyField_FocusedChanged);
            m_frequencyField.Click += new MouseEventHandler(m_frequencyField_Click);
            m_step2LeftCanvas.Add(m_frequencyField);
            InitLabel(ref m_frequencyUnit, labelsPosX, FieldsPosY, 50, labelsHeight, XmlData.SelectedLanguage.Hz_txt);
            m_frequencyUnit.TextAlignment = GContentAlignment.MiddleRight;
            m_step2LeftCanvas.Add(m_frequencyUnit);

            labelsPosX = 0;
            FieldsPosY = FieldsPosY + labelsHeight + 12;
            InitLabel(ref m_applicatorLabel, labelsPosX, FieldsPosY, FieldsWidth, labelsHeight, XmlData.SelectedLanguage.Applicator_txt);
            labelsPosX += FieldsWidth + LabelsFieldsGap;
            m_step2LeftCanvas.Add(m_applicatorLabel);
            m_applicatorComboBox.Location = new Point(labelsPosX, FieldsPosY);
            m_applicatorComboBox.Size = new Size(SubFieldWidth, 30);
            m_applicatorComboBox.BackColor = Application.Style.BackGrndColor1;
            m_applicatorComboBox.ForeColor = Application.Style.BackGrndColor4;
            m_applicatorComboBox.BorderColor = Application.Style.BackGrndColor4;
            m_applicatorComboBox.BorderStyle = BorderStyle.FixedSingle;
            m_applicatorComboBox.AutoSize = true;
            m_applicatorComboBox.Font = Globals.Font_Size_1;
            m_applicatorComboBox.TextAlignment = GContentAlignment.MiddleRight;
            m_applicatorComboBox.Truncate = false;
            m_applicatorComboBox.Padding = 5;
            m_applicatorComboBox.SelectedItemChanged += new EventHandler(m_applicatorComboBox_SelectedItemChanged);
            m_applicatorComboBox.PopupHeigth = 80;
            m_step2LeftCanvas.Add(m_applicatorComboBox);

            // Add entries to combobox
            for (int i = 0; i < XmlData.XMLTreatment.Applicator.Rows.Count; i++)
            {
                // Each item shows the row's name and keeps the row itself as data. The selection
                // handler reads both to find the matching ApplicatorParams.
                m_applicatorComboBox.AddItem(XmlData.XMLTreatment.Applicator[i].Name, XmlData.XMLTreatment.Applicator[i]);
            }

            // Sits directly to the right of the left area, so the two together span the screen
            // width.
            m_step2RightCanvas.Location = new Point(m_step2LeftCanvas.Right, 50);
            m_step2RightCanvas.Width = rightStepWidth;
            m_step2RightCanvas.BackColor = Application.Style.BackGrndColor4;
            m_step2Canvas.Add(m_step2RightCanvas);
            int keyWidth = 60;
            int keyGap = 10;
            // Centers three 60-pixel keys with two 10-pixel gaps: (350 - 180 - 20) / 2 = 75. The
            // vertical start works the same way with four rows: (378 - 240 - 30) / 2 = 54.
            int PosKeyX = (rightStepWidth - 3 * keyWidth - 2 * keyGap) / 2;
            int PosKeyY = (378- 4 * keyWidth - 3 * keyGap) / 2;
            // Row by row: 7 8 9, 4 5 6, 1 2 3, then 0, the comma and a space. The space key is
            // drawn as backspace and handled as delete by NumericKeyboard_Click.
            char[] NumericChar = new char[12] { '7', '8', '9', '4', '5', '6', '1', '2', '3', '0', ',', ' ' };
            int index = 0;

            for(int i = 0; i < 4; i++)
                for (int j = 0; j < 3; j++)
                {
                    // Digits and the comma show their character, and the space key gets the small
                    // backspace images instead.
                    if (NumericChar[index] != ' ')
                    {
                        m_keys[index] = new GKey( NumericChar[index], new GKeyStyle()
                            {
                                NormalBackColor = Application.Style.BackGrndColor2,
                                PressedBackColor = Application.Style.BackGrndColor3,
                                DisabledBackColor = Application.Style.BackGrndColor2,
                                Font = Globals.Font_Size_1,
                                TextColor = Application.Style.BackGrndColor4
                            }
                        );
                    }
                    else
                    {
                        m_keys[index] = new GKey( NumericChar[index], new GKeyStyle()
                            {
                                NormalBackColor = Application.Style.BackGrndColor2,
                                PressedBackColor = Application.Style.BackGrndColor3,
                                DisabledBackColor = Application.Style.BackGrndColor2,
                                Font = Globals.Font_Size_1,
                                TextColor = Application.Style.BackGrndColor4,
                                Button = new GButtonStyle()
                                    {
                                        NormalImage = Bitmaps.MainPDB.GetImage("KeybBackspaceSmall", Bitmaps.ButtonState.Normal),
                                        ClickedImage = Bitmaps.MainPDB.GetImage("KeybBackspaceSmall", Bitmaps.ButtonState.Pressed),
                                        DisabledImage = Bitmaps.MainPDB.GetImage("KeybBackspaceSmall", Bitmaps.ButtonState.Normal)
                                    }
                            }
                        );
                    }

                    // Key (row i, column j) lands at 75 + 70j, 54 + 70i. The last key, row 3
                    // column 2, is at (215, 264).
                    m_keys[index].Size = new Size(keyWidth, keyWidth);
                    m_keys[index].X = PosKeyX + j * (keyWidth + keyGap);
                    m_keys[index].Y = PosKeyY + i * (keyWidth + keyGap);
                    m_keys[index].Font = Globals.Font_Size_1;
                    m_keys[index].Click += new MouseEventHandler(NumericKeyboard_Click);
                    m_step2RightCanvas.Add(m_keys[index]);
                    index++;
                }
        }

        /// <summary>
        /// Step 3 holds the remarks label at x = 50 and a 600 by 110 multiline field at x = 50 +
        /// 120 + 10 = 180.
        /// </summary>
        private void InitializeStep3Canvas()
        {
            int StepWidth = 50;
            
            m_step3Canvas.Location = new Point(0, 0);
            m_step3Canvas.Width = Application.Style.MainScreen.Width;
            this.Add(m_step3Canvas);

            int labelPosY = 10;
            InitLabel(ref m_remarkLabel, StepWidth, labelPosY, 120, 30, XmlData.SelectedLanguage.Remarks_txt);
            StepWidth += m_remarkLabel.Width + 10;
            m_step3Canvas.Add(m_remarkLabel);
            InitField(ref m_remarkField, StepWidth, labelPosY, 600, 110, "remarks");
            m_remarkField.MultiLine = true;
            m_remarkField.TextAlignment = GContentAlignment.TopLeft;
            m_step3Canvas.Add(m_remarkField);
        }

        /// <summary>
        /// Gives a label the common font, color and centered text at the given position and size.
        /// </summary>
        private void InitLabel(ref GText label, int x, int y, int width, int height, string text)
        {
            label.Font = Globals.Font_Size_1;
            label.Size = new Size(width, height);
            label.Location = new Point(x, y);
            label.TextAlignment = GContentAlignment.MiddleCenter;
            label.ForeColor = Application.Style.BackGrndColor4;
            label.Text = text;
        }

        /// <summary>
        /// Gives a text box the common look and a cursor, and connects it to the full keyboard.
        /// Every field set up here becomes the keyboard's target when it gains focus.
        /// </summary>
        private void InitField(ref GTextBox field, int x, int y, int width, int height, string text)
        {
            field.Font = Globals.Font_Size_1;
            field.Size = new Size(width, height);
            field.Location = new Point(x, y);
            field.TextAlignment = GContentAlignment.MiddleRight;
            field.ForeColor = Application.Style.BackGrndColor4;
            field.BackColor = Application.Style.BackGrndColor3;
            field.Cursor = true;
            field.FocusedChanged += new EventHandler(TextBox_FocusedChanged);
            field.Text = text;
        }

        /// <summary>
        /// Styling helper for GTextBox2 fields. It sets no alignment or cursor and connects
        /// TextBox2_FocusedChanged.
        /// </summary>
        private void InitField2(ref GTextBox2 field, int x, int y, int width, int height, string text)
        {
            field.Font = Globals.Font_Size_1;
            field.Size = new Size(width, height);
            field.Location = new Point(x, y);
            field.ForeColor = Application.Style.BackGrndColor4;
            field.BackColor = Application.Style.BackGrndColor3;
            field.FocusedChanged += new EventHandler(TextBox2_FocusedChanged);
            field.Text = text;
        }

        /// <summary>
        /// Only gaining focus matters here. The field becomes the keyboard target and the
        /// keyboard's text is loaded from it, so typing continues the field's current text.
        /// </summary>
        private void TextBox_FocusedChanged(object sender, EventArgs e)
        {
            GTextBox field = (GTextBox)sender;

            if (field.Focused)
            {
                m_focusedTextBox = field;
                m_keyboard.Text = field.Text;
            }
        }

        private void TextBox2_FocusedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Mirrors every keyboard edit into the field that last gained focus. Before any field has
        /// focused, the edit only stays in the keyboard.
        /// </summary>
        private void Keyboard_TextChanged(object sender, EventArgs e)
        {
            if (m_focusedTextBox != null)
                m_focusedTextBox.Text = m_keyboard.Text;
        }

        /// <summary>
        /// The one OK button finishes both kinds of edit, and Mode picks which event a listener
        /// gets.
        /// </summary>
        private void Keyboard_OkClicked(object sender, EventArgs e)
        {
            if (m_mode == LibraryEditMode.Edit)
                OnEditOkClicked(new EventArgs());
            else
                OnNewOkClicked(new EventArgs());
        }

        private void Keyboard_CancelClicked(object sender, EventArgs e)
        {
            OnCancelClicked(new EventArgs());
        }

        /// <summary>
        /// Keypad input goes only to the numeric field that last gained focus. A digit or comma is
        /// appended, and the space key removes the last character, so "2,5" becomes "2,". Keypad
        /// input is ignored when no numeric field has focused yet, and backspace does nothing on an
        /// empty field.
        /// </summary>
        private void NumericKeyboard_Click(object sender, EventArgs e)
        {
            GKey key = (GKey)sender;

            if (m_focusedNumTextBox != null)
            {
                if (key.Character == ' ')
                {
                    string Text = m_focusedNumTextBox.Text;
                    if (Text.Length > 0)
                    {
                        Text = Text.Substring(0, Text.Length - 1);
                        m_focusedNumTextBox.Text = Text;
                    }
                } else
                    m_focusedNumTextBox.Text += key.Character;
            }
        }

        /// <summary>
        /// Raises EditOkClicked if any handler is attached.
        /// </summary>
        protected virtual void OnEditOkClicked(EventArgs e)
        {
            if (EditOkClicked != null)
                EditOkClicked(this, e);
        }

        protected virtual void OnNewOkClicked(EventArgs e)
        {
            if (NewOkClicked != null)
                NewOkClicked(this, e);
        }

        protected virtual void OnCancelClicked(EventArgs e)
        {
            if (CancelClicked != null)
                CancelClicked(this, e);
        }

        // Public ------------------------------------------------------------------------------------
        public string IndicationName
        {
            // Reads and writes the step 1 name field directly, so a value set here shows at once.
            get { return m_nameField.Text; }
            set { m_nameField.Text = value; }
        }

        public string Remarks
        {
            // Reads and writes the step 3 remarks field.
            get { return m_remarkField.Text; }
            set { m_remarkField.Text = value; }
        }

        public List<Sequence> Sequences
        {
            // Returns the live list, so changes made by the caller are seen by the screen.
            get { return m_sequences; }
        }

        public Sequence SelectedSequence
        {
            // Throws if the list is empty or the active tab is past its end. Callers depend on
            // Reset having added a sequence.
            get { return m_sequences[m_activeTab]; }
        }

        public LibraryEditMode Mode
        {
            get { return m_mode; }
            // Set before the user presses OK, since only the current value decides which event
            // fires.
            set { m_mode = value; }
        }

        // Overrides ---------------------------------------------------------------------------------
        public override int Width
        {
            get
            {
                return base.Width;
            }
            set
            {
                base.Width = value;
                // Resizing lays out the keyboard and canvases again, so they follow the new size.
                UpdateScreen();
            }
        }

        public override int Height
        {
            get
            {
                return base.Height;
            }
            set
            {
                base.Height = value;
                // Same relayout as for Width.
                UpdateScreen();
            }
        }

        /// <summary>
        /// Always starts at step 1 on the first tab, with the name field focused and the keyboard
        /// holding its text. Keyboard visibility isn't set here, so it keeps whatever state it was
        /// last left in.
        /// </summary>
        public override void Show()
        {
            base.Show();
            m_step1Canvas.Visible = true;
            m_step2Canvas.Visible = false;
            m_step3Canvas.Visible = false;
            m_nextButton.Visible = true;
            m_prevButton.Visible = false;
            m_nameField.Focused = true;
            // Loads the name into the keyboard explicitly, so its first keystroke edits the name
            // rather than text left from a previous visit.
            m_keyboard.Text = m_nameField.Text;
            m_activeTab = 0;

            // Fills the step 2 fields from sequence 0, which throws if no sequence exists.
            UpdateFields();

            // Hides the navigation bar's home button while this screen is shown.
            this.MainScreen.NavBar.HomeButton.Visible = false;
        }

        /// <summary>
        /// Leaves step 3 and the keyboard flagged visible. Show resets the canvas and button flags
        /// on the next entry, but the keyboard visibility set here carries over.
        /// </summary>
        public override void Hide()
        {
            base.Hide();
            m_step1Canvas.Visible = false;
            m_step2Canvas.Visible = false;
            m_step3Canvas.Visible = true;
            m_nextButton.Visible = false;
            m_prevButton.Visible = true;
            m_keyboard.Visible = true;
            m_remarkField.Focused = true;
        }

        // Private -----------------------------------------------------------------------------------
        private void UpdateScreen()
        {
            // Centers the keyboard horizontally and uses the same margin below it. For example, a
            // width of 800 and a 700-wide keyboard give x = 50, and a height of 480 with a
            // 300-high keyboard then gives y = 480 - 350 = 130.
            int keyboardPosX = (Width - m_keyboard.Width) / 2;
            int keyboardPosY = Height - (m_keyboard.Height + keyboardPosX);

            m_keyboard.X = keyboardPosX;
            m_keyboard.Y = keyboardPosY;
            // Steps 1 and 3 stop where the keyboard starts, while step 2, which hides the
            // keyboard, uses the full height below the 50-pixel tab strip.
            m_step1Canvas.Height = keyboardPosY;
            m_step2Canvas.Height = Height;
            m_step2LeftCanvas.Height = Height - 50;
            m_step2RightCanvas.Height = Height - 50;
            m_step3Canvas.Height = keyboardPosY;
        }

        /// <summary>
        /// Copies the active sequence into the step 2 controls and redraws the tabs. It is called
        /// after any change to the sequences or the active tab, and also to overwrite text that
        /// failed to parse.
        /// </summary>
        private void UpdateFields()
        {
            UpdateTabButtons();
            m_sequenceLabel.Text = XmlData.SelectedLanguage.Sequence + " " + (m_activeTab + 1).ToString();
            // "N1" with the current culture gives one decimal and that culture's separators, for
            // example 1.5 shown as "1,5" where the decimal separator is a comma.
            m_pressureField.Text = SelectedSequence.Pressure.ToString("N1", Globals.CurrentCulture);
            m_shocksField.Text = SelectedSequence.Shocks.ToString();
            m_frequencyField.Text = SelectedSequence.Frequency.ToString("N1", Globals.CurrentCulture);
            // Setting the combo index may raise SelectedItemChanged, which reapplies that
            // applicator's limits to this sequence.
            m_applicatorComboBox.SelectedIndex = SelectedSequence.selIndex;
        }

        /// <summary>
        /// Shows a text tab for each existing sequence, highlighted when active. The slot right
        /// after the last sequence shows only its picture in the pressed state, which works as the
        /// add button. Later slots are hidden, so with five sequences no add slot shows.
        /// </summary>
        private void UpdateTabButtons()
        {
            int PosY = 50 - m_tabButtonSize.Height;

            for (int i = 0; i < 5; i++)
            {
                if (i < m_sequences.Count)
                {
                    m_tabText[i].Visible = true;
                    m_tabPic[i].Visible = true;

                    if (i == m_activeTab)
                    {
                        m_tabText[i].BackColor = Application.Style.BackGrndColor3;
                        m_tabPic[i].Image = Bitmaps.MainPDB.GetImage("Tab", Bitmaps.ButtonState.Normal);
                    }
                    else
                    {
                        m_tabText[i].BackColor = Application.Style.BackGrndColor2;
                        m_tabPic[i].Image = Bitmaps.MainPDB.GetImage("Tab", Bitmaps.ButtonState.Disabled);
                    }

                    // Moves the picture back next to its text, because the add-slot branch may
                    // have shifted it left onto the text's position earlier.
                    m_tabPic[i].X = m_tabText[i].X + m_tabText[i].Width;
                    m_tabPic[i].Y = PosY;
                } else if (i == m_sequences.Count)
                {
                    m_tabText[i].Visible = false;
                    m_tabPic[i].Visible = true;
                    m_tabPic[i].Image = Bitmaps.MainPDB.GetImage("Tab", Bitmaps.ButtonState.Pressed);
                    // The add picture takes the hidden text's place, so it sits directly after the
                    // previous tab.
                    m_tabPic[i].X = m_tabText[i].X;
                    m_tabPic[i].Y = PosY;
                }
                else
                {
                    m_tabText[i].Visible = false;
                    m_tabPic[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// Commits the shocks field. The text is parsed as a double and truncated, so "12,7" (with
        /// a comma culture) stores 12. Text that doesn't parse falls back to the stored value, and
        /// the result is then clamped.
        /// </summary>
        private void SetShocks()
        {
            double shocks;
            try
            {
                shocks = Convert.ToDouble(m_shocksField.Text, Globals.CurrentCulture);
            }
            catch
            {
                shocks = SelectedSequence.Shocks;
            }
            SetShocks((uint)shocks);
        }

        /// <summary>
        /// Clamps to the applicator's shock range. With the table's 1 to 9900, 0 becomes 1 and
        /// 12000 becomes 9900.
        /// </summary>
        private void SetShocks(uint shocks)
        {
            if (shocks < m_selectedApplicator.SMin)
                m_sequences[m_activeTab].Shocks = m_selectedApplicator.SMin;
            else if (shocks > m_selectedApplicator.SMax)
                m_sequences[m_activeTab].Shocks = m_selectedApplicator.SMax;
            else
                m_sequences[m_activeTab].Shocks = shocks;
        }

        /// <summary>
        /// Commits the frequency field the same way, keeping the stored value when the text doesn't
        /// parse.
        /// </summary>
        private void SetFrequency()
        {
            double frequency;
            try
            {
                frequency = Convert.ToDouble(m_frequencyField.Text, Globals.CurrentCulture);
            }
            catch
            {
                frequency = SelectedSequence.Frequency;
            }
            SetFrequency(frequency);
        }

        /// <summary>
        /// Clamps to the applicator's frequency range. For applicator 7, 40.0 becomes 35.0, and for
        /// the others 0.2 becomes 0.5.
        /// </summary>
        private void SetFrequency(double frequency)
        {
            if (frequency < m_selectedApplicator.FMin)
                m_sequences[m_activeTab].Frequency = m_selectedApplicator.FMin;
            else if (frequency > m_selectedApplicator.FMax)
                m_sequences[m_activeTab].Frequency = m_selectedApplicator.FMax;
            else
                m_sequences[m_activeTab].Frequency = frequency;
        }

        /// <summary>
        /// Commits the pressure field. The HpRestriction check uses the unclamped parsed value and
        /// the sequence's stored applicator index, so it must run after Applicator has been set.
        /// </summary>
        private void SetPressure()
        {
            double pressure;
            try
            {
                pressure = Convert.ToDouble(m_pressureField.Text, Globals.CurrentCulture);
            }
            catch
            {
                pressure = m_sequences[m_activeTab].Pressure;
            }
            foreach ( ApplicatorParams app in m_applicatorParams )
            {
                // A StandardOrShort applicator with less than 1.0 entered is marked Short. For
                // example, applicator 1 with "0,5" gets Short, and the pressure is stored as 0.5
                // since it lies within 0.3 to 5.0.
                if (app.Index == m_sequences[m_activeTab].Applicator && app.HpR == HpRestrictions.StandardOrShort && pressure < 1.0)
                {
                    m_sequences[m_activeTab].HpRestriction = (byte)HpRestrictions.Short;
                }
            }
            SetPressure(pressure);
        }

        /// <summary>
        /// Clamps to the applicator's pressure range. For applicator 8, 4.2 becomes 3.0, and for
        /// applicator 7, 0.5 becomes 1.0.
        /// </summary>
        private void SetPressure(double pressure)
        {
            if (pressure < m_selectedApplicator.PMin)
                m_sequences[m_activeTab].Pressure = m_selectedApplicator.PMin;
            else if (pressure > m_selectedApplicator.PMax)
                m_sequences[m_activeTab].Pressure = m_selectedApplicator.PMax;
            else
                m_sequences[m_activeTab].Pressure = pressure;
        }

        /// <summary>
        /// Adds one default sequence unless five already exist. It returns the last sequence in
        /// either case, which is the new one only when something was added.
        /// </summary>
        private Sequence AddSequence()
        {
            if (m_sequences.Count < 5)
            {
                Sequence sequence = new Sequence();
                DefaultingSequence(ref sequence);
                m_sequences.Add(sequence);
            }
            return m_sequences[m_sequences.Count - 1];
        }

        /// <summary>
        /// Removes by position without touching m_activeTab. The caller has to set a valid active
        /// tab before UpdateFields runs.
        /// </summary>
        private void DeleteSequence(int index)
        {
            m_sequences.RemoveAt(index);
        }

        /// <summary>
        /// Puts the screen back to a blank entry with exactly one default sequence on tab 0. The
        /// keyboard is switched to lower case, and the name and remarks are emptied.
        /// </summary>
        public void Reset()
        {
            m_nameField.Text = "";
            m_keyboard.State = GKeyboardState.Lower;
            m_sequences.Clear();
            Sequence sequence = new Sequence();
            DefaultingSequence(ref sequence);
            m_sequences.Add(sequence);
            m_activeTab = 0;
            m_remarkField.Text = "";
        }

        /// <summary>
        /// Fills a sequence from the shockwave module defaults. Pressure and frequency defaults are
        /// divided by ten, so a default of 15 becomes 1.5. Every new sequence starts as
        /// StandardOrShort.
        /// </summary>
        public void DefaultingSequence(ref Sequence sequence)
        {
            sequence.Pressure = ShockwaveModule.Pressure_default / 10.0;
            sequence.Shocks = (ushort)ShockwaveModule.Shocks_default;
            sequence.Frequency = ShockwaveModule.Frequency_default / 10.0;
            sequence.Applicator = ShockwaveModule.Applicator_default;
            sequence.HpRestriction = (byte)HpRestrictions.StandardOrShort;
            // Starts the combo on its second item, independent of the default applicator index set
            // above.
            sequence.selIndex = 1;
        }

        // Event-Handlers ----------------------------------------------------------------------------
        private void m_nextButton_Click(object sender, MouseEventArgs e)
        {
            // Closes an open applicator popup before the step changes, so it isn't left over
            // another canvas.
            m_applicatorComboBox.PopupVisible = false;
            // From step 1 to step 2 the full keyboard is hidden and the pressure field takes
            // focus, so the keypad has a target at once. From step 2 to step 3 the keyboard
            // returns and Next is hidden because step 3 is the last step.
            if (m_step1Canvas.Visible)
            {
                m_step1Canvas.Visible = false;
                m_step2Canvas.Visible = true;
                m_step3Canvas.Visible = false;
                m_nextButton.Visible = true;
                m_prevButton.Visible = true;
                m_keyboard.Visible = false;
                m_pressureField.Focused = true;
            } else if (m_step2Canvas.Visible)
            {
                m_step1Canvas.Visible = false;
                m_step2Canvas.Visible = false;
                m_step3Canvas.Visible = true;
                m_nextButton.Visible = false;
                m_prevButton.Visible = true;
                m_keyboard.Visible = true;
                m_remarkField.Focused = true;
            } 
        }

        private void m_prevButton_Click(object sender, MouseEventArgs e)
        {
            m_applicatorComboBox.PopupVisible = false;
            // Reverses the Next steps. Going to step 1 focuses the name field, and going to step 2
            // hides the keyboard and focuses the pressure field.
            if (m_step2Canvas.Visible)
            {
                m_step1Canvas.Visible = true;
                m_step2Canvas.Visible = false;
                m_step3Canvas.Visible = false;
                m_nextButton.Visible = true;
                m_prevButton.Visible = false;
                m_keyboard.Visible = true;
                m_nameField.Focused = true;
            } else if (m_step3Canvas.Visible)
            {
                m_step1Canvas.Visible = false;
                m_step2Canvas.Visible = true;
                m_step3Canvas.Visible = false;
                m_nextButton.Visible = true;
                m_prevButton.Visible = true;
                m_keyboard.Visible = false;
                m_pressureField.Focused = true;
            }
        }

        /// <summary>
        /// Switches to an existing sequence's tab. The current field values are committed to the
        /// old sequence before m_activeTab changes, otherwise they would be written into the new
        /// one.
        /// </summary>
        private void Tab_Click(object sender, MouseEventArgs e)
        {
            GText pressedTab = (GText)sender;

            // Moving focus to the pressure field lets a field that loses focus commit its own
            // value first.
            m_pressureField.Focused = true;
            m_applicatorComboBox.PopupVisible = false;
            SetPressure();
            SetShocks();
            SetFrequency();

            // The tab's index was stored in Object when the tabs were built.
            m_activeTab = (int)pressedTab.Object;
            UpdateFields();
        }

        /// <summary>
        /// Handles the tab pictures. On the active tab of several sequences it asks to delete that
        /// sequence. On another existing tab it commits the fields and switches. On the add slot it
        /// commits, switches and appends a new sequence.
        /// </summary>
        private void TabPic_Click(object sender, MouseEventArgs e)
        {
            GPictureBox PressedPic = (GPictureBox)sender;
            int index = (int)PressedPic.Object;

            if (m_tabText[index].Visible)
            {
                // The last remaining sequence can't be deleted, and a picture on a non-active tab
                // only switches to that tab.
                if (m_sequences.Count > 1 && m_activeTab == index)
                {
                    GMessageBox DeleteSeqBox = new GMessageBox(Master, 
                        XmlData.SelectedLanguage.Delete_txt, 
                        XmlData.SelectedLanguage.DeleteSeq_msg, 
                        Application.Style.ButtonConfirm, 
                        Application.Style.ButtonCancel, 
                        Bitmaps.MainPDB.GetImage("Help", Bitmaps.ButtonState.Normal));

                    DeleteSeqBox.Width = 500;
                    DeleteSeqBox.Height = 200;

                    DeleteSeqBox.ForeColor = Application.Style.BackGrndColor4;
                    DeleteSeqBox.BackColor = Application.Style.BackGrndColor2;
                    DeleteSeqBox.BorderColor = Application.Style.BackGrndColor2;
                    DeleteSeqBox.Font = Globals.Font_Size_1;

                    // The tab index travels with the message box, so the OK handler knows which
                    // sequence to remove.
                    DeleteSeqBox.Object = index;
                    DeleteSeqBox.OkClicked += new MouseEventHandler(DeleteSeqOk_Clicked);
                    DeleteSeqBox.CancelClicked += new MouseEventHandler(DeleteSeqCancel_Clicked);
                    DeleteSeqBox.Show();
                }
                else
                {
                    // The fields are committed to the current sequence before the switch, as in
                    // Tab_Click.
                    SetPressure();
                    SetShocks();
                    SetFrequency();
                    m_activeTab = index;
                }
            }
            else
            {
                m_pressureField.Focused = true;
                m_applicatorComboBox.PopupVisible = false;
                SetPressure();
                SetShocks();
                SetFrequency();
                // The add slot's index always equals the sequence count, so after AddSequence the
                // new sequence sits exactly at the new active tab.
                m_activeTab = (int)PressedPic.Object;
                AddSequence();
            }

            UpdateFields();
        }

        /// <summary>
        /// Deletes the confirmed sequence and activates the one before it, or the first. Deleting
        /// index 3 activates 2, and deleting index 0 activates the new index 0.
        /// </summary>
        private void DeleteSeqOk_Clicked(object sender, MouseEventArgs e)
        {
            GMessageBox DeleteSeqBox = (GMessageBox)sender;
            int index = (int)DeleteSeqBox.Object;
            DeleteSequence(index);
            m_activeTab = ((index - 1) < 0)?0:(index - 1);
            UpdateFields();
            DeleteSeqBox.Hide();
        }

        private void DeleteSeqCancel_Clicked(object sender, MouseEventArgs e)
        {
            GMessageBox DeleteSeqBox = (GMessageBox)sender;
            DeleteSeqBox.Hide();
        }

        /// <summary>
        /// Parses only to test the text. Text that can't be parsed makes UpdateFields refill every
        /// field from the stored sequence. Empty text is skipped, so the field can be cleared
        /// before typing a new value.
        /// </summary>
        private void m_frequencyField_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_frequencyField.Text.Length > 0)
                {
                    Double freq = Convert.ToDouble(m_frequencyField.Text, Globals.CurrentCulture);
                }
            }
            catch
            {
                UpdateFields();
            }
        }

        /// <summary>
        /// Tapping the field closes an open applicator popup.
        /// </summary>
        private void m_frequencyField_Click(object sender, MouseEventArgs e)
        {
            m_applicatorComboBox.PopupVisible = false;
        }

        /// <summary>
        /// Gaining focus makes this field the keypad's target. Losing it commits and clamps the
        /// value, then UpdateFields shows the stored, one-decimal result.
        /// </summary>
        private void m_frequencyField_FocusedChanged(object sender, EventArgs e)
        {
            GTextBox field = (GTextBox)sender;

            if (field.Focused)
            {
                m_focusedNumTextBox = field;
            }
            else
            {
                SetFrequency();
                UpdateFields();
            }
        }

        /// <summary>
        /// Rejects unparseable shocks text by refilling the fields from the stored sequence, as for
        /// frequency.
        /// </summary>
        private void m_shocksField_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_shocksField.Text.Length > 0)
                {
                    double Shocks = Convert.ToDouble(m_shocksField.Text, Globals.CurrentCulture);
                }
            }
            catch
            {
                UpdateFields();
            }
        }

        private void m_shocksField_Click(object sender, MouseEventArgs e)
        {
            m_applicatorComboBox.PopupVisible = false;
        }

        /// <summary>
        /// Gaining focus makes this field the keypad's target, and losing it commits and clamps the
        /// shock count.
        /// </summary>
        private void m_shocksField_FocusedChanged(object sender, EventArgs e)
        {
            GTextBox field = (GTextBox)sender;

            if (field.Focused)
            {
                m_focusedNumTextBox = field;
            }
            else
            {
                SetShocks();
                UpdateFields();
            }
        }

        /// <summary>
        /// Rejects unparseable pressure text by refilling the fields from the stored sequence.
        /// </summary>
        private void m_pressureField_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_pressureField.Text.Length > 0)
                {
                    Double pressure = Convert.ToDouble(m_pressureField.Text, Globals.CurrentCulture);
                }
            }
            catch
            {
                UpdateFields();
            }
        }

        private void m_pressureField_Click(object sender, MouseEventArgs e)
        {
            m_applicatorComboBox.PopupVisible = false;
        }

        /// <summary>
        /// Gaining focus makes this field the keypad's target. Losing it commits the pressure,
        /// which may also set HpRestriction to Short.
        /// </summary>
        private void m_pressureField_FocusedChanged(object sender, EventArgs e)
        {
            GTextBox field = (GTextBox)sender;

            if (field.Focused)
            {
                m_focusedNumTextBox = field;
            }
            else
            {
                SetPressure();
                UpdateFields();
            }
        }

        /// <summary>
        /// Finds the table entry whose Index equals the selected row's SoftwareIndex and applies it
        /// to the active sequence. When no entry matches, the sequence and limits stay as they
        /// were.
        /// </summary>
        private void m_applicatorComboBox_SelectedItemChanged(object sender, EventArgs e)
        {
            GComboBox comboBox = (GComboBox)sender;
            string name;
            Datafiles.TreatmentInfo.ApplicatorRow ApplicatorRow;

            foreach (ApplicatorParams app in m_applicatorParams)
            {
                    // The item text and row are the same for every pass, and the name check holds
                    // for items added from the row names.
                    name = comboBox.SelectedItem.Text;
                    ApplicatorRow = (Datafiles.TreatmentInfo.ApplicatorRow)comboBox.SelectedItem.Data;
                // Test if the applicator does exists
                if (app.Index == ApplicatorRow.SoftwareIndex && name == ApplicatorRow.Name)
                {
                    // The new limits apply to every later clamp, including those for other tabs.
                    m_selectedApplicator = app;
                    // The applicator's restriction is copied before SetPressure, which may still
                    // lower it to Short when the pressure entered is under 1.0.
                    m_sequences[m_activeTab].HpRestriction = (byte)m_selectedApplicator.HpR;
                    m_sequences[m_activeTab].Applicator = (ushort)m_selectedApplicator.Index;
                    m_sequences[m_activeTab].selIndex = comboBox.SelectedItem.Index;
                    // The field texts are committed again against the new limits. Applicator is
                    // already set here, so SetPressure checks the new applicator.
                    SetFrequency();
                    SetPressure();
                    SetShocks();

                    UpdateFields();
                    break;
                }
            }

        }
    }
}
