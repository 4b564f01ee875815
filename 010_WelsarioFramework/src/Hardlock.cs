using System;

namespace Welsario.Framework
{
  /// <summary>
  /// Working with Aladdin HL dongle.
  /// </summary>
    public partial class Hardlock
    {
      /// <summary>
      /// Calls ushort HL_LOGOUT(void) function of Hardlock.dll.
      /// </summary>
      /// <returns>
      ///		The status code returned by HL_LOGOUT.
      /// </returns>
      public static ushort Logout()
      {
        // The status is passed through unchecked, so callers must interpret a failed logout
        // themselves.
        ushort res = Hardlock.HL_LOGOUT();
        return (res);
      }

      /// <summary>
      /// Search for a dongle.
      /// </summary>
      public static Boolean Available
        {
          get 
          {
            // Only a zero status counts as a dongle found; every other return value from HL_AVAIL,
            // including error codes, reads as false.
            Boolean res = (Hardlock.HL_AVAIL() == 0);
            return (res);
          }
        }

      /// <summary>
      /// Gets ushort HL_ACCINF(void) function of Hardlock.dll.
      /// </summary>
      public static ushort AccInformation
        {
          get
          {
            // Each read calls into the native library again; nothing is cached between reads.
            ushort res = Hardlock.HL_ACCINF();
            return (res);
          }          
        }

      /// <summary>
      /// Gets ushort HL_PORTINF(void) function of Hardlock.dll.
      /// </summary>
      public static ushort PortInformation
        {
          get
          {
            ushort res = Hardlock.HL_PORTINF();
            return (res);
          }
        }


    }
}
