/*
 * Reports design time or run time by testing which of two fixed suffixes ends the upper-cased full
 * name of the assembly that defines int. A name ending in neither suffix makes both methods return
 * false.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Patients_V3Util
{
    public class DesignerUtil 
    {               
        public static bool IsDesignTime()
        {
            Assembly currentAssembly = typeof(int).Assembly;
            if (currentAssembly != null)
            {
                if (currentAssembly.FullName.ToUpper().EndsWith("B77A5C561934E089"))
                    return true;
            }                   
            return false;
        }

        public static bool IsRunTime()
        {
            Assembly currentAssembly = typeof(int).Assembly;
            if (currentAssembly != null)
            {
                if (currentAssembly.FullName.ToUpper().EndsWith("969DB8053D3322AC"))
                    return true;
            }
            return false;
        }
    }
}
