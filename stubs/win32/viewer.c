/* Stand-in for the user32 calls of the viewer (myr_ug.exe) under Mono: header sort icons and list
   scrolling messages, focus lookup, window hotkeys. Mono's Windows Forms keeps no Win32 windows,
   so messages are not delivered (0), the focused window is unknown (0: the caller finds no
   control), and hotkeys are accepted but never fire. */
#include <stdint.h>

intptr_t SendMessage(void *hwnd, int32_t msg, intptr_t wparam, intptr_t lparam) { return 0; }
void *GetFocus(void) { return 0; }
int32_t GetScrollPos(void *hwnd, int32_t bar) { return 0; }
int32_t SetScrollPos(void *hwnd, int32_t bar, int32_t pos, int32_t redraw) { return 0; }
int32_t LockWindowUpdate(void *hwnd) { return 1; }
int32_t RegisterHotKey(void *hwnd, int32_t id, uint32_t modifiers, uint32_t vk) { return 1; }
int32_t UnregisterHotKey(void *hwnd, int32_t id) { return 1; }
int32_t DestroyIcon(void *icon) { return 1; }
