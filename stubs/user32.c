// Stand-in for Windows' user32.dll on Linux: reads the X server's idle time.
#include <time.h>
#include <X11/extensions/scrnsaver.h>

typedef struct { unsigned int cbSize, dwTime; } LASTINPUTINFO;

// Kept open, so the X server does not reset between calls.
static Display *display;

int GetLastInputInfo(LASTINPUTINFO *plii)
{
    XScreenSaverInfo info;
    struct timespec now;
    if ((!display && !(display = XOpenDisplay(NULL))) || !XScreenSaverQueryInfo(display, DefaultRootWindow(display), &info))
        return 0;
    // The clock that Environment.TickCount reads on Linux.
    clock_gettime(CLOCK_MONOTONIC_COARSE, &now);
    plii->dwTime = now.tv_sec * 1000 + now.tv_nsec / 1000000 - info.idle;
    return 1;
}
