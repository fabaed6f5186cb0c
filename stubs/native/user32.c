/*
 * Stand-in for the Windows functions the program imports from User32.dll and kernel32.dll, which
 * do not exist under Mono. Mapped by the dllmap in App.config. The hook installs, messages are
 * accepted, and FindWindow finds no game window; key and mouse events go nowhere.
 */
#include <stddef.h>

static int next_hook = 0;

int SetWindowsHookEx(int id_hook, void *proc, void *instance, int thread_id) { return ++next_hook; }
int CallNextHookEx(int hook, int code, int w_param, void *l_param) { return 0; }
int UnhookWindowsHookEx(int hook) { return 1; }
void *GetModuleHandle(const char *name) { return (void *)1; }
void keybd_event(unsigned char key, unsigned char scan, int flags, int extra) { }
void mouse_event(int flags, int dx, int dy, int data, int extra) { }
int PostMessage(void *window, int msg, int w_param, int l_param) { return 1; }
void *FindWindow(const char *class_name, const char *window_name) { return NULL; }
int SetForegroundWindow(void *window) { return 0; }
int AnimateWindow(void *window, int time, int flags) { return 1; }
