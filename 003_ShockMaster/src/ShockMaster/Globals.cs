/*
 * Holds program-wide state in static fields: an indication filter, a VAS score and its conversion
 * table, run flags, folder paths, colours, brushes and fonts. The folder paths derive from the
 * directory of the executing assembly and are fixed when the class initialises, in declaration
 * order. The font fields stay null until SetFontType runs. SetFontType picks faces and sizes from
 * the language ID of the first loaded parameter entry, so it must be called after those parameters
 * exist. Truncate_String measures text with a Graphics object and a font, then shortens it with a
 * trailing ellipsis to fit a given width.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;

namespace ShockMaster
{
    public static class Globals
    {
        public const int RST_OUT = 92;
        public const int RevisionShockCount = 1250000;

        /// <summary>
        /// Thirteen independent flags. Each single-flag Show method clears every flag and then sets
        /// one, so exactly one is true afterwards. Being a struct, a copy is independent: calling a
        /// Show method on a copy leaves IndicationFilter unchanged, while calling it on the static
        /// field changes it in place.
        /// </summary>
        public struct IndicationFilterType
        {
            public bool Normal;
            public bool TriggerPoints;
            public bool Sports;
            public bool Tendon;
            public bool Muscle;
            public bool Bone;
            public bool Connective;
            public bool Neurological;
            public bool Cellulite_and_Tightening;
            public bool Scars;
            public bool Stratch_Marks_and_Wrinkels;
            public bool Post_CrypLipo;
            public bool Custom;

            /// <summary>
            /// A flag added to the struct must also be added here and in ShowNone. Otherwise
            /// ShowAll and the single-flag methods leave it at whatever value it had.
            /// </summary>
            public void ShowAll()
            {
                Normal = true;
                TriggerPoints = true;
                Sports = true;
                Tendon = true;
                Muscle = true;
                Bone = true;
                Connective = true;
                Neurological = true;
                Cellulite_and_Tightening = true;
                Scars = true;
                Stratch_Marks_and_Wrinkels = true;
                Post_CrypLipo = true;
                Custom = true;
            }

            public void ShowNone()
            {
                Normal = false;
                TriggerPoints = false;
                Sports = false;
                Tendon = false;
                Muscle = false;
                Bone = false;
                Connective = false;
                Neurological = false;
                Cellulite_and_Tightening = false;
                Scars = false;
                Stratch_Marks_and_Wrinkels = false;
                Post_CrypLipo = false;
                Custom = false;
            }

            public void ShowNormal()
            {
                // Clearing first makes the filters mutually exclusive; every single-flag method
                // below repeats this pattern.
                ShowNone();
                Normal = true;
            }

            public void ShowTriggerPoints()
            {
                ShowNone();
                TriggerPoints = true;
            }

            public void ShowSports()
            {
                ShowNone();
                Sports = true;
            }

            public void ShowTendon()
            {
                ShowNone();
                Tendon = true;
            }

            public void ShowMuscle()
            {
                ShowNone();
                Muscle = true;
            }

            public void ShowBone()
            {
                ShowNone();
                Bone = true;
            }

            public void ShowConnective()
            {
                ShowNone();
                Connective = true;
            }

            public void ShowNeurological()
            {
                ShowNone();
                Neurological = true;
            }

            public void ShowCelluliteAndTightening()
            {
                ShowNone();
                Cellulite_and_Tightening = true;
            }

            public void ShowScars()
            {
                ShowNone();
                Scars = true;
            }

            public void ShowStratchMarksAndWrinkels()
            {
                ShowNone();
                Stratch_Marks_and_Wrinkels = true;
            }

            public void ShowPostCrypLipo()
            {
                ShowNone();
                Post_CrypLipo = true;
            }

            public void ShowCustom()
            {
                ShowNone();
                Custom = true;
            }
        }

        /// <summary>
        /// Default-initialised, so every flag starts false until a Show method is called on this
        /// field.
        /// </summary>
        public static IndicationFilterType IndicationFilter = new IndicationFilterType();

        /// <summary>
        /// Starts at 5, inside the 0 to 10 index range of VasScoreConversion, where entry 5 holds
        /// zero for both adjustments.
        /// </summary>
        public static int VasScore = 5;

        public struct VasMod
        {
            public int Pressure;
            public int Shocks;
        }

        /// <summary>
        /// Eleven entries, so valid indices run 0 to 10. Indices 0 to 3 hold Pressure 2 and Shocks
        /// -200, 4 to 6 hold zeros, and 7 to 10 hold Pressure -2 and Shocks 200. For example, index
        /// 8 gives Pressure -2 and Shocks 200, while index 11 throws IndexOutOfRangeException.
        /// </summary>
        public static VasMod[] VasScoreConversion = new VasMod[] {
    new VasMod { Pressure = 2, Shocks = -200 },
    new VasMod { Pressure = 2, Shocks = -200 },
    new VasMod { Pressure = 2, Shocks = -200 },
    new VasMod { Pressure = 2, Shocks = -200 },
    new VasMod { Pressure = 0, Shocks = 0 },
    new VasMod { Pressure = 0, Shocks = 0 },
    new VasMod { Pressure = 0, Shocks = 0 },
    new VasMod { Pressure = -2, Shocks = 200 },
    new VasMod { Pressure = -2, Shocks = 200 },
    new VasMod { Pressure = -2, Shocks = 200 },
    new VasMod { Pressure = -2, Shocks = 200 }
};

        public static System.Globalization.CultureInfo CurrentCulture;

        public static bool TreatmentRunning = false;

        public static bool EnableStartStopTrig = true;

        public static bool EnableParams = true;

        public static int CurrentRXMessageLength = 0;

        public static bool FadeInStart = false;

        public static bool PressureLimitReached = false;

        /// <summary>
        /// Static initialisers run in declaration order, so this must stay above every path built
        /// from it. If it moved below them, CurrentDir would still be null there, and DatafilesDir
        /// would become just "\\Datafiles\\".
        /// </summary>
        public static string CurrentDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// Each folder path ends with a backslash, so a file name can be appended directly.
        /// </summary>
        public static string DatafilesDir = CurrentDir + "\\Datafiles\\";
        public static string BitmapsDir = CurrentDir + "\\Resources\\";
        public static string FontsDir = CurrentDir + "\\Fonts\\";

        public static string FixedIndicationsDir = DatafilesDir + "IndicationPics\\";
        public static string CustomIndicationsDir = DatafilesDir + "Indications\\";
        public static string ApplicatorsDir = DatafilesDir + "ApplicatorPics\\";
        public static string AnatomicalDir = DatafilesDir + "AnatomicalPics\\";

        public static string PatientsDir = DatafilesDir + "Patients\\";
        /// <summary>
        /// Nested under PatientsDir. IndicationsArchiveDir below likewise sits under
        /// CustomIndicationsDir, because both spell out the same Indications folder rather than
        /// build on each other.
        /// </summary>
        public static string PatientsArchiveDir = DatafilesDir + "Patients\\Archive\\";
        public static string IndicationsArchiveDir = DatafilesDir + "Indications\\Archive\\";

        public static string BackupDir = CurrentDir + "\\Backup\\";
        /// <summary>
        /// Spelled out again instead of built from BackupDir, so renaming that folder means editing
        /// both strings.
        /// </summary>
        public static string PatientsBackupDir = CurrentDir + "\\Backup\\Patients\\";
        public static string USBFolder = "";

        /// <summary>
        /// Each channel of TransparantColor lies between TransparantColorLow and
        /// TransparantColorHigh: red 180 to 190, green 1 to 10, blue 170 to 180.
        /// </summary>
        public static Color TransparantColorLow = Color.FromArgb(180, 1, 170);
        public static Color TransparantColorHigh = Color.FromArgb(190, 10, 180);
        public static Color TransparantColor = Color.FromArgb(186, 2, 174);

        /// <summary>
        /// Each brush is one shared instance created once for the program's life, so disposing it
        /// would make every later draw with it fail.
        /// </summary>
        public static Brush BrushTitleTxt = new SolidBrush(Color.White);
        public static Brush BrushFormTitleTxt = new SolidBrush(Color.FromArgb(30, 44, 10));
        public static Brush BrushMenuItemTxt = new SolidBrush(Color.FromArgb( 107, 113, 101 ));
        public static Brush BrushMenuItemSelTxt = new SolidBrush(Color.White);
        public static Brush BrushMenuItemDisabledTxt = new SolidBrush(Color.FromArgb( 95, 96, 62 ));
        public static Brush BrushListGreyTxt = new SolidBrush(Color.FromArgb(30, 44, 10));
        public static Brush BrushListBlueDarkTxt = new SolidBrush(Color.FromArgb(63, 72, 204));
        public static Color ColorTextTxt = Color.FromArgb(10, 24, 0);
        /// <summary>
        /// Built from ColorTextTxt, so that field must stay declared above this one; otherwise the
        /// brush would be made from Color.Empty.
        /// </summary>
        public static Brush BrushTextTxt = new SolidBrush(ColorTextTxt);
        public static Brush BrushGraphTextTxt = new SolidBrush(Color.FromArgb(29, 61, 76));

        public static Brush BrushBodyAreaTxt = new SolidBrush(Color.FromArgb(30, 44, 10));
        public static Brush BrushLargeButtonTxt = new SolidBrush(Color.FromArgb(30, 44, 10));
        public static Brush BrushKeyboardButtonTxt = new SolidBrush(Color.Black);
        public static Brush BrushLeftRightTxt = new SolidBrush(Color.FromArgb(122, 137, 68));
        public static Brush BrushLeftRightSelTxt = new SolidBrush(Color.FromArgb(17, 69, 112));
        public static Brush BrushSeqTabTxt = new SolidBrush(Color.FromArgb(158, 159, 144));
        public static Brush BrushSeqTabSelTxt = new SolidBrush(Color.FromArgb(30, 44, 10));
        public static Brush BrushPicNr = new SolidBrush(Color.FromArgb(107, 113, 101));

        /// <summary>
        /// Mirrors the Win32 LOGFONT record field for field in sequential layout, so it can be
        /// handed to native font creation.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public class LOGFONT
        {
            public int lfHeight;
            public int lfWidth;
            public int lfEscapement;
            public int lfOrientation;
            public int lfWeight;
            public byte lfItalic;
            public byte lfUnderline;
            public byte lfStrikeOut;
            public byte lfCharSet;
            public byte lfOutPrecision;
            public byte lfClipPrecision;
            public byte lfQuality;
            public byte lfPitchAndFamily;
            /// <summary>
            /// Marshalled as a fixed 32-character inline buffer matching the native face-name
            /// array, with CharSet.Auto choosing the character width.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string lfFaceName = string.Empty;
        }

        public static Font FontListChineseTxt;

        public static Font Font_Size_0;
        public static Font Font_Size_0_Bold;
        public static Font Font_Size_1;
        public static Font Font_Size_1_Bold;
        public static Font Font_Size_2;
        public static Font Font_Size_3;
        public static Font Font_Size_3_Bold;
        public static Font Font_Size_4;

        /// <summary>
        /// Reads the language ID from the first entry of XmlData.XMLParameters.Params, so that
        /// collection must be loaded and non-empty before this runs. IDs 14 and 16 build fonts
        /// directly from a face name and size. Every other ID builds them from LOGFONT records
        /// through Application.CreateFontIndirect and Font.FromHfont.
        /// </summary>
        public static void SetFontType()
        {
            if (XmlData.XMLParameters.Params[0].LanguageID == 14)  // Chinese 
            {
                // This Font constructor takes its size in points, whereas the LOGFONT branch gives
                // heights as lfHeight values.
                Font_Size_0 = new Font("simsun", 14, FontStyle.Regular);
                Font_Size_1 = new Font("simsun", 16, FontStyle.Regular);
                Font_Size_1_Bold = new Font("simsun", 16, FontStyle.Bold);
                Font_Size_2 = new Font("simsun", 18, FontStyle.Bold);
                Font_Size_3 = new Font("simsun", 20, FontStyle.Bold);
                Font_Size_3_Bold = new Font("simsun", 22, FontStyle.Bold);
                Font_Size_4 = new Font("simsun", 24, FontStyle.Bold);
            }
            else if (XmlData.XMLParameters.Params[0].LanguageID == 16)  // Japanese
            {
                Font_Size_0 = new Font("meiryo", 14, FontStyle.Regular);
                Font_Size_1 = new Font("meiryo", 16, FontStyle.Regular);
                Font_Size_1_Bold = new Font("meiryo", 16, FontStyle.Bold);
                Font_Size_2 = new Font("meiryo", 18, FontStyle.Bold);
                Font_Size_3 = new Font("meiryo", 20, FontStyle.Bold);
                Font_Size_3_Bold = new Font("meiryo", 22, FontStyle.Bold);
                Font_Size_4 = new Font("meiryo", 24, FontStyle.Bold);
            }
            else
            {
                // Six records cover Font_Size_0 through Font_Size_3_Bold; Font_Size_4 gets its own
                // record after this branch.
                LOGFONT lmfont1 = new LOGFONT();
                LOGFONT lmfont2 = new LOGFONT();
                LOGFONT lmfont2Bold = new LOGFONT();
                LOGFONT lmfont3 = new LOGFONT();
                LOGFONT lmfont3_2 = new LOGFONT();
                LOGFONT lmfont3_2Bold = new LOGFONT();

                // Compared with the else branch, only the face names and the weights of lmfont1
                // and lmfont2 differ. Heights, the bold weights, lmfont3 and the quality values
                // match.
                if ((XmlData.XMLParameters.Params[0].LanguageID == 6)   // Greek 
                    || (XmlData.XMLParameters.Params[0].LanguageID == 9)   // Czech 
                    || (XmlData.XMLParameters.Params[0].LanguageID == 10)   // Poland 
                    || (XmlData.XMLParameters.Params[0].LanguageID == 11)   // Russian
                    || (XmlData.XMLParameters.Params[0].LanguageID == 15))   // Korean
                {
                    lmfont1.lfFaceName = "Tahoma";
                    lmfont1.lfWeight = 100;
                    lmfont1.lfHeight = 20;
                    lmfont1.lfQuality = 5;

                    lmfont2.lfFaceName = "Tahoma";
                    lmfont2.lfWeight = 100;
                    lmfont2.lfHeight = 23;
                    lmfont2.lfQuality = 5;

                    lmfont2Bold.lfFaceName = "Tahoma";
                    lmfont2Bold.lfWeight = 700;
                    lmfont2Bold.lfHeight = 23;
                    lmfont2Bold.lfQuality = 5;

                    lmfont3.lfFaceName = "Tahoma";
                    lmfont3.lfWeight = 100;
                    lmfont3.lfHeight = 30;
                    lmfont3.lfQuality = 5;

                    lmfont3_2.lfFaceName = "Tahoma";
                    lmfont3_2.lfWeight = 550;
                    lmfont3_2.lfHeight = 33;
                    lmfont3_2.lfQuality = 5;

                    lmfont3_2Bold.lfFaceName = "Tahoma";
                    lmfont3_2Bold.lfWeight = 600;
                    lmfont3_2Bold.lfHeight = 33;
                    lmfont3_2Bold.lfQuality = 5;
                }
                else
                {
                    lmfont1.lfFaceName = "HelveticaNeue";
                    lmfont1.lfWeight = 500;
                    lmfont1.lfHeight = 20;
                    lmfont1.lfQuality = 5;

                    lmfont2.lfFaceName = "HelveticaNeue";
                    lmfont2.lfWeight = 500;
                    lmfont2.lfHeight = 23;
                    lmfont2.lfQuality = 5;

                    lmfont2Bold.lfFaceName = "HelveticaNeue";
                    lmfont2Bold.lfWeight = 700;
                    lmfont2Bold.lfHeight = 23;
                    lmfont2Bold.lfQuality = 5;

                    // Tahoma here as well, so Font_Size_2 comes out the same for every LOGFONT
                    // language.
                    lmfont3.lfFaceName = "Tahoma";
                    lmfont3.lfWeight = 100;
                    lmfont3.lfHeight = 30;
                    lmfont3.lfQuality = 5;

                    lmfont3_2.lfFaceName = "HelveticaNeue";
                    lmfont3_2.lfWeight = 550;
                    lmfont3_2.lfHeight = 33;
                    lmfont3_2.lfQuality = 5;

                    lmfont3_2Bold.lfFaceName = "HelveticaNeue";
                    lmfont3_2Bold.lfWeight = 600;
                    lmfont3_2Bold.lfHeight = 33;
                    lmfont3_2Bold.lfQuality = 5;
                }

                // Each record becomes a native handle and then a Font. Note the offset naming:
                // lmfont3 feeds Font_Size_2 and lmfont3_2 feeds Font_Size_3.
                IntPtr lfHandle = Application.CreateFontIndirect(lmfont1);
                Font_Size_0 = Font.FromHfont(lfHandle);

                IntPtr lfHandle2 = Application.CreateFontIndirect(lmfont2);
                Font_Size_1 = Font.FromHfont(lfHandle2);

                IntPtr lfHandle2Bold = Application.CreateFontIndirect(lmfont2Bold);
                Font_Size_1_Bold = Font.FromHfont(lfHandle2Bold);

                IntPtr lfHandle3 = Application.CreateFontIndirect(lmfont3);
                Font_Size_2 = Font.FromHfont(lfHandle3);

                IntPtr lfHandle4 = Application.CreateFontIndirect(lmfont3_2);
                Font_Size_3 = Font.FromHfont(lfHandle4);

                IntPtr lfHandle5 = Application.CreateFontIndirect(lmfont3_2Bold);
                Font_Size_3_Bold = Font.FromHfont(lfHandle5);
            }

            // Runs for every language, so Font_Size_4 always ends as this HelveticaNeue record
            // with height 65, replacing the simsun or meiryo value set for IDs 14 and 16.
            LOGFONT lmfont4 = new LOGFONT();
            lmfont4.lfFaceName = "HelveticaNeue";
            lmfont4.lfWeight = 50;
            lmfont4.lfHeight = 65;
            lmfont4.lfQuality = 5;

            IntPtr lfHandle6 = Application.CreateFontIndirect(lmfont4);
            Font_Size_4 = Font.FromHfont(lfHandle6);

            FontListChineseTxt = new Font("simsun", 21, FontStyle.Bold);
        }   // SetFontType

        /// <summary>
        /// Truncate the string and trailing dots (...) from a given string
        /// </summary>
        /// <param name="e">Screen graphics interface</param>
        /// <param name="Available_Space">Available horizontal space to write the string</param>
        /// <param name="s">Input string</param>
        /// <param name="f">Font used</param>
        public static String Truncate_String(Graphics e, float Available_Space, String s, Font f)
        {
            // The loop condition reuses the width measured before any cut. After a cut the loop
            // therefore always runs again and re-measures the shorter text, unless s is already
            // empty.
            SizeF sizeptr;
            bool Truncated = false;

            do
            {
                sizeptr = e.MeasureString(s, f);
                if (sizeptr.Width > Available_Space)
                {
                    // Scales the length by the share of space left after reserving room for the
                    // dots. For example, with 40 characters measuring 400 wide, 200 available and
                    // dots 20 wide, the new length is 40 * 180 / 400 = 18. The ratio is below 1,
                    // so each pass strictly shortens s and the loop ends. If the dots alone exceed
                    // the space, the ratio is negative and Math.Max yields an empty string.
                    s = s.Substring(0, Math.Max(0, (int)(s.Length * (Available_Space - e.MeasureString("...", f).Width) / sizeptr.Width)));
                    Truncated = true;
                }
            }
            while (sizeptr.Width > Available_Space && s.Length > 0);

            // Text that fit on the first measurement returns unchanged. Otherwise the dots are
            // appended, so a string cut to nothing comes back as "..." alone.
            if (Truncated)
                s += "...";

            return s;
        }   // Truncate_String
    }
}
