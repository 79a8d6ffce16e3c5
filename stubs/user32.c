/*
 * Stand-in for user32.dll, which only Windows has: the calls that VeldeDex makes, done on the X
 * display that Mono draws on. The build puts it beside VeldeDex.exe as libuser32.so, where Mono
 * looks first for DllImport("user32.dll"). A window handle is an X window id.
 */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <pthread.h>
#include <stdlib.h>
#include <string.h>

#define WM_HOTKEY 0x0312
#define MOD_ALT 0x0001
#define MOD_CONTROL 0x0002
#define MOD_SHIFT 0x0004
#define GW_HWNDNEXT 2
#define GW_CHILD 5

/* A registered hotkey: its own X connection holds the key grab, and a thread of its own waits on it. */
struct hotkey {
	Display *display;
	Window hwnd;
	int id;
	long lparam;
	unsigned int modifiers;
	KeyCode keycode;
	struct hotkey *next;
};

static struct hotkey *hotkeys;
static pthread_mutex_t hotkeys_lock = PTHREAD_MUTEX_INITIALIZER;
static Display *window_display;

static Display *display(void)
{
	if (!window_display)
		window_display = XOpenDisplay(NULL);
	return window_display;
}

/* Posts WM_HOTKEY to the window at each press, the way Mono's X11 driver takes a posted message,
 * until the window is destroyed; then the grab goes with the connection. */
static void *hotkey_thread(void *arg)
{
	struct hotkey *h = arg, **p;
	XEvent event;
	for (;;) {
		XNextEvent(h->display, &event);
		if (event.type == DestroyNotify && event.xdestroywindow.window == h->hwnd)
			break;
		if (event.type != KeyPress)
			continue;
		XEvent message;
		memset(&message, 0, sizeof message);
		message.xclient.type = ClientMessage;
		message.xclient.window = h->hwnd;
		message.xclient.message_type = XInternAtom(h->display, "_SWF_PostMessageAtom", False);
		message.xclient.format = 32;
		message.xclient.data.l[0] = h->hwnd;
		message.xclient.data.l[1] = WM_HOTKEY;
		message.xclient.data.l[2] = h->id;
		message.xclient.data.l[3] = h->lparam;
		XSendEvent(h->display, h->hwnd, False, NoEventMask, &message);
		XFlush(h->display);
	}
	pthread_mutex_lock(&hotkeys_lock);
	for (p = &hotkeys; *p != h; p = &(*p)->next)
		;
	*p = h->next;
	pthread_mutex_unlock(&hotkeys_lock);
	XCloseDisplay(h->display);
	free(h);
	return NULL;
}

/* vk is a Keys value; for letters and digits it is the X keysym as well. */
int RegisterHotKey(int hWnd, int id, int modifier, int vk)
{
	struct hotkey *h, *other;
	pthread_t thread;
	Display *d = XOpenDisplay(NULL);
	if (!d)
		return 0;
	h = calloc(1, sizeof *h);
	h->display = d;
	h->hwnd = (Window)(unsigned int)hWnd;
	h->id = id;
	h->lparam = ((long)vk << 16) | modifier;
	h->keycode = XKeysymToKeycode(d, vk);
	if (modifier & MOD_ALT)
		h->modifiers |= Mod1Mask;
	if (modifier & MOD_CONTROL)
		h->modifiers |= ControlMask;
	if (modifier & MOD_SHIFT)
		h->modifiers |= ShiftMask;
	pthread_mutex_lock(&hotkeys_lock);
	for (other = hotkeys; other; other = other->next)
		if (other->keycode == h->keycode && other->modifiers == h->modifiers)
			break;
	if (other || !h->keycode) {
		pthread_mutex_unlock(&hotkeys_lock);
		XCloseDisplay(d);
		free(h);
		return 0;
	}
	h->next = hotkeys;
	hotkeys = h;
	pthread_mutex_unlock(&hotkeys_lock);
	XSelectInput(d, h->hwnd, StructureNotifyMask);
	XGrabKey(d, h->keycode, h->modifiers, DefaultRootWindow(d), False, GrabModeAsync, GrabModeAsync);
	XSync(d, False);
	pthread_create(&thread, NULL, hotkey_thread, h);
	pthread_detach(thread);
	return 1;
}

int GetDesktopWindow(void)
{
	return (int)DefaultRootWindow(display());
}

/* GW_CHILD: the topmost child; GW_HWNDNEXT: the sibling just below; 0 at the end. */
int GetWindow(int hWnd, int uCmd)
{
	Window root, parent, *children = NULL, found = 0;
	unsigned int count, i;
	if (!XQueryTree(display(), (unsigned int)hWnd, &root, &parent, &children, &count))
		return 0;
	if (uCmd == GW_CHILD && count > 0)
		found = children[count - 1];
	XFree(children);
	children = NULL;
	if (uCmd == GW_HWNDNEXT && XQueryTree(display(), parent, &root, &parent, &children, &count))
		for (i = 1; i < count; i++)
			if (children[i] == (Window)(unsigned int)hWnd)
				found = children[i - 1];
	XFree(children);
	return (int)found;
}

int IsWindowVisible(int hWnd)
{
	XWindowAttributes attributes;
	return XGetWindowAttributes(display(), (unsigned int)hWnd, &attributes) && attributes.map_state == IsViewable;
}

int GetWindowText(int hWnd, char *lpString, int nMaxCount)
{
	char *name = NULL;
	lpString[0] = 0;
	if (XFetchName(display(), (unsigned int)hWnd, &name) && name) {
		strncat(lpString, name, nMaxCount - 1);
		XFree(name);
	}
	return strlen(lpString);
}

/* The topmost top-level window with that title. */
int FindWindow(const char *lpClassName, const char *lpWindowName)
{
	char title[1024];
	int hwnd;
	for (hwnd = GetWindow(GetDesktopWindow(), GW_CHILD); hwnd; hwnd = GetWindow(hwnd, GW_HWNDNEXT)) {
		GetWindowText(hwnd, title, sizeof title);
		if (strcmp(title, lpWindowName) == 0)
			return hwnd;
	}
	return 0;
}

int SetForegroundWindow(int hWnd)
{
	if (!IsWindowVisible(hWnd))
		return 0;
	XRaiseWindow(display(), (unsigned int)hWnd);
	XSetInputFocus(display(), (unsigned int)hWnd, RevertToParent, CurrentTime);
	XFlush(display());
	return 1;
}
