/*
 * Reports whether code runs at design time or at run time by checking how the full name of the
 * assembly that defines int ends. Each method compares that name's upper-cased suffix against its
 * own fixed token; if neither matches, both return false.
 */
using System;
using System.Reflection;

namespace Indications_V3Util
{
    public class DesignerUtil
    {
          public static bool IsDesignTime()
        {
            Assembly assembly = typeof(int).Assembly;
            if (assembly != null)
            {
                if (assembly.FullName.ToUpper().EndsWith("B77A5C561934E089"))
                {
                    return true;
                }
            }
            return false;
        }

          public static bool IsRunTime()
        {
            Assembly assembly = typeof(int).Assembly;
            if (assembly != null)
            {
                if (assembly.FullName.ToUpper().EndsWith("969DB8053D3322AC"))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
