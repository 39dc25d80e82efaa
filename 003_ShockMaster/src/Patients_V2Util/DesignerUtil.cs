/*
 * Tells design time from run time by checking the end of the upper-cased full name of the assembly
 * that defines Int32, where its public key token sits. Each method compares it with its own fixed
 * hex string.
 */
using System;
using System.Reflection;
using System.Resources;

namespace Patients_V2Util
{
    public class DesignerUtil
    {
        public static bool IsDesignTime()
        {
            Assembly assembly = typeof(System.Int32).Assembly;
            if (assembly != null &&
                assembly.FullName.ToUpper().EndsWith("B77A5C561934E089"))
                {
                    //we are at design time
                return true;
                }
            else
                {

                    return false;
                }
        }



        /// <summary>
        /// This is not just the opposite of IsDesignTime: a name that matches neither string makes
        /// both methods return false.
        /// </summary>
        public static bool IsRunTime()
        {
            Assembly assembly = typeof(System.Int32).Assembly;
            if (assembly != null &&
                assembly.FullName.ToUpper().EndsWith("969DB8053D3322AC"))
            {
                return true;
            }
            else
            {

                return false;
            }
        }

    }
}
