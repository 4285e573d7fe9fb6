/*
 * Stand-in for the Windows libraries user32.dll and gdi32.dll under Mono on Linux.
 * Only the three functions the program calls are here; App.config maps both DLL names to this
 * library (built as libsydavia_native.so beside sydaVia.exe by src/sydaVia.csproj).
 *  - GetSystemMetrics: the screen size from the X display; scroll bar sizes are the 16 pixels that
 *    Mono's Windows Forms draws.
 *  - GetCursorPos: the pointer position on the X display's root window.
 *  - BitBlt: copies the pixels of one device context into another through cairo (below).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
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

/*
 * Mono's Graphics.GetHdc hands out libgdiplus's own graphics object, whose second member (after
 * the int backend) is its cairo context. The source context's surface (an X window, or a bitmap)
 * is painted onto the destination context: the real pixels are copied (SRCCOPY, the only
 * operation the program asks for). cairo is already loaded by libgdiplus: its functions are
 * looked up in the process.
 */
typedef struct { int backend; void *ct; } GpGraphics;

int64_t BitBlt(GpGraphics *hdcDest, int nXDest, int nYDest, int nWidth, int nHeight,
               GpGraphics *hdcSrc, int nXSrc, int nYSrc, int dwRop)
{
    void (*save)(void *) = dlsym(RTLD_DEFAULT, "cairo_save");
    void (*identity_matrix)(void *) = dlsym(RTLD_DEFAULT, "cairo_identity_matrix");
    void (*set_operator)(void *, int) = dlsym(RTLD_DEFAULT, "cairo_set_operator");
    void *(*get_target)(void *) = dlsym(RTLD_DEFAULT, "cairo_get_target");
    void (*set_source_surface)(void *, void *, double, double) = dlsym(RTLD_DEFAULT, "cairo_set_source_surface");
    void (*rectangle)(void *, double, double, double, double) = dlsym(RTLD_DEFAULT, "cairo_rectangle");
    void (*fill)(void *) = dlsym(RTLD_DEFAULT, "cairo_fill");
    void (*restore)(void *) = dlsym(RTLD_DEFAULT, "cairo_restore");
    if (!hdcDest || !hdcSrc || !restore)
        return 0;
    save(hdcDest->ct);
    identity_matrix(hdcDest->ct);
    set_operator(hdcDest->ct, 1); /* CAIRO_OPERATOR_SOURCE */
    set_source_surface(hdcDest->ct, get_target(hdcSrc->ct), nXDest - nXSrc, nYDest - nYSrc);
    rectangle(hdcDest->ct, nXDest, nYDest, nWidth, nHeight);
    fill(hdcDest->ct);
    restore(hdcDest->ct);
    return 1;
}
