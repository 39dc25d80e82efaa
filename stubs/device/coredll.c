/*
 * Stand-in for the Windows CE coredll.dll functions that ShockMaster calls, built as libcoredll.so for Mono.
 * - CreateFontIndirect: Mono's Font.FromHfont takes no font handle on Linux, so there is none to give:
 *   it returns NULL and the program gets Mono's default font.
 * - SetLocalTime / SetTimeZoneInformation: the device's clock is kept here as an offset to this machine's
 *   clock, which is never set.
 * - TouchCalibrate: there is no touch screen to calibrate; the call succeeds.
 */
#include <stdio.h>
#include <string.h>
#include <time.h>

typedef struct
{
    short wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

static long long clockOffset;
static int timeZoneBias;

void *CreateFontIndirect(void *logFont)
{
    return NULL;
}

int SetLocalTime(SYSTEMTIME *localTime)
{
    struct tm wanted;
    memset(&wanted, 0, sizeof(wanted));
    wanted.tm_year = localTime->wYear - 1900;
    wanted.tm_mon = localTime->wMonth - 1;
    wanted.tm_mday = localTime->wDay;
    wanted.tm_hour = localTime->wHour;
    wanted.tm_min = localTime->wMinute;
    wanted.tm_sec = localTime->wSecond;
    wanted.tm_isdst = -1;
    clockOffset = (long long)mktime(&wanted) - (long long)time(NULL);
    fprintf(stderr, "coredll stand-in: device clock set to %04d-%02d-%02d %02d:%02d (offset %lld s)\n",
            localTime->wYear, localTime->wMonth, localTime->wDay, localTime->wHour, localTime->wMinute, clockOffset);
    return 1;
}

int SetTimeZoneInformation(int *timeZone)
{
    timeZoneBias = timeZone[0];
    return 1;
}

int TouchCalibrate(void)
{
    fprintf(stderr, "coredll stand-in: touch calibration (no touch screen here)\n");
    return 1;
}
