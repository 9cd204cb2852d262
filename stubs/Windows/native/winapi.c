/* Stand-in for the Windows DLLs user32, winmm and coredll under mono: keybd_event types into the X display via XTest, the rest report success. */
#include <string.h>
#include <X11/Xlib.h>
#include <X11/XKBlib.h>
#include <X11/keysym.h>
#include <X11/extensions/XTest.h>

static Display *dpy;

/* Windows virtual-key code -> X keysym (digits, space and letters share their codes) */
static KeySym vk_keysym(unsigned char vk)
{
    if (vk == ' ' || (vk >= '0' && vk <= '9')) return vk;
    if (vk >= 'A' && vk <= 'Z') return vk + 32;
    switch (vk) {
    case 0x08: return XK_BackSpace;
    case 0x09: return XK_Tab;
    case 0x0D: return XK_Return;
    case 0x10: return XK_Shift_L;
    case 0x1B: return XK_Escape;
    case 0x21: return XK_Prior;
    case 0x22: return XK_Next;
    case 0x25: return XK_Left;
    case 0x26: return XK_Up;
    case 0x27: return XK_Right;
    case 0x28: return XK_Down;
    case 0x2E: return XK_Delete;
    case 0xBB: return XK_plus; /* VK_OEM_PLUS */
    case 0xBC: return XK_comma; /* VK_OEM_COMMA */
    case 0xBD: return XK_minus; /* VK_OEM_MINUS */
    case 0xBE: return XK_period; /* VK_OEM_PERIOD */
    }
    return NoSymbol;
}

/* The callers send only key-down (flag 2 = key-up): Shift is held until its key-up, any other key is pressed and released. */
void keybd_event(unsigned char bVk, unsigned char bScan, unsigned int dwFlags, unsigned int dwExtraInfo)
{
    KeySym sym = vk_keysym(bVk);
    KeyCode code, shift;
    int up = (dwFlags & 2) != 0, level;

    if (sym == NoSymbol || (!dpy && !(dpy = XOpenDisplay(NULL)))) return;
    if (!(code = XKeysymToKeycode(dpy, sym))) return;
    if (sym == XK_Shift_L)
        XTestFakeKeyEvent(dpy, code, !up, CurrentTime);
    else if (!up) {
        shift = XKeysymToKeycode(dpy, XK_Shift_L);
        level = XkbKeycodeToKeysym(dpy, code, 0, 0) != sym; /* e.g. '+' on a shifted key of this layout */
        if (level) XTestFakeKeyEvent(dpy, shift, True, CurrentTime);
        XTestFakeKeyEvent(dpy, code, True, CurrentTime);
        XTestFakeKeyEvent(dpy, code, False, CurrentTime);
        if (level) XTestFakeKeyEvent(dpy, shift, False, CurrentTime);
    }
    XFlush(dpy);
}

/* user32: there is no window menu, rotation or foreground switch under X11 */
void *GetSystemMenu(void *hWnd, int bRevert) { return hWnd; }
int GetMenuItemCount(void *hMenu) { return 0; }
int RemoveMenu(void *hMenu, int nPosition, int wFlags) { return 1; }
int SetDisplayAutoRotationPreferences(int value) { return 1; }
int SetForegroundWindow(void *hWnd) { return 1; }
int GetKeyboardLayoutName(char *pwszKLID) { strcpy(pwszKLID, "00000407"); return 1; }

/* winmm: no sound device */
int PlaySound(const void *pszSound, void *hMod, int fdwSound) { return 1; }

/* coredll (Windows CE): volume, backlight event and clock */
int waveOutSetVolume(int hwo, long long dwVolume) { return 0; }
void *CreateEvent(void *lpEventAttributes, int bManualReset, int bInitialState, const char *lpName) { return (void *)1; }
int EventModify(void *hEvent, int ef) { return 1; }
int CloseHandle(void *hObject) { return 1; }
int SetLocalTime(const void *lpSystemTime) { return 1; }
