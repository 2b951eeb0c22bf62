/* Stand-in for Windows' user32 on X11: the four calls that LAPCP's Win32 class imports.
   A window handle is an X window id. Built into libuser32.so beside LAPCP.exe, where Mono's
   DllImport of "user32.dll" finds it. */
#include <X11/Xlib.h>

static Display *display(void)
{
    static Display *dpy;
    if (!dpy)
        dpy = XOpenDisplay(NULL);
    return dpy;
}

/* The window that has the X input focus. */
Window GetForegroundWindow(void)
{
    Window focus = None;
    int revert;
    if (display())
        XGetInputFocus(display(), &focus, &revert);
    return focus > PointerRoot ? focus : None;
}

int SetForegroundWindow(Window w)
{
    if (!display() || w == None)
        return 0;
    XRaiseWindow(display(), w);
    XSetInputFocus(display(), w, RevertToParent, CurrentTime);
    XSync(display(), False);
    return 1;
}

Window SetFocus(Window w)
{
    Window previous = GetForegroundWindow();
    return SetForegroundWindow(w) ? previous : None;
}

int ShowWindow(Window w, int nCmdShow)
{
    if (!display() || w == None)
        return 0;
    XMapRaised(display(), w);
    XSync(display(), False);
    return 1;
}
