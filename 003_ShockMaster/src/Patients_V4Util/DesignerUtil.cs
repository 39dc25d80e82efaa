/*
 * Identifies the environment by which fixed public key token ends the full name of the assembly
 * defining int; both methods can return false.
 */
using System;

namespace Patients_V4Util
{
    public class DesignerUtil
    {
        public static Boolean IsDesignTime()
        {
            System.Reflection.Assembly assembly = typeof(int).Assembly;
            // Upper-casing makes the hex token comparison case-insensitive.
            if (assembly!=null &&
                  assembly.FullName.ToUpper().EndsWith("B77A5C561934E089"))
            {
                return true;
            }
            return false;
        }

        public static Boolean IsRunTime()
        {
            System.Reflection.Assembly assembly = typeof(int).Assembly;
            // This token differs from IsDesignTime's, so at most one method returns true.
            if (assembly != null &&
                  assembly.FullName.ToUpper().EndsWith("969DB8053D3322AC"))
            {
                return true;
            }
            return false;
        }
    }
}
