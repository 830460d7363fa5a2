/*
 * Stand-in for the few user32.dll and gdi32.dll calls the program makes (layered window drawing
 * and global hotkeys), for running under Mono on X11 where those DLLs do not exist. Mono maps the
 * imports here through the dllmap in syrira.exe.config, which is used only off Windows.
 *
 * Under Mono a Control's Handle is its X client window and Bitmap.GetHbitmap hands over a clone
 * of the libgdiplus GpBitmap. UpdateLayeredWindow moves and sizes the top-level X window (the
 * client window's parent) as Windows does and puts the bitmap's pixels, alpha over black, into
 * the client window. RegisterHotKey grabs the key on the root window; a thread turns each grabbed
 * key press into WM_HOTKEY, posted the way Mono posts its own messages (a ClientMessage of the
 * atom _SWF_PostMessageAtom carrying hwnd, message, wParam and lParam).
 */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <X11/keysym.h>
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define WM_HOTKEY 0x0312
#define MOD_ALT 0x1
#define MOD_CONTROL 0x2
#define MOD_SHIFT 0x4
#define MOD_WIN 0x8
#define MAX_HOTKEYS 64

typedef struct { int32_t x, y; } POINT;
typedef struct { int32_t cx, cy; } SIZE;
typedef struct { void *selected; } DC;

/* libgdiplus, already loaded by System.Drawing */
typedef struct { int x, y, width, height; } GpRect;
typedef struct { unsigned int width, height; int stride; int format; void *scan0; uintptr_t reserved; } GpBitmapData;
static int (*lock_bits)(void *, const GpRect *, unsigned int, int, GpBitmapData *);
static int (*unlock_bits)(void *, GpBitmapData *);
static int (*image_width)(void *, unsigned int *);
static int (*image_height)(void *, unsigned int *);
static int (*dispose_image)(void *);
#define IMAGE_LOCK_READ 1
#define FORMAT_32BPP_ARGB 0x0026200A

static Display *draw_display;
static Display *key_display;
static XErrorHandler previous_handler;
static pthread_mutex_t key_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_t key_thread;

typedef struct { int used; Window hwnd; int id; KeyCode keycode; unsigned int mods; } Hotkey;
static Hotkey hotkeys[MAX_HOTKEYS];

/* Errors on our own connections (a window that is already gone) are ignored; Mono's go on to
 * Mono's handler. */
static int on_error(Display *d, XErrorEvent *e)
{
    if (d == draw_display || d == key_display) return 0;
    return previous_handler ? previous_handler(d, e) : 0;
}

static void ensure_gdiplus(void)
{
    if (dispose_image) return;
    void *lib = dlopen("libgdiplus.so.0", RTLD_LAZY);
    if (!lib) lib = dlopen("libgdiplus.so", RTLD_LAZY);
    if (!lib) return;
    lock_bits = dlsym(lib, "GdipBitmapLockBits");
    unlock_bits = dlsym(lib, "GdipBitmapUnlockBits");
    image_width = dlsym(lib, "GdipGetImageWidth");
    image_height = dlsym(lib, "GdipGetImageHeight");
    dispose_image = dlsym(lib, "GdipDisposeImage");
}

static Display *open_display(void)
{
    Display *d = XOpenDisplay(NULL);
    if (d && !previous_handler) previous_handler = XSetErrorHandler(on_error);
    return d;
}

void *GetDC(void *hwnd) { (void)hwnd; return (void *)1; }

int ReleaseDC(void *hwnd, void *hdc) { (void)hwnd; (void)hdc; return 1; }

void *CreateCompatibleDC(void *hdc) { (void)hdc; return calloc(1, sizeof(DC)); }

int DeleteDC(void *hdc) { free(hdc); return 1; }

void *SelectObject(void *hdc, void *object)
{
    DC *dc = hdc;
    if (!dc) return NULL;
    void *old = dc->selected;
    dc->selected = object;
    return old;
}

int DeleteObject(void *object)
{
    ensure_gdiplus();
    if (!object || !dispose_image) return 0;
    return dispose_image(object) == 0;
}

int UpdateLayeredWindow(void *hwnd, void *hdcDst, POINT *pptDst, SIZE *psize, void *hdcSrc,
                        POINT *pptSrc, uint32_t crKey, void *pblend, uint32_t dwFlags)
{
    (void)hdcDst; (void)crKey; (void)pblend; (void)dwFlags;
    DC *src = hdcSrc;
    Window client = (Window)(uintptr_t)hwnd, root, parent, *children = NULL;
    unsigned int count = 0, bw = 0, bh = 0;
    ensure_gdiplus();
    if (!draw_display) draw_display = open_display();
    if (!draw_display || !src || !src->selected || !lock_bits) return 0;
    if (!XQueryTree(draw_display, client, &root, &parent, &children, &count)) return 0;
    if (children) XFree(children);

    image_width(src->selected, &bw);
    image_height(src->selected, &bh);
    int w = psize ? psize->cx : (int)bw, h = psize ? psize->cy : (int)bh;
    int sx = pptSrc ? pptSrc->x : 0, sy = pptSrc ? pptSrc->y : 0;
    if (w <= 0 || h <= 0 || sx + w > (int)bw || sy + h > (int)bh) return 0;
    if (parent != root && pptDst)
        XMoveResizeWindow(draw_display, parent, pptDst->x, pptDst->y, w, h);
    XResizeWindow(draw_display, client, w, h);

    GpRect rect = { sx, sy, w, h };
    GpBitmapData data;
    if (lock_bits(src->selected, &rect, IMAGE_LOCK_READ, FORMAT_32BPP_ARGB, &data) != 0) return 0;
    uint32_t *pixels = malloc((size_t)w * h * 4);
    for (int y = 0; y < h; y++)
    {
        const uint8_t *row = (const uint8_t *)data.scan0 + (size_t)y * data.stride;
        for (int x = 0; x < w; x++)
        {
            const uint8_t *p = row + x * 4; /* B, G, R, A */
            unsigned int a = p[3];
            pixels[y * w + x] = ((p[2] * a / 255) << 16) | ((p[1] * a / 255) << 8) | (p[0] * a / 255);
        }
    }
    unlock_bits(src->selected, &data);

    int screen = DefaultScreen(draw_display);
    XImage *image = XCreateImage(draw_display, DefaultVisual(draw_display, screen), DefaultDepth(draw_display, screen),
                                 ZPixmap, 0, (char *)pixels, w, h, 32, w * 4);
    GC gc = XCreateGC(draw_display, client, 0, NULL);
    XPutImage(draw_display, client, gc, image, 0, 0, 0, 0, w, h);
    XFreeGC(draw_display, gc);
    XDestroyImage(image); /* frees pixels */
    XFlush(draw_display);
    return 1;
}

static KeySym keysym_of(unsigned int vk)
{
    if (vk >= 'A' && vk <= 'Z') return XK_a + (vk - 'A');
    if (vk >= '0' && vk <= '9') return XK_0 + (vk - '0');
    if (vk >= 0x70 && vk <= 0x7B) return XK_F1 + (vk - 0x70);
    if (vk >= 0x60 && vk <= 0x69) return XK_KP_0 + (vk - 0x60);
    switch (vk)
    {
        case 0x20: return XK_space;
        case 0x25: return XK_Left;
        case 0x26: return XK_Up;
        case 0x27: return XK_Right;
        case 0x28: return XK_Down;
        case 0xBA: return XK_semicolon;
        case 0xBB: return XK_equal;
        case 0xBC: return XK_comma;
        case 0xBD: return XK_minus;
        case 0xBE: return XK_period;
        case 0xBF: return XK_slash;
        case 0xC0: return XK_grave;
        case 0xDB: return XK_bracketleft;
        case 0xDC: return XK_backslash;
        case 0xDD: return XK_bracketright;
        case 0xDE: return XK_apostrophe;
    }
    return NoSymbol;
}

static unsigned int x_mods(unsigned int mods)
{
    return ((mods & MOD_ALT) ? Mod1Mask : 0) | ((mods & MOD_CONTROL) ? ControlMask : 0)
        | ((mods & MOD_SHIFT) ? ShiftMask : 0) | ((mods & MOD_WIN) ? Mod4Mask : 0);
}

/* NumLock (Mod2) and CapsLock must not stop a hotkey, so each grab is made with and without them. */
static const unsigned int lock_masks[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };

static void grab(Hotkey *k, int on)
{
    Window root = DefaultRootWindow(key_display);
    for (int i = 0; i < 4; i++)
    {
        if (on) XGrabKey(key_display, k->keycode, k->mods | lock_masks[i], root, False, GrabModeAsync, GrabModeAsync);
        else XUngrabKey(key_display, k->keycode, k->mods | lock_masks[i], root);
    }
    XSync(key_display, False);
}

static void *key_loop(void *arg)
{
    (void)arg;
    Atom post = 0;
    for (;;)
    {
        pthread_mutex_lock(&key_lock);
        if (!post) post = XInternAtom(key_display, "_SWF_PostMessageAtom", False);
        while (XPending(key_display))
        {
            XEvent ev;
            XNextEvent(key_display, &ev);
            if (ev.type != KeyPress) continue;
            unsigned int state = ev.xkey.state & (ShiftMask | ControlMask | Mod1Mask | Mod4Mask);
            for (int i = 0; i < MAX_HOTKEYS; i++)
            {
                Hotkey *k = &hotkeys[i];
                if (!k->used || k->keycode != ev.xkey.keycode || k->mods != state) continue;
                XEvent msg;
                memset(&msg, 0, sizeof msg);
                msg.xclient.type = ClientMessage;
                msg.xclient.window = k->hwnd;
                msg.xclient.message_type = post;
                msg.xclient.format = 32;
                msg.xclient.data.l[0] = (long)k->hwnd;
                msg.xclient.data.l[1] = WM_HOTKEY;
                msg.xclient.data.l[2] = k->id;
                msg.xclient.data.l[3] = 0;
                XSendEvent(key_display, k->hwnd, False, NoEventMask, &msg);
                XFlush(key_display);
            }
        }
        pthread_mutex_unlock(&key_lock);
        usleep(10000);
    }
    return NULL;
}

int RegisterHotKey(void *hwnd, int id, unsigned int fsModifiers, unsigned int vk)
{
    KeySym sym = keysym_of(vk);
    if (sym == NoSymbol) return 0;
    pthread_mutex_lock(&key_lock);
    if (!key_display)
    {
        key_display = open_display();
        if (key_display) pthread_create(&key_thread, NULL, key_loop, NULL);
    }
    int result = 0;
    KeyCode code = key_display ? XKeysymToKeycode(key_display, sym) : 0;
    unsigned int mods = x_mods(fsModifiers);
    int free_slot = -1, taken = 0;
    for (int i = 0; i < MAX_HOTKEYS; i++)
    {
        if (!hotkeys[i].used) { if (free_slot < 0) free_slot = i; continue; }
        if ((hotkeys[i].keycode == code && hotkeys[i].mods == mods)
            || (hotkeys[i].hwnd == (Window)(uintptr_t)hwnd && hotkeys[i].id == id)) taken = 1;
    }
    if (code && !taken && free_slot >= 0)
    {
        Hotkey *k = &hotkeys[free_slot];
        k->used = 1;
        k->hwnd = (Window)(uintptr_t)hwnd;
        k->id = id;
        k->keycode = code;
        k->mods = mods;
        grab(k, 1);
        result = 1;
    }
    pthread_mutex_unlock(&key_lock);
    return result;
}

int UnregisterHotKey(void *hwnd, int id)
{
    int result = 0;
    pthread_mutex_lock(&key_lock);
    for (int i = 0; i < MAX_HOTKEYS; i++)
    {
        Hotkey *k = &hotkeys[i];
        if (!k->used || k->hwnd != (Window)(uintptr_t)hwnd || k->id != id) continue;
        grab(k, 0);
        k->used = 0;
        result = 1;
    }
    pthread_mutex_unlock(&key_lock);
    return result;
}
