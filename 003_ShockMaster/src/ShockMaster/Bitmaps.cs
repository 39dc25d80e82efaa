/*
 * Turns relative image names into Bitmap objects read from the image folder, returning a 1x1
 * placeholder and setting a shared flag whenever a read fails. Each Get_ or slider method passes a
 * path such as "Pics_Common\\Button_OK.jpg" to LoadPicture, which hands it to LoadPictureFromDisk;
 * that method prepends Globals.BitmapsDir and swaps backslashes for the platform separator.
 * Nothing is cached, so every call decodes the file again and returns a new Bitmap that the caller
 * owns. The LED frame array and the two GPictureDb instances are static fields built when the type
 * is initialized, so their loads happen before any getter is called. Two scaling helpers resize an
 * image to a given height or width while keeping its aspect ratio.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using GLib.Util;

namespace ShockMaster
{
    /// <summary>
    /// Enthält Funktionen um die BMPs zu laden.
    /// Mit LoadPicture(path) kann ein BMP geladen werden, dabei wird die Umgebung berücksichtigt und das BMP
    /// vom richtigen Ort geladen.
    /// </summary>
    public static class Bitmaps
    {

        #region Static functions for Sliders
        /// <summary>
        /// Set to true by every loader when a read fails, and never set back to false here, so it
        /// reports whether any load has failed since type initialization. It is declared above Leds
        /// on purpose: static initializers run in textual order, and if this line ran after the
        /// Leds loop it would overwrite a failure already recorded there with false.
        /// </summary>
        public static bool BitmapLoadfailed = false;
        /// <summary>
        /// Names without a backslash are looked up directly under Globals.BitmapsDir, so
        /// "VSlider_Up.jpg" resolves to BitmapsDir + "VSlider_Up.jpg" with no subfolder.
        /// </summary>
        public static Bitmap VSlider_Up() { return LoadPicture("VSlider_Up.jpg", false); }
        public static Bitmap VSlider_Down() { return LoadPicture("VSlider_Down.jpg", false); }
        public static Bitmap VSlider_Slider() { return LoadPicture("VSlider_Slider.jpg", false); }
        public static Bitmap VSlider_Background() { return LoadPicture("VSlider_Background.jpg", false); }

        public static Bitmap HSlider_Up() { return LoadPicture("HSlider_Up.jpg", false); }
        public static Bitmap HSlider_Down() { return LoadPicture("HSlider_Down.jpg", false); }
        public static Bitmap HSlider_Slider() { return LoadPicture("HSlider_Slider.jpg", false); }
        public static Bitmap HSlider_Background() { return LoadPicture("HSlider_Background.jpg", false); }

        public static Bitmap HSlider_White_Up() { return LoadPicture("HSlider_White_Up.jpg", false); }
        public static Bitmap HSlider_White_Down() { return LoadPicture("HSlider_White_Down.jpg", false); }
        public static Bitmap HSlider_White_Slider() { return LoadPicture("HSlider_White_Slider.jpg", false); }
        public static Bitmap HSlider_White_Background() { return LoadPicture("HSlider_White_Background.jpg", false); }

        /// <summary>
        /// Like every getter here, this reads and decodes the file on each call, so a caller that
        /// paints often should keep the returned Bitmap rather than call again.
        /// </summary>
        public static Bitmap Body() { return LoadPicture("Body.jpg", false); }
        public static Bitmap Body_Left() { return LoadPicture("Body_Left.jpg", false); }
        public static Bitmap Body_Right() { return LoadPicture("Body_Right.jpg", false); }
        public static Bitmap BodyArea() { return LoadPicture("BodyArea.jpg", false); }
        public static Bitmap AnatomicalBodyArea() { return LoadPicture("AnatomicalBodyArea.jpg", false); }

        public static Bitmap Export() { return LoadPicture("Export.jpg", false); }
        public static Bitmap Import() { return LoadPicture("Import.jpg", false); }
        public static Bitmap Archive() { return LoadPicture("Archive.jpg", false); }
        public static Bitmap Restore() { return LoadPicture("Restore.jpg", false); }
        public static Bitmap Delete() { return LoadPicture("Delete.jpg", false); }
        public static Bitmap Archive_Up() { return LoadPicture("Archive_Up.jpg", false); }
        public static Bitmap Archive_Down() { return LoadPicture("Archive_Down.jpg", false); }
        public static Bitmap HaveACoffee() { return LoadPicture("HaveACoffee.jpg", false); }

        /// <summary>
        /// Button and list item states; MainPDB and ListPDB below receive a value of these as their
        /// first constructor argument.
        /// </summary>
        public enum ButtonState { Normal, Pressed, Disabled };
        public enum ListItemState { Grey, White, Dark };


        #endregion

        #region Static functions for Treatment Pics
        /// <summary>
        /// Every getter in this region reads from the Pics_Treatment subfolder; the double
        /// backslash becomes the platform separator in LoadPictureFromDisk.
        /// </summary>
        public static Bitmap Get_Template_Treatment() { return LoadPicture("Pics_Treatment\\Template_Treatment.jpg", false); }
        public static Bitmap Get_Press_Down() { return LoadPicture("Pics_Treatment\\Press_Down.jpg", false); }
        public static Bitmap Get_Press_Up() { return LoadPicture("Pics_Treatment\\Press_Up.jpg", false); }
        public static Bitmap Get_Shocks_Down() { return LoadPicture("Pics_Treatment\\Shocks_Down.jpg", false); }
        public static Bitmap Get_Shocks_Up() { return LoadPicture("Pics_Treatment\\Shocks_Up.jpg", false); }
        public static Bitmap Get_Hz_Down() { return LoadPicture("Pics_Treatment\\Hz_Down.jpg", false); }
        public static Bitmap Get_Hz_Up() { return LoadPicture("Pics_Treatment\\Hz_Up.jpg", false); }
        public static Bitmap Get_Reset_shocks() { return LoadPicture("Pics_Treatment\\Reset_shocks.jpg", false); }
        public static Bitmap Get_Pressure_Background() { return LoadPicture("Pics_Treatment\\Pressure_Background.jpg", false); }
        public static Bitmap Get_Set_Shocks_Background() { return LoadPicture("Pics_Treatment\\Set_Shocks_Background.jpg", false); }
        public static Bitmap Get_Set_Shocks_Infinite() { return LoadPicture("Pics_Treatment\\Set_Shocks_Infinite.jpg", false); }
        public static Bitmap Get_Freq_Background() { return LoadPicture("Pics_Treatment\\Freq_Background.jpg", false); }
        public static Bitmap Get_Current_Shocks_Background() { return LoadPicture("Pics_Treatment\\Current_Shocks_Background.jpg", false); }

        public static Bitmap Get_Previous_Sequence() { return LoadPicture("Pics_Treatment\\Previous_Sequence.jpg", false); }
        public static Bitmap Get_Next_Sequence() { return LoadPicture("Pics_Treatment\\Next_Sequence.jpg", false); }

        /// <summary>
        /// Loaded once during type initialization as 21 JPEG frames, Leds_0.jpg through
        /// Leds_20.jpg. Indices 0 to 20 are valid, and any frame that fails to load is a 1x1
        /// placeholder at its index.
        /// </summary>
        public static System.Drawing.Bitmap[] Leds = LoadPictureArray("Pics_Treatment\\Leds_", 21, false);

        public static Bitmap Get_Template_Applicators() { return LoadPicture("Pics_Treatment\\Template_Applicators.jpg", false); }
        public static Bitmap Get_Template_Vas() { return LoadPicture("Pics_Treatment\\Template_Vas.jpg", false); }
        public static Bitmap Get_Button_Vas() { return LoadPicture("Pics_Treatment\\Button_Vas.jpg", false); }
        public static Bitmap Get_Button_Save() { return LoadPicture("Pics_Treatment\\Button_Save.jpg", false); }
        public static Bitmap Get_Template_Sequence() { return LoadPicture("Pics_Treatment\\Template_Sequence.jpg", false); }

        public static Bitmap Get_Check_Symbol() { return LoadPicture("Pics_Treatment\\Check_Symbol.jpg", false); }
        public static Bitmap Get_Fade_In() { return LoadPicture("Pics_Treatment\\Fade_In.jpg", false); }

        public static Bitmap Get_Selection_App1() { return LoadPicture("Pics_Treatment\\Selection_App1.jpg", false); }


        /// <summary>
        /// The menu numbers map to file names only up to 9; Get_Menu10 and Get_Menu11 below load
        /// Treatment_Info.jpg and Treatment_Settings.jpg instead.
        /// </summary>
        public static Bitmap Get_Menu1() { return LoadPicture("Pics_Treatment\\Treatment_1.jpg", false); }
        public static Bitmap Get_Menu2() { return LoadPicture("Pics_Treatment\\Treatment_2.jpg", false); }
        public static Bitmap Get_Menu3() { return LoadPicture("Pics_Treatment\\Treatment_3.jpg", false); }
        public static Bitmap Get_Menu4() { return LoadPicture("Pics_Treatment\\Treatment_4.jpg", false); }
        public static Bitmap Get_Menu5() { return LoadPicture("Pics_Treatment\\Treatment_5.jpg", false); }
        public static Bitmap Get_Menu6() { return LoadPicture("Pics_Treatment\\Treatment_6.jpg", false); }
        public static Bitmap Get_Menu7() { return LoadPicture("Pics_Treatment\\Treatment_7.jpg", false); }
        public static Bitmap Get_Menu8() { return LoadPicture("Pics_Treatment\\Treatment_8.jpg", false); }
        public static Bitmap Get_Menu9() { return LoadPicture("Pics_Treatment\\Treatment_9.jpg", false); }
        public static Bitmap Get_Menu10() { return LoadPicture("Pics_Treatment\\Treatment_Info.jpg", false); }
        public static Bitmap Get_Menu11() { return LoadPicture("Pics_Treatment\\Treatment_Settings.jpg", false); }

        public static Bitmap Get_Treatment_Left() { return LoadPicture("Pics_Treatment\\Left.jpg", false); }
        public static Bitmap Get_Treatment_Right() { return LoadPicture("Pics_Treatment\\Right.jpg", false); }


        /// <summary>
        /// Builds the file name from the number, so id 3 loads Pics_Treatment\Selection_App3.jpg
        /// and id 1 loads the same file as Get_Selection_App1. An id with no matching file gives
        /// the 1x1 placeholder.
        /// </summary>
        public static Bitmap Get_Selection_App(int id) { return LoadPicture("Pics_Treatment\\Selection_App" + id.ToString() + ".jpg", false); }

        #endregion

        #region Static functions for Common Pics
        /// <summary>
        /// The Green and Grey pairs in this region are separate files for the two looks of the same
        /// control.
        /// </summary>
        public static Bitmap Get_Button_Next_Green() { return LoadPicture("Pics_Common\\Button_Next_Green.jpg", false); }
        public static Bitmap Get_Button_Next_Grey() { return LoadPicture("Pics_Common\\Button_Next_Grey.jpg", false); }

        public static Bitmap Get_Button_Previous_Green() { return LoadPicture("Pics_Common\\Button_Previous_Green.jpg", false); }
        public static Bitmap Get_Button_Previous_Grey() { return LoadPicture("Pics_Common\\Button_Previous_Grey.jpg", false); }

        public static Bitmap Get_Button_OK() { return LoadPicture("Pics_Common\\Button_OK.jpg", false); }

        public static Bitmap Get_Button_Slider() { return LoadPicture("Pics_Common\\Button_Slider.jpg", false); }

        public static Bitmap Get_Selection_Green() { return LoadPicture("Pics_Common\\Selection_Green.jpg", false); }
        public static Bitmap Get_Selection_Grey() { return LoadPicture("Pics_Common\\Selection_Grey.jpg", false); }

        public static Bitmap Get_Slider_Grey() { return LoadPicture("Pics_Common\\Slider_Grey.jpg", false); }
        #endregion

        #region Static functions for Help Pics
        /// <summary>
        /// The images for the help screens are all read from the Pics_Help subfolder.
        /// </summary>
        public static Bitmap Get_Template_Treatment_Info() { return LoadPicture("Pics_Help\\Template_Treatment_Info.jpg", false); }
        public static Bitmap Get_Template_Medical_Info() { return LoadPicture("Pics_Help\\Template_Medical_Info.jpg", false); }
        public static Bitmap Get_Template_Anatomical() { return LoadPicture("Pics_Help\\Template_Anatomical.jpg", false); }
        public static Bitmap Get_Template_CI() { return LoadPicture("Pics_Help\\Template_CI.jpg", false); }

        #endregion

        #region Static functions for Info
        /// <summary>
        /// The images for the info screens are all read from the Pics_Info subfolder.
        /// </summary>
        public static Bitmap Get_Template_Info() { return LoadPicture("Pics_Info\\Template_Info.jpg", false); }
        public static Bitmap Get_Graph() { return LoadPicture("Pics_Info\\Graph.jpg", false); }

        public static Bitmap Get_Info_Up() { return LoadPicture("Pics_Info\\Up.jpg", false); }
        public static Bitmap Get_Info_Down() { return LoadPicture("Pics_Info\\Down.jpg", false); }
        public static Bitmap Get_OK_Cancel() { return LoadPicture("Pics_Info\\OK_Cancel.jpg", false); }
        #endregion

        #region Static functions for List
        /// <summary>
        /// Two files in this region share the name Archive_Up.jpg and Archive_Down.jpg with the
        /// getters near the top, but these read from Pics_List and those read from the base folder.
        /// </summary>
        public static Bitmap Get_Template_List() { return LoadPicture("Pics_List\\Template_List.jpg", false); }
        public static Bitmap Get_Template_Search() { return LoadPicture("Pics_List\\Template_Search.jpg", false); }
        public static Bitmap Get_Template_Archive() { return LoadPicture("Pics_List\\Template_Archive.jpg", false); }
        public static Bitmap Get_Template_Filter() { return LoadPicture("Pics_List\\Template_Filter.jpg", false); }
        public static Bitmap Get_Item_Selection() { return LoadPicture("Pics_List\\Item_Selection.jpg", false); }
        public static Bitmap Get_Archive_Up() { return LoadPicture("Pics_List\\Archive_Up.jpg", false); }
        public static Bitmap Get_Archive_Down() { return LoadPicture("Pics_List\\Archive_Down.jpg", false); }
        public static Bitmap Get_HideArchive() { return LoadPicture("Pics_List\\HideArchive.jpg", false); }
        public static Bitmap Get_HideFilter() { return LoadPicture("Pics_List\\HideFilter.jpg", false); }
        public static Bitmap Get_HideHome() { return LoadPicture("Pics_List\\HideHome.jpg", false); }

        public static Bitmap Get_Move_Right() { return LoadPicture("Pics_List\\Move_Right.jpg", false); }
        public static Bitmap Get_Move_Left() { return LoadPicture("Pics_List\\Move_Left.jpg", false); }
        public static Bitmap Get_Button_Disabled() { return LoadPicture("Pics_List\\Button_Disabled.jpg", false); }
        public static Bitmap Get_Button_Enabled() { return LoadPicture("Pics_List\\Button_Enabled.jpg", false); }
        #endregion

        #region Static functions for Main
        /// <summary>
        /// The file name here is Main_Template.jpg, not Template_Main.jpg.
        /// </summary>
        public static Bitmap Get_Template_Main() { return LoadPicture("Pics_Main\\Main_Template.jpg", false); }
        #endregion

        #region Static functions for Settings
        /// <summary>
        /// Every image for the settings screens is read from Pics_Settings, including the pass and
        /// fail images for import and export.
        /// </summary>
        public static Bitmap Get_Template_Settings() { return LoadPicture("Pics_Settings\\Template_Settings.jpg", false); }
        public static Bitmap Get_Selection_Settings() { return LoadPicture("Pics_Settings\\Selection_Settings.jpg", false); }
        public static Bitmap Get_Button_Large() { return LoadPicture("Pics_Settings\\Button_Large.jpg", false); }
        public static Bitmap Get_Button_Large_Pushed() { return LoadPicture("Pics_Settings\\Button_Large_Pushed.jpg", false); }
        public static Bitmap Get_Button_Arrows() { return LoadPicture("Pics_Settings\\Button_Arrows.jpg", false); }
        public static Bitmap Get_Button_Arrows_Left_Pushed() { return LoadPicture("Pics_Settings\\Button_Arrows_Left_Pushed.jpg", false); }
        public static Bitmap Get_Button_Arrows_Right_Pushed() { return LoadPicture("Pics_Settings\\Button_Arrows_Right_Pushed.jpg", false); }

        public static Bitmap Get_Import1() { return LoadPicture("Pics_Settings\\Import1.jpg", false); }
        public static Bitmap Get_Import2() { return LoadPicture("Pics_Settings\\Import2.jpg", false); }
        public static Bitmap Get_Export() { return LoadPicture("Pics_Settings\\Export.jpg", false); }

        public static Bitmap Get_Pass_Import() { return LoadPicture("Pics_Settings\\Pass_Import.jpg", false); }
        public static Bitmap Get_Pass_Export1() { return LoadPicture("Pics_Settings\\Pass_Export1.jpg", false); }
        public static Bitmap Get_Pass_Export2() { return LoadPicture("Pics_Settings\\Pass_Export2.jpg", false); }

        public static Bitmap Get_Fail_Import() { return LoadPicture("Pics_Settings\\Fail_Import.jpg", false); }
        public static Bitmap Get_Fail_Export1() { return LoadPicture("Pics_Settings\\Fail_Export1.jpg", false); }
        public static Bitmap Get_Fail_Export2() { return LoadPicture("Pics_Settings\\Fail_Export2.jpg", false); }

        public static Bitmap Get_Settings_Slider() { return LoadPicture("Pics_Settings\\Settings_Slider.jpg", false); }

        #endregion

        #region Static functions for SelectKeyboard
        /// <summary>
        /// Keyboard screen images, all read from Pics_Keyboard.
        /// </summary>
        public static Bitmap Get_PatientData1() { return LoadPicture("Pics_Keyboard\\PatientData1.jpg", false); }
        public static Bitmap Get_PatientData2() { return LoadPicture("Pics_Keyboard\\PatientData2.jpg", false); }
        public static Bitmap Get_PatientData3() { return LoadPicture("Pics_Keyboard\\PatientData3.jpg", false); }

        public static Bitmap Get_IndicationData1() { return LoadPicture("Pics_Keyboard\\IndicationData1.jpg", false); }
        public static Bitmap Get_IndicationData2() { return LoadPicture("Pics_Keyboard\\IndicationData2.jpg", false); }
        public static Bitmap Get_IndicationData3() { return LoadPicture("Pics_Keyboard\\IndicationData3.jpg", false); }


        public static Bitmap Get_Keyboard1() { return LoadPicture("Pics_Keyboard\\Keyboard1.jpg", false); }
        public static Bitmap Get_Keyboard2() { return LoadPicture("Pics_Keyboard\\Keyboard2.jpg", false); }
        public static Bitmap Get_Keyboard3() { return LoadPicture("Pics_Keyboard\\Keyboard3.jpg", false); }
        public static Bitmap Get_Keyboard4() { return LoadPicture("Pics_Keyboard\\Keyboard4.jpg", false); }
        public static Bitmap Get_Keyboard5() { return LoadPicture("Pics_Keyboard\\Keyboard5.jpg", false); }

        public static Bitmap Get_KeyboardButton() { return LoadPicture("Pics_Keyboard\\Button.jpg", false); }
        public static Bitmap Get_LeftButton() { return LoadPicture("Pics_Keyboard\\Left.jpg", false); }
        public static Bitmap Get_RightButton() { return LoadPicture("Pics_Keyboard\\Right.jpg", false); }
        public static Bitmap Get_SpaceButton() { return LoadPicture("Pics_Keyboard\\Space.jpg", false); }
        public static Bitmap Get_UpButton() { return LoadPicture("Pics_Keyboard\\Up.jpg", false); }
        public static Bitmap Get_DownButton() { return LoadPicture("Pics_Keyboard\\Down.jpg", false); }
        public static Bitmap Get_ReturnButton() { return LoadPicture("Pics_Keyboard\\Return.jpg", false); }
        public static Bitmap Get_BackspaceButton() { return LoadPicture("Pics_Keyboard\\Backspace.jpg", false); }

        public static Bitmap Get_Tab_Not_Focused() { return LoadPicture("Pics_Keyboard\\Tab_Not_Focused.jpg", false); }
        public static Bitmap Get_Tab_Focused() { return LoadPicture("Pics_Keyboard\\Tab_Focused.jpg", false); }
        public static Bitmap Get_Tab_New() { return LoadPicture("Pics_Keyboard\\Tab_New.jpg", false); }

        #endregion

        #region Static functions for HelpInfo
        /// <summary>
        /// The one help-info template is read from Pics_HelpInfo.
        /// </summary>
        public static Bitmap Get_Template_HelpInfo() { return LoadPicture("Pics_HelpInfo\\Template_HelpInfo.jpg", false); }
        #endregion

        #region Static functions for Dialog
        /// <summary>
        /// The getter names order the words differently from the files: Template_Dialog_YesNo.jpg,
        /// Template_Dialog_OK.jpg and so on.
        /// </summary>
        public static Bitmap Get_Dialog_Template_YesNo() { return LoadPicture("Pics_Dialog\\Template_Dialog_YesNo.jpg", false); }
        public static Bitmap Get_Dialog_Template_Ok() { return LoadPicture("Pics_Dialog\\Template_Dialog_OK.jpg", false); }
        public static Bitmap Get_Dialog_Large_Template_Ok() { return LoadPicture("Pics_Dialog\\Template_Dialog_Large_OK.jpg", false); }
        public static Bitmap Get_Dialog_Large_Template_YesNo() { return LoadPicture("Pics_Dialog\\Template_Dialog_Large_YesNo.jpg", false); }

        public static Bitmap Get_Dialog_Question() { return LoadPicture("Pics_Dialog\\Question.jpg", false); }
        public static Bitmap Get_Dialog_Exclamation() { return LoadPicture("Pics_Dialog\\Exclamation.jpg", false); }

        public static Bitmap Get_Dialog_VAS() { return LoadPicture("Pics_Dialog\\VAS.jpg", false); }
        #endregion

        #region Static functions for SelectIndication

        /// <summary>
        /// The one template for indication selection is read from Pics_SelectIndication.
        /// </summary>
        public static Bitmap Get_Template_SelectIndication() { return LoadPicture("Pics_SelectIndication\\Template_SelectIndication.jpg", false); }

        #endregion

        #region Static functions for SelectMuscle

        /// <summary>
        /// The one template for muscle selection is read from Pics_SelectMuscle.
        /// </summary>
        public static Bitmap Get_Template_SelectMuscle() { return LoadPicture("Pics_SelectMuscle\\Template_SelectMuscle.jpg", false); }

        #endregion



        #region Functions for LoadPicture

        /// <summary>
        /// Reads a Bitmap from a file and never throws to the caller: any exception becomes a 1x1
        /// empty bitmap plus BitmapLoadfailed = true. DataFile chooses whether Path is used as
        /// given or under Globals.BitmapsDir.
        /// </summary>
        public static Bitmap LoadPictureFromDisk(string Path, bool DataFile)
        {
            Bitmap BMP;
            try
            {
                if (DataFile)
                {
                    // With DataFile true the path is taken as it is, absolute or relative to the
                    // working directory, and only its separators are changed.
                    BMP = new Bitmap(Path.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                }
                else
                {
                    // BitmapsDir is joined with no separator added, so it must end in one. For
                    // example, a BitmapsDir of "img\\" plus "Pics_Main\\Main_Template.jpg" gives
                    // "img/Pics_Main/Main_Template.jpg" on a platform that uses forward slashes.
                    BMP = new Bitmap((Globals.BitmapsDir + Path).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                }
            }
            catch (Exception)
            {
                // A 1x1 image lets callers draw or measure the result without a null check;
                // BitmapLoadfailed is the only signal that this happened.
                BMP = new Bitmap(1, 1);
                BitmapLoadfailed = true;
            }
            return BMP;
        }

        /// <summary>
        /// Loads the same relative path from resources embedded in the executing assembly, with the
        /// same placeholder and flag on failure; LoadPicture does not route here.
        /// </summary>
        public static Bitmap LoadPictureFromResource(string Path, bool DataFile)
        {
            Bitmap BMP;
            try
            {
                Assembly curAssem = Assembly.GetExecutingAssembly();
                // The path must be exactly folder\file. With no backslash, p[1] throws inside the
                // try and the result is the placeholder. With more than one backslash, the parts
                // after the second one are dropped from the name.
                string[] p = Path.Split('\\');
                // For example, "Pics_Treatment\\Check_Symbol.jpg" becomes the resource name
                // "Shockmaster.Resources.Pics_Treatment.Check_Symbol.jpg".
                string Name = "Shockmaster.Resources." + p[0] + "." + p[1];
                // GetManifestResourceStream returns null for a name that is not embedded, and the
                // Bitmap constructor then throws, so an unknown name also ends in the catch.
                Stream strm = curAssem.GetManifestResourceStream(Name);
                BMP = new Bitmap(strm);
            }
            catch (Exception)
            {
                BMP = new Bitmap(1, 1);
                BitmapLoadfailed = true;
            }
            return BMP;
        }

        /// <summary>
        /// This is the single entry point that all getters use; it sends every request to the disk
        /// loader, so changing the source of the images here changes it for all getters at once.
        /// </summary>
        public static Bitmap LoadPicture(string Path, bool DataFile)
        {
            return LoadPictureFromDisk(Path, DataFile);
        }

        /// <summary>
        /// Built during type initialization from BitmapsDir plus a subpath written with
        /// backslashes. Unlike LoadPictureFromDisk, this code does not change the separators before
        /// the path reaches GPictureDb.
        /// </summary>
        public static GPictureDb MainPDB = new GPictureDb(ButtonState.Normal, Globals.BitmapsDir + "\\db\\Main\\");
        /// <summary>
        /// Same as MainPDB, but for list items, starting from ListItemState.Grey and the db\List
        /// subfolder.
        /// </summary>
        public static GPictureDb ListPDB = new GPictureDb(ListItemState.Grey, Globals.BitmapsDir + "\\db\\List\\");

        /// <summary>
        /// Loads numbered frames Path + 0 up to Path + (Number_of_bitmaps - 1), with the extension
        /// .bmp when bmp is true and .jpg when false. The array always has Number_of_bitmaps
        /// entries, so a count of 0 returns an empty array.
        /// </summary>
        private static Bitmap[] LoadPictureArrayFromDisk(string Path, int Number_of_bitmaps, bool bmp)
        {
            Bitmap[] bitmaps;
            bitmaps = new Bitmap[Number_of_bitmaps];

            for (int i = 0; i < Number_of_bitmaps; i++)
            {
                // Each frame has its own try, so one missing frame leaves a 1x1 placeholder at
                // that index while the rest still load.
                try
                {
                    // For Path "Pics_Treatment\\Leds_" and i = 7 with bmp false, this opens
                    // BitmapsDir + "Pics_Treatment/Leds_7.jpg" after the separators are swapped.
                    if (bmp) { bitmaps[i] = new Bitmap((Globals.BitmapsDir + Path + i.ToString() + ".bmp").Replace('\\', System.IO.Path.DirectorySeparatorChar)); }
                    else { bitmaps[i] = new Bitmap((Globals.BitmapsDir + Path + i.ToString() + ".jpg").Replace('\\', System.IO.Path.DirectorySeparatorChar)); }
                }
                catch (Exception) { bitmaps[i] = new Bitmap(1, 1); BitmapLoadfailed = true; }
            }
            return bitmaps;
        }

        /// <summary>
        /// Resource-based counterpart of LoadPictureArrayFromDisk, with the same numbering,
        /// extension choice and placeholder per frame.
        /// </summary>
        private static Bitmap[] LoadPictureArrayFromResource(string Path, int Number_of_bitmaps, bool bmp)
        {
            Bitmap[] bitmaps;
            bitmaps = new Bitmap[Number_of_bitmaps];

            for (int i = 0; i < Number_of_bitmaps; i++)
            {
                try
                {
                    Assembly curAssem = Assembly.GetExecutingAssembly();
                    string[] p = Path.Split('\\');


                    string Name;
                    // The frame number comes straight after the file part, so
                    // "Pics_Treatment\\Leds_" with i = 2 gives
                    // "Shockmaster.Resources.Pics_Treatment.Leds_2.jpg". A Path without a
                    // backslash makes every frame a placeholder.
                    if (bmp) { Name = "Shockmaster.Resources." + p[0] + "." + p[1] + i.ToString() + ".bmp"; }
                    else { Name = "Shockmaster.Resources." + p[0] + "." + p[1] + i.ToString() + ".jpg"; }
                    Stream strm = curAssem.GetManifestResourceStream(Name);
                    bitmaps[i] = new Bitmap(strm);
                }
                catch (Exception) { bitmaps[i] = new Bitmap(1, 1); BitmapLoadfailed = true; }
            }
            return bitmaps;
        }
        /// <summary>
        /// Used by the Leds field initializer; it forwards to the disk loader in the same way
        /// LoadPicture does for single images.
        /// </summary>
        static Bitmap[] LoadPictureArray(string Path, int Number_of_bitmaps, bool bmp)
        {
            return LoadPictureArrayFromDisk(Path, Number_of_bitmaps, bmp);
        }

        #endregion

        #region Functions for Scaling Pictures
        /// <summary>
        /// Returns a new Bitmap with the requested height and a width chosen to keep the aspect
        /// ratio; the source is neither changed nor disposed.
        /// </summary>
        public static Bitmap ScalePictureWidth(Bitmap source, int height)
        {
            // The float ratio is truncated toward zero: a 400x300 source at height 150 gives 1.333
            // * 150 = 200, and a 1x100 source at height 50 gives 0.5, which becomes 0.
            int width = (int)(((float)(source.Width) / (float)(source.Height)) * height);
            // A width of 0 from the truncation above makes this constructor throw
            // ArgumentException, and this method does not catch it.
            Bitmap BMP = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(BMP);
            // Draws the whole source rectangle into the whole target rectangle, which stretches it
            // to the computed size.
            g.DrawImage(source, new Rectangle(0, 0, width, height), new Rectangle(0, 0, source.Width, source.Height), GraphicsUnit.Pixel);
            // Disposing the Graphics releases only the drawing context; the returned Bitmap stays
            // valid and belongs to the caller.
            g.Dispose();
            return BMP;
        }
        /// <summary>
        /// Mirror of ScalePictureWidth: it fixes the width and computes the height, draws the whole
        /// source into the target in the same way, and leaves the source untouched.
        /// </summary>
        public static Bitmap ScalePictureHeigth(Bitmap source, int width)
        {
            // A 400x300 source at width 100 gives 0.75 * 100 = 75. A result of 0 makes the Bitmap
            // constructor on the next line throw, just as in ScalePictureWidth.
            int height = (int)(((float)(source.Height) / (float)(source.Width)) * width);
            Bitmap BMP = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(BMP);
            g.DrawImage(source, new Rectangle(0, 0, width, height), new Rectangle(0, 0, source.Width, source.Height), GraphicsUnit.Pixel);
            g.Dispose();
            return BMP;
        }

        #endregion



    }// Bitmaps
}// ShockMaster
