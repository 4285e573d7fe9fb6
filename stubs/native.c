/*
 * Stand-in for the Windows libraries user32.dll and gdi32.dll under Mono on Linux.
 * Only the three functions the program calls are here; App.config maps both DLL names to this
 * library (built as libsydavia_native.so beside sydaVia.exe by src/sydaVia.csproj).
 *  - GetSystemMetrics: the screen size from the X display; scroll bar sizes are the 16 pixels that
 *    Mono's Windows Forms draws.
 *  - GetCursorPos: the pointer position on the X display's root window.
 *  - BitBlt: a plain stand-in. The device contexts that Mono hands out are not X drawables, so it
 *    copies nothing and reports success.
 */
#include <X11/Xlib.h>
#include <stdint.h>

typedef struct { int32_t x; int32_t y; } POINT;

static Display *display(void)
{
    static Display *d = 0;
    if (!d)
        d = XOpenDisplay(0);
    return d;
}

int GetSystemMetrics(int nIndex)
{
    Display *d = display();
    switch (nIndex) {
    case 0: /* SM_CXSCREEN */
        return d ? DisplayWidth(d, DefaultScreen(d)) : 0;
    case 1: /* SM_CYSCREEN */
        return d ? DisplayHeight(d, DefaultScreen(d)) : 0;
    case 2: /* SM_CXVSCROLL */
    case 3: /* SM_CYHSCROLL */
        return 16;
    }
    return 0;
}

int GetCursorPos(POINT *lpPoint)
{
    Display *d = display();
    Window root, child;
    int rx, ry, wx, wy;
    unsigned int mask;
    if (!d || !lpPoint)
        return 0;
    if (!XQueryPointer(d, DefaultRootWindow(d), &root, &child, &rx, &ry, &wx, &wy, &mask))
        return 0;
    lpPoint->x = rx;
    lpPoint->y = ry;
    return 1;
}

int64_t BitBlt(void *hdcDest, int nXDest, int nYDest, int nWidth, int nHeight,
               void *hdcSrc, int nXSrc, int nYSrc, int dwRop)
{
    return 1;
}
