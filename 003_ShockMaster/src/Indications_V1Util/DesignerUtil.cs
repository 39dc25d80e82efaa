namespace Indications_V1Util
{
  using System;
  using System.Reflection;

  public class DesignerUtil
  {
    public static bool IsDesignTime()
    {
      // figure out the real story: are we running in the designer?
      Assembly asm = typeof(System.Int32).Assembly;
      // Only the core library's public key token, at the end of its full name, is compared, so
      // version and culture never matter.
      if ((asm != null) && (asm.FullName.ToUpper().EndsWith("B77A5C561934E089")))
      {
        return true;
      }        
      return false;
    }
    public static bool IsRunTime()
    {
      // figure out the real story: are we running in the runtime?
      Assembly asm = typeof(System.Int32).Assembly;
      // Same test with another token; when neither token matches, both methods return false.
      if ((asm != null) && (asm.FullName.ToUpper().EndsWith("969DB8053D3322AC")))
      {
        return true;
      }
      return false;
    }
  }
}
