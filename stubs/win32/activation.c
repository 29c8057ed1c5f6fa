/* Stand-in for kernel32 GetSystemInfo under Mono (the licence manager's hardware id, Activation.GenerateHID):
   fills SYSTEM_INFO, in its Windows x64 layout, from this machine. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

typedef struct {
    uint16_t wProcessorArchitecture;
    uint16_t wReserved;
    uint32_t dwPageSize;
    void *lpMinimumApplicationAddress;
    void *lpMaximumApplicationAddress;
    uintptr_t dwActiveProcessorMask;
    uint32_t dwNumberOfProcessors;
    uint32_t dwProcessorType;
    uint32_t dwAllocationGranularity;
    uint16_t wProcessorLevel;
    uint16_t wProcessorRevision;
} SYSTEM_INFO;

/* "cpu family", "model" and "stepping" of the first processor in /proc/cpuinfo */
static int cpuinfo_value(const char *name)
{
    char line[256];
    int value = 0;
    FILE *f = fopen("/proc/cpuinfo", "r");
    if (!f)
        return 0;
    while (fgets(line, sizeof line, f)) {
        size_t n = strlen(name);
        if (strncmp(line, name, n) == 0 && (line[n] == ' ' || line[n] == '\t')) {
            char *colon = strchr(line, ':');
            if (colon)
                sscanf(colon + 1, "%d", &value);
            break;
        }
    }
    fclose(f);
    return value;
}

void GetSystemInfo(SYSTEM_INFO *info)
{
    long cpus = sysconf(_SC_NPROCESSORS_ONLN);
    memset(info, 0, sizeof *info);
#if defined(__x86_64__)
    info->wProcessorArchitecture = 9;   /* PROCESSOR_ARCHITECTURE_AMD64 */
    info->dwProcessorType = 8664;       /* PROCESSOR_AMD_X8664 */
#elif defined(__aarch64__)
    info->wProcessorArchitecture = 12;  /* PROCESSOR_ARCHITECTURE_ARM64 */
#endif
    info->dwPageSize = (uint32_t)sysconf(_SC_PAGESIZE);
    info->lpMinimumApplicationAddress = (void *)0x10000;
    info->lpMaximumApplicationAddress = (void *)0x7FFFFFFEFFFF;
    if (cpus < 1)
        cpus = 1;
    info->dwNumberOfProcessors = (uint32_t)cpus;
    info->dwActiveProcessorMask = cpus >= 64 ? ~(uintptr_t)0 : (((uintptr_t)1 << cpus) - 1);
    info->dwAllocationGranularity = 0x10000;
    info->wProcessorLevel = (uint16_t)cpuinfo_value("cpu family");
    info->wProcessorRevision = (uint16_t)((cpuinfo_value("model") << 8) | cpuinfo_value("stepping"));
}
