/* Stand-in for the Windows user32.dll calls of Torbeto.Sim.Seguridad (Secure's idle lock and
 * Window): keyboard and pointer state come from the X display that WinForms uses under Mono
 * (DISPLAY), read through libX11 loaded at run time. No display: no key down, pointer at 0,0. */
#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>

typedef struct { int32_t x, y; } POINT;
typedef void *(*XOpenDisplay_t)(const char *);
typedef unsigned long (*XDefaultRootWindow_t)(void *);
typedef int (*XQueryPointer_t)(void *, unsigned long, unsigned long *, unsigned long *, int *, int *, int *, int *, unsigned int *);
typedef int (*XQueryKeymap_t)(void *, char[32]);
typedef unsigned char (*XKeysymToKeycode_t)(void *, unsigned long);

static void *display;
static XDefaultRootWindow_t pRoot;
static XQueryPointer_t pQueryPointer;
static XQueryKeymap_t pQueryKeymap;
static XKeysymToKeycode_t pKeysymToKeycode;

static void *x_display(void)
{
    if (display != NULL) return display;
    void *lib = dlopen("libX11.so.6", RTLD_NOW);
    if (lib == NULL) return NULL;
    XOpenDisplay_t open = (XOpenDisplay_t)dlsym(lib, "XOpenDisplay");
    pRoot = (XDefaultRootWindow_t)dlsym(lib, "XDefaultRootWindow");
    pQueryPointer = (XQueryPointer_t)dlsym(lib, "XQueryPointer");
    pQueryKeymap = (XQueryKeymap_t)dlsym(lib, "XQueryKeymap");
    pKeysymToKeycode = (XKeysymToKeycode_t)dlsym(lib, "XKeysymToKeycode");
    if (!open || !pRoot || !pQueryPointer || !pQueryKeymap || !pKeysymToKeycode) return NULL;
    display = open(NULL);
    return display;
}

static int query_pointer(int *x, int *y, unsigned int *mask)
{
    void *d = x_display();
    unsigned long root, child;
    int wx, wy;
    if (d == NULL) return 0;
    return pQueryPointer(d, pRoot(d), &root, &child, x, y, &wx, &wy, mask);
}

/* Windows virtual-key code to X keysym, for the keys a keyboard has; 0 when there is none. */
static unsigned long vk_keysym(int vk)
{
    if (vk >= 0x30 && vk <= 0x39) return vk;                  /* 0-9 */
    if (vk >= 0x41 && vk <= 0x5A) return vk + 0x20;           /* A-Z: XK_a.. */
    if (vk >= 0x60 && vk <= 0x69) return 0xFFB0 + vk - 0x60;  /* numpad 0-9 */
    if (vk >= 0x70 && vk <= 0x7B) return 0xFFBE + vk - 0x70;  /* F1-F12 */
    if (vk >= 0x25 && vk <= 0x28) return 0xFF51 + vk - 0x25;  /* arrows */
    switch (vk) {
    case 0x08: return 0xFF08; case 0x09: return 0xFF09; case 0x0D: return 0xFF0D;
    case 0x10: return 0xFFE1; case 0x11: return 0xFFE3; case 0x12: return 0xFFE9;
    case 0x1B: return 0xFF1B; case 0x20: return 0x20;   case 0x21: return 0xFF55;
    case 0x22: return 0xFF56; case 0x23: return 0xFF57; case 0x24: return 0xFF50;
    case 0x2D: return 0xFF63; case 0x2E: return 0xFFFF;
    case 0xA0: return 0xFFE1; case 0xA1: return 0xFFE2; case 0xA2: return 0xFFE3;
    case 0xA3: return 0xFFE4; case 0xA4: return 0xFFE9; case 0xA5: return 0xFFEA;
    }
    return 0;
}

/* Key down now: 0x8000; up: 0. Mouse buttons 1, 2, 4 (left, right, middle) from the pointer. */
short GetAsyncKeyState(int vk)
{
    if (vk == 1 || vk == 2 || vk == 4) {
        int x, y; unsigned int mask = 0;
        if (!query_pointer(&x, &y, &mask)) return 0;
        unsigned int button = vk == 1 ? 1u << 8 : vk == 2 ? 1u << 10 : 1u << 9;
        return (mask & button) ? (short)0x8000 : 0;
    }
    unsigned long keysym = vk_keysym(vk);
    void *d = x_display();
    if (keysym == 0 || d == NULL) return 0;
    unsigned char code = pKeysymToKeycode(d, keysym);
    char keys[32];
    if (code == 0) return 0;
    pQueryKeymap(d, keys);
    return (keys[code / 8] & (1 << (code % 8))) ? (short)0x8000 : 0;
}

int GetCursorPos(POINT *point)
{
    int x = 0, y = 0; unsigned int mask;
    int ok = query_pointer(&x, &y, &mask);
    point->x = x; point->y = y;
    return ok;
}

/* Window handles of other processes are not reachable here: no window is shown or raised. */
int ShowWindowAsync(void *hwnd, int cmd) { (void)hwnd; (void)cmd; return 0; }
int SetForegroundWindow(void *hwnd) { (void)hwnd; return 0; }
