using System;
using System.Reflection;

namespace Indications_V3Util
{
    public class DesignerUtil
    {
          public static bool IsDesignTime()
        {
            Assembly a = typeof(int).Assembly;
            if (a != null)
            {
                if (a.FullName.ToUpper().EndsWith("B77A5C561934E089"))
                {
                    return true;
                }
            }
            return false;
        }

          public static bool IsRunTime()
        {
            Assembly a = typeof(int).Assembly;
            if (a != null)
            {
                if (a.FullName.ToUpper().EndsWith("969DB8053D3322AC"))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
