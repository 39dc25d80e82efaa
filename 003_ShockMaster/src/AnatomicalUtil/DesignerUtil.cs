using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AnatomicalUtil
{
    /// <summary>
    /// UIDesigner の Utility を wrap した、ライブラリ
    /// </summary>
    public class DesignerUtil
    {
        /// <summary>
        /// 設計時ならば true 、実行時ならば false で返す
        /// </summary>
        /// <returns></returns>
        public static bool IsDesignTime()
        {
            // Inspects the library that defines int, not the calling assembly, so every caller in
            // the process gets the same result.
            Assembly assembly = typeof(int).Assembly;

            // Upper-casing the full name makes this a case-insensitive suffix match against a
            // fixed token.
            if (assembly != null && assembly.FullName.ToUpper().EndsWith("B77A5C561934E089"))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 実行時ならば true 、その他（設計時）ならば false で返す
        /// </summary>
        /// <returns></returns>
        public static bool IsRunTime()
        {
            Assembly assembly = typeof(int).Assembly;

            // Tests a different token from IsDesignTime, so both methods can return false. Neither
            // is the negation of the other.
            if (assembly != null && assembly.FullName.ToUpper().EndsWith("969DB8053D3322AC"))
            {
                return true;
            }

            return false;
        }
    }
}
