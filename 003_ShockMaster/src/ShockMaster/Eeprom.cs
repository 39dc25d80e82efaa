/*
 * Reads three short values by having an Application call fill a fixed-size buffer, then reshapes
 * the buffer contents into an ASCII string. The call is made only when Current_UController_Type
 * equals one specific value. Any failure yields an empty string.
 */
using System.Text;


namespace ShockMaster
{
    static class Eeprom
    {

        public static string Read_MFG_Date()
        {
            try
            {
                // On other controller types the builder is never filled and stays empty.
                StringBuilder mfg_date = new StringBuilder(8);
                if (Application.Current_UController_Type == 68287497)
                {
                    Application.Eeprom_Read_MFG_Date(mfg_date);
                }
                // The builder's chars are turned into UTF-16 bytes, two per char, and the first 8
                // of those bytes are decoded as ASCII. An empty builder gives zero bytes, so
                // GetString throws and the catch returns an empty string.
                byte[] byteArray = Encoding.Unicode.GetBytes(mfg_date.ToString());

                return Encoding.ASCII.GetString(byteArray, 0, 8);
            }
            catch
            {
                return "";
            }
        }

        public static string Read_HW_Code()
        {
            try
            {
                StringBuilder hw_code = new StringBuilder(4);
                if (Application.Current_UController_Type == 68287497)
                {
                    Application.Eeprom_Read_HW_Code(hw_code);
                }
                // This uses the same reshaping as Read_MFG_Date, but over the first 4 bytes.
                byte[] byteArray = Encoding.Unicode.GetBytes(hw_code.ToString());

                return Encoding.ASCII.GetString(byteArray, 0, 4);
            }
            catch
            {
                return "";
            }
        }

        public static string Read_SN_Number()
        {
            try
            {
                StringBuilder sn_number = new StringBuilder(8);
                if (Application.Current_UController_Type == 68287497)
                {
                    Application.Eeprom_Read_SN_Number(sn_number);
                }
                byte[] byteArray = Encoding.Unicode.GetBytes(sn_number.ToString());

                return Encoding.ASCII.GetString(byteArray, 0, 8);
            }
            catch
            {
                return "";
            }
        }

    }
}
