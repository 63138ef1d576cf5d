/*
 * Reads the Windows last-input tick through user32 and turns it into either the time since the
 * last input or the raw tick value.
 */
using System;
using System.Runtime.InteropServices;

namespace MTScreenPower2026;

internal static class IdleTimeService
{
    [DllImport("user32.dll")]
    private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

    public static TimeSpan GetIdleTime()
    {
        LASTINPUTINFO lastInputInfo = new()
        {
            cbSize = (uint)Marshal.SizeOf<LASTINPUTINFO>()
        };

        // When the call fails, the caller sees zero idle time rather than an error.
        if (!GetLastInputInfo(ref lastInputInfo))
            return TimeSpan.Zero;

        // Unsigned wraparound keeps the difference right after the tick counter rolls over. For
        // example, a current tick of 5 minus a last-input tick of 4294967290 gives 11 ms.
        uint elapsed = unchecked((uint)Environment.TickCount - lastInputInfo.dwTime);
        return TimeSpan.FromMilliseconds(elapsed);
    }

    public static uint GetLastInputTick()
    {
        LASTINPUTINFO lastInputInfo = new()
        {
            cbSize = (uint)Marshal.SizeOf<LASTINPUTINFO>()
        };

        return GetLastInputInfo(ref lastInputInfo)
            ? lastInputInfo.dwTime
            : 0;
    }

    private struct LASTINPUTINFO
    {
        public uint cbSize;
        public uint dwTime;
    }
}
