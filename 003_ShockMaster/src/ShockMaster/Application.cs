/*
 * Main reads the machine type from the native system library and stores it before the message loop
 * starts with the main form, so the form's constructor can branch on it. The style is built on
 * first read and then shared. The Device region binds native entry points for pin functions and
 * levels, font creation and reading EEPROM text.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ShockMaster
{
    /// <summary>
    /// The ShockMaster program: its start, its one style, and the functions of the device it runs on.
    /// </summary>
    public static class Application
    {
        /// <summary>
        /// Passed to native code as its integer value, so the member order must match what the
        /// library expects.
        /// </summary>
        public enum SystemSetting
        {
            SYSTEM_MACHINETYPE
        }

        private static Style m_style;

        /// <summary>
        /// The controller of the device: 68287497 Tegra 2, 8 PXA300, 17 PXA270.
        /// </summary>
        public static int Current_UController_Type;

        public static Style Style
        {
            get
            {
                // Created on first read; every later read returns the same instance.
                if (m_style == null)
                    m_style = new Style();
                return m_style;
            }
        }

        #region Device
        [DllImport("SystemInfo.dll", EntryPoint = "GetSystemSetting")]
        public static extern int GetSystemSetting(SystemSetting setting);

        [DllImport("GPIOLib.dll", EntryPoint = "SetPinAltFn", CharSet = CharSet.Auto)]
        public static extern bool SetPinAltFn(int pinNum, int altFn, bool dirOut);
        [DllImport("GPIOLib.dll", EntryPoint = "SetPinLevel", CharSet = CharSet.Auto)]
        public static extern bool SetPinLevel(int gpioNum, int val);
        [DllImport("GPIOLib.dll", EntryPoint = "SetGPIOAltFn", CharSet = CharSet.Auto)]
        public static extern bool SetGPIOAltFn(int gpioNum, int altFn, bool dirOut);
        [DllImport("GPIOLib.dll", EntryPoint = "TegraSetTristatePinGroup", CharSet = CharSet.Auto)]
        public static extern bool TegraSetTristatePinGroup(int group, bool tristate);

        [DllImport("coredll.dll", EntryPoint = "CreateFontIndirect")]
        public static extern IntPtr CreateFontIndirect(Globals.LOGFONT lf);

        [DllImport("SystemInfo.dll", EntryPoint = "Eeprom_Check_Present")]
        public static extern bool Eeprom_Check_Present();
        /// <summary>
        /// The native function writes UTF-16 text into the builder's buffer, so the caller must
        /// give the builder enough capacity first.
        /// </summary>
        [DllImport("SystemInfo.dll", EntryPoint = "Eeprom_Read_MFG_Date", CharSet = CharSet.Unicode)]
        public static extern bool Eeprom_Read_MFG_Date(StringBuilder mfgDate);
        [DllImport("SystemInfo.dll", EntryPoint = "Eeprom_Read_HW_Code", CharSet = CharSet.Unicode)]
        public static extern bool Eeprom_Read_HW_Code(StringBuilder hwCode);
        [DllImport("SystemInfo.dll", EntryPoint = "Eeprom_Read_SN_Number", CharSet = CharSet.Unicode)]
        public static extern bool Eeprom_Read_SN_Number(StringBuilder snNumber);
        #endregion

        [STAThread]
        public static void Main()
        {
            Current_UController_Type = Convert.ToInt32(GetSystemSetting(SystemSetting.SYSTEM_MACHINETYPE));
            System.Windows.Forms.Application.Run(new FormMain());
        }
    }
}
