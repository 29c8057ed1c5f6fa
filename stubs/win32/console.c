/* Stand-in for kernel32's console calls under Mono: the program's standard streams are already
   the terminal it was started from (or wherever they were redirected), so allocating and freeing
   a console succeed without doing anything. */
int AllocConsole(void) { return 1; }
int FreeConsole(void) { return 1; }
