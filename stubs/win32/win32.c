/* Stand-in for the Windows API (user32, kernel32, shell32, ...) under Mono: the entry points the
   programs call that Mono does not provide, answering plainly so the calling code runs. */
#include <stdint.h>
int32_t MessageBeep(uint32_t type) { return 1; }
