/*
 * Stores the machine type read from system settings, then runs Form1, whose constructor chooses
 * folders from that value.
 */
namespace Updater
{
    using System;
    using System.Windows.Forms;

    public partial class Program
    {
        public static int Current_UController_Type;
        public static string FlashFolder;
        public static string USBFolder;

        public static void Main(string[] args)
        {
            Current_UController_Type = Convert.ToInt32(GetSystemSetting(SystemSetting.SYSTEM_MACHINETYPE));
            Application.Run(new Form1());
        }
    }
}
