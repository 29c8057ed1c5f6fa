/* Windows API stand-in (not Windows): the kernel32 calls of lnr_exec (src/belrara/lnr_exec/lnr_panels.cs).
 * GetShortPathName: this system has no 8.3 names, so a path's short form is the path itself. */
#include <string.h>

unsigned int GetShortPathName(const char *lpszLongPath, char *lpszShortPath, unsigned int cchBuffer)
{
    size_t n;
    if (!lpszLongPath)
        return 0;
    n = strlen(lpszLongPath);
    if (n + 1 > cchBuffer)
        return (unsigned int)(n + 1);
    memcpy(lpszShortPath, lpszLongPath, n + 1);
    return (unsigned int)n;
}
