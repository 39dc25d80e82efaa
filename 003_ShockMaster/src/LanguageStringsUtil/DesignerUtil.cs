/*
 * Tells two runtime environments apart by how the full name of the assembly that defines int ends,
 * with the name uppercased before the comparison.
 */
using System;
using System.Reflection;

namespace LanguageStringsUtil
{
    public class DesignerUtil
    {
        public static bool IsDesignTime()
        {
            Assembly assem = typeof(int).Assembly;

            // The two suffixes differ, so at most one of the two methods returns true. With any
            // other core library, both return false.
            if (assem != null
                        && assem.FullName.ToUpper().EndsWith("B77A5C561934E089"))
            {
                return true;
            }

            return false;
        }

        public static bool IsRunTime()
        {
            Assembly assem = typeof(int).Assembly;

            if (assem != null
                        && assem.FullName.ToUpper().EndsWith("969DB8053D3322AC"))
            {
                return true;
            }

            return false;
        }
    }
}
