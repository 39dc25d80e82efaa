/*
 * Sets the device clock and time zone through Windows CE coredll calls, using private structs laid
 * out to match the native SYSTEMTIME and TIME_ZONE_INFORMATION records. SetTime copies a DateTime
 * field by field into a SYSTEMTIME and passes it to SetLocalTime. SetTimezone builds a zone record
 * with zero offsets and zeroed transition dates, so the caller chooses only the two zone names,
 * each packed into a fixed 32-char block by CharStr32. Both methods are static and independent of
 * each other, and neither reports whether the native call succeeded.
 */
using System;
using System.Runtime.InteropServices;

namespace ShockMaster
{
    class SystemTime
    {
       #region Structures

        /// <summary>
        /// An inline block of 32 two-byte chars in sequence, 64 bytes in all, matching a fixed
        /// 32-char native name array. It is embedded by value in TIMEZONEINFORMATION.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct CharStr32
        {
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName0;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName1;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName2;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName3;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName4;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName5;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName6;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName7;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName8;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName9;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName10;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName11;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName12;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName13;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName14;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName15;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName16;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName17;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName18;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName19;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName20;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName21;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName22;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName23;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName24;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName25;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName26;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName27;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName28;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName29;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName30;
            [MarshalAs(UnmanagedType.U2)]
            public char StandardName31;

            /// <summary>
            /// Every slot is filled, so the struct is fully assigned. A null txt throws a
            /// NullReferenceException at txt.Length.
            /// </summary>
            public CharStr32(string txt)
            {
                StandardName0 = ReturnStringIndex(txt, 0);
                StandardName1 = ReturnStringIndex(txt, 1);
                StandardName2 = ReturnStringIndex(txt, 2);
                StandardName3 = ReturnStringIndex(txt, 3);
                StandardName4 = ReturnStringIndex(txt, 4);
                StandardName5 = ReturnStringIndex(txt, 5);
                StandardName6 = ReturnStringIndex(txt, 6);
                StandardName7 = ReturnStringIndex(txt, 7);
                StandardName8 = ReturnStringIndex(txt, 8);
                StandardName9 = ReturnStringIndex(txt, 9);
                StandardName10 = ReturnStringIndex(txt, 10);
                StandardName11 = ReturnStringIndex(txt, 11);
                StandardName12 = ReturnStringIndex(txt, 12);
                StandardName13 = ReturnStringIndex(txt, 13);
                StandardName14 = ReturnStringIndex(txt, 14);
                StandardName15 = ReturnStringIndex(txt, 15);
                StandardName16 = ReturnStringIndex(txt, 16);
                StandardName17 = ReturnStringIndex(txt, 17);
                StandardName18 = ReturnStringIndex(txt, 18);
                StandardName19 = ReturnStringIndex(txt, 19);
                StandardName20 = ReturnStringIndex(txt, 20);
                StandardName21 = ReturnStringIndex(txt, 21);
                StandardName22 = ReturnStringIndex(txt, 22);
                StandardName23 = ReturnStringIndex(txt, 23);
                StandardName24 = ReturnStringIndex(txt, 24);
                StandardName25 = ReturnStringIndex(txt, 25);
                StandardName26 = ReturnStringIndex(txt, 26);
                StandardName27 = ReturnStringIndex(txt, 27);
                StandardName28 = ReturnStringIndex(txt, 28);
                StandardName29 = ReturnStringIndex(txt, 29);
                StandardName30 = ReturnStringIndex(txt, 30);
                StandardName31 = ReturnStringIndex(txt, 31);
            }

            /// <summary>
            /// Copies at most the first 31 chars and pads the rest with '\0'. Index 31 is always
            /// '\0', so the name stays terminated even when txt is longer. Example: "UTC" gives
            /// slots 0 to 2 as U, T, C and slots 3 to 31 as '\0', while a 40-char name keeps only
            /// its first 31 chars.
            /// </summary>
            private static char ReturnStringIndex(string txt, int index)
            {
                if (txt.Length > index && index < 31)
                {
                    return txt[index];
                }
                else
                {
                    return '\0';
                }
            }
        }

        /// <summary>
        /// Eight 16-bit fields in the native SYSTEMTIME order. Reordering them would scramble the
        /// values the native side reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SYSTEMTIME
        {
            [MarshalAs(UnmanagedType.U2)]
            public Int16 Year;
            [MarshalAs(UnmanagedType.U2)]
            public Int16 Month;
            [MarshalAs(UnmanagedType.U2)]
            public Int16 DayOfWeek;
            [MarshalAs(UnmanagedType.U2)]
            public Int16 Day;
            [MarshalAs(UnmanagedType.U2)]
            public Int16 Hour;
            [MarshalAs(UnmanagedType.U2)]
            public Int16 Minute;
            [MarshalAs(UnmanagedType.U2)]
            public Int16 Second;
            [MarshalAs(UnmanagedType.U2)]
            public Int16 Milliseconds;
        }

        /// <summary>
        /// Field order and sizes follow the native TIME_ZONE_INFORMATION record. The names are
        /// embedded by value, so the whole record marshals as one block.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct TIMEZONEINFORMATION
        {
            [MarshalAs(UnmanagedType.I4)]
            public int Bias;
            [MarshalAs(UnmanagedType.Struct)]
            public CharStr32 StandardName;
            public SYSTEMTIME StandardDate;
            [MarshalAs(UnmanagedType.I4)]
            public int StandardBias;
            [MarshalAs(UnmanagedType.Struct)]
            public CharStr32 DaylightName;
            public SYSTEMTIME DaylightDate;
            [MarshalAs(UnmanagedType.I4)]
            public int DaylightBias;
        }

        #endregion

        #region Interop
        /// <summary>
        /// SetLastError = true keeps the native error code available to Marshal.GetLastWin32Error
        /// right after a call.
        /// </summary>
        [DllImport("coredll.dll", SetLastError = true)]
        private static extern int SetLocalTime(ref SYSTEMTIME lpSystemTime);

        [DllImport("coredll.dll", SetLastError = true)]
        private static extern bool SetTimeZoneInformation(ref TIMEZONEINFORMATION lpTimeZoneInformation);
        #endregion

        /// <summary>
        /// The class exposes only static methods and cannot be instantiated from outside.
        /// </summary>
        private SystemTime() { }

        /// <summary>
        /// Fields are copied as they are and DateTime.Kind is ignored, so the value is always
        /// applied as local time. A UTC DateTime therefore sets the clock to the UTC reading.
        /// </summary>
        public static void SetTime(DateTime newDateTime)
        {
            SYSTEMTIME systime;
            systime.Year = (Int16)newDateTime.Year;
            systime.Month = (Int16)newDateTime.Month;
            // Casting DayOfWeek maps Sunday to 0 through Saturday to 6, the same numbering
            // SYSTEMTIME uses.
            systime.DayOfWeek = (Int16)newDateTime.DayOfWeek;
            systime.Day = (Int16)newDateTime.Day;
            systime.Hour = (Int16)newDateTime.Hour;
            systime.Minute = (Int16)newDateTime.Minute;
            systime.Second = (Int16)newDateTime.Second;
            systime.Milliseconds = (Int16)newDateTime.Millisecond;
            // The int result is discarded, so a rejected time leaves the clock unchanged with no
            // error reaching the caller.
            SetLocalTime(ref systime);
        }

        /// <summary>
        /// Every field of the record and of dayZero is assigned before the call, because C#
        /// requires a struct to be fully assigned before it is passed by ref; leaving one out would
        /// not compile. Bias, StandardBias and DaylightBias are all 0, so the zone has no offset
        /// from UTC.
        /// </summary>
        public static void SetTimezone(string stdName, string dlName)
        {
            TIMEZONEINFORMATION systime;
            systime.Bias = 0;
            systime.DaylightBias = 0;
            // A zero Month in StandardDate and DaylightDate tells the native call there is no
            // daylight-saving transition, so the names are the only thing that differs between
            // zones set here.
            SYSTEMTIME dayZero;
            dayZero.Year = 0;
            dayZero.DayOfWeek = 0;
            dayZero.Month = 0;
            dayZero.Day = 0;
            dayZero.Hour = 0;
            dayZero.Minute = 0;
            dayZero.Second = 0;
            dayZero.Milliseconds = 0;
            systime.DaylightDate = dayZero;
            systime.DaylightName = new CharStr32(dlName);
            systime.StandardBias = 0;
            systime.StandardDate = dayZero;
            systime.StandardName = new CharStr32(stdName);
            // The bool result is discarded, so a failure is not reported.
            SetTimeZoneInformation(ref systime);
        }
    }
}
