/* Stand-in for User32.dll's GetKeyState under Mono (built as libUser32.so beside SyvaLin.exe):
   answers from the X server's keyboard state, the high bit set while the key is down. */
#include <X11/Xlib.h>
#include <X11/keysym.h>

short GetKeyState(int nVirtKey)
{
    static Display *display;
    char keys[32];
    KeySym syms[2];
    int i;

    if (nVirtKey != 0x11) /* VK_CONTROL, the only key the callers ask for */
        return 0;
    if (display == 0 && (display = XOpenDisplay(0)) == 0)
        return 0;
    XQueryKeymap(display, keys);
    syms[0] = XK_Control_L;
    syms[1] = XK_Control_R;
    for (i = 0; i < 2; i++)
    {
        KeyCode code = XKeysymToKeycode(display, syms[i]);
        if (code != 0 && (keys[code / 8] & (1 << (code % 8))))
            return (short)0x8000;
    }
    return 0;
}
