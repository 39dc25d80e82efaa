namespace Updater
{
    using System.Runtime.InteropServices;

    public partial class Program
    {
        public enum SystemSetting
        {
            /// <summary>
            /// First member, so the native function receives it as 0.
            /// </summary>
            SYSTEM_MACHINETYPE
        }

        /// <summary>
        /// Asks the device for one of its settings: SYSTEM_MACHINETYPE gives the controller
        /// (68287497 Tegra 2, 8 PXA300, 17 PXA270).
        /// </summary>
        [DllImport("SystemInfo.dll", EntryPoint = "GetSystemSetting")]
        public static extern int GetSystemSetting(SystemSetting setting);
    }
}
