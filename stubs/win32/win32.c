/* Stand-in for the Windows API (user32, kernel32, shell32, ...) under Mono: the entry points the
   programs call that Mono does not provide, answering plainly so the calling code runs.
   Mono's Windows Forms has no Windows window handles behind it, so the window calls (showing,
   switching) answer as for a window that is there and needs nothing done (SendMessage: viewer.c). */
#define _GNU_SOURCE
#include <stdint.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <errno.h>
#include <fcntl.h>
#include <unistd.h>
#include <pthread.h>
#include <sys/stat.h>

int32_t MessageBeep(uint32_t type) { return 1; }

/* RegisterWindowMessage: the same name gives the same number (0xC000..0xFFFF) for the life of the process. */
#define MAX_MESSAGES 256
static char *registered[MAX_MESSAGES];
static int registered_count;
static pthread_mutex_t registered_lock = PTHREAD_MUTEX_INITIALIZER;

uint32_t RegisterWindowMessage(const char *name)
{
    uint32_t id = 0;
    int i;
    if (name == NULL || *name == 0)
        return 0;
    pthread_mutex_lock(&registered_lock);
    for (i = 0; i < registered_count; i++)
        if (strcasecmp(registered[i], name) == 0)
            id = 0xC000 + i;
    if (id == 0 && registered_count < MAX_MESSAGES) {
        registered[registered_count] = strdup(name);
        id = 0xC000 + registered_count++;
    }
    pthread_mutex_unlock(&registered_lock);
    return id;
}

int32_t SetForegroundWindow(void *hwnd) { return hwnd != NULL; }
int32_t ShowWindow(void *hwnd, int32_t cmd) { return hwnd != NULL; }
int32_t IsIconic(void *hwnd) { return 0; }

/* CreateFile for the opening check of a file to recover (open existing, read): opens the file as asked
   and reports failure with errno (read by Marshal.GetLastWin32Error). The descriptor is not one of
   Mono's handles, so it is closed here and a handle of this library's own range is returned, which
   Mono's SafeFileHandle.Close ignores. */
#define GENERIC_READ_ACCESS 1
#define HANDLE_BASE 0x7A000000
static int next_handle;

intptr_t CreateFile(const char *path, int32_t access, int32_t share, void *security, int32_t mode, int32_t attributes, void *template_file)
{
    char buf[4096];
    size_t i, n;
    int flags, fd;
    struct stat st;
    if (path == NULL) {
        errno = ENOENT;
        return -1;
    }
    n = strlen(path);
    if (n >= sizeof(buf)) {
        errno = ENAMETOOLONG;
        return -1;
    }
    for (i = 0; i <= n; i++)
        buf[i] = path[i] == '\\' ? '/' : path[i];
    flags = (access & 3) == 3 ? O_RDWR : (access & 2) ? O_WRONLY : O_RDONLY;
    fd = open(buf, flags);
    if (fd < 0)
        return -1;
    if (fstat(fd, &st) == 0 && S_ISDIR(st.st_mode)) {
        close(fd);
        errno = EACCES;
        return -1;
    }
    close(fd);
    return HANDLE_BASE + (__sync_fetch_and_add(&next_handle, 1) & 0xFFFFFF);
}

/* SHGetFileInfo with SHGFI_TYPENAME: the type name Windows gives a file type without a registered
   description, "<EXT> File" (or "File" with no extension). Layout of SHFILEINFO as Mono marshals it here. */
typedef struct {
    void *hIcon;
    int32_t iIcon;
    uint32_t dwAttributes;
    char szDisplayName[260];
    char szTypeName[80];
} SHFILEINFO;

#define SHGFI_TYPENAME 0x400
#define SHGFI_DISPLAYNAME 0x200

intptr_t SHGetFileInfo(const char *path, uint32_t attributes, SHFILEINFO *info, uint32_t size, uint32_t flags)
{
    const char *name, *ext;
    size_t i, n;
    if (info == NULL || path == NULL)
        return 0;
    name = path;
    for (i = 0; path[i]; i++)
        if (path[i] == '\\' || path[i] == '/')
            name = path + i + 1;
    if (flags & SHGFI_DISPLAYNAME) {
        strncpy(info->szDisplayName, name, sizeof(info->szDisplayName) - 1);
        info->szDisplayName[sizeof(info->szDisplayName) - 1] = 0;
    }
    if (flags & SHGFI_TYPENAME) {
        ext = strrchr(name, '.');
        if (ext == NULL || ext[1] == 0) {
            strcpy(info->szTypeName, "File");
        } else {
            ext++;
            n = strlen(ext);
            if (n > sizeof(info->szTypeName) - 6)
                n = sizeof(info->szTypeName) - 6;
            for (i = 0; i < n; i++)
                info->szTypeName[i] = (char)toupper((unsigned char)ext[i]);
            strcpy(info->szTypeName + n, " File");
        }
    }
    return 1;
}

/* ntdll NtQueryInformationProcess, ProcessBasicInformation (class 0): the program asks only about
   itself (ParentProcessUtilities.GetParentProcess), and Mono's process handle names no process
   here, so the answer is that of the calling process: its id and its parent's. */
typedef struct {
    intptr_t ExitStatus;
    void *PebBaseAddress;
    intptr_t AffinityMask;
    intptr_t BasePriority;
    intptr_t UniqueProcessId;
    intptr_t InheritedFromUniqueProcessId;
} PROCESS_BASIC_INFORMATION;

int32_t NtQueryInformationProcess(void *process, int32_t info_class, PROCESS_BASIC_INFORMATION *info, uint32_t length, uint32_t *return_length)
{
    if (info_class != 0 || info == NULL || length < sizeof(PROCESS_BASIC_INFORMATION))
        return (int32_t)0xC0000004; /* STATUS_INFO_LENGTH_MISMATCH */
    memset(info, 0, sizeof(*info));
    info->UniqueProcessId = getpid();
    info->InheritedFromUniqueProcessId = getppid();
    if (return_length)
        *return_length = sizeof(*info);
    return 0;
}

/* The import walk of DependencyChecker (kernel32 LoadLibraryEx with DONT_RESOLVE_DLL_REFERENCES,
   Dbghelp ImageDirectoryEntryToData, kernel32 IsBadReadPtr). The engines here are ELF libraries, so
   "mapping a module without resolving its references" reads the module's file and lays out, in
   memory below 4 GB (which tells such an image from a loaded library), an image whose import directory
   lists the libraries the module needs (its DT_NEEDED entries) as Windows import descriptors.
   A name without a folder is looked up in the application's folder, the current folder, then by
   the system's loader (a system library: an image with no imports). FreeLibrary (module.c) hands
   such an image back to UnmapImage. */
#include <stdio.h>
#include <stdlib.h>
#include <dlfcn.h>
#include <elf.h>
#include <sys/mman.h>
#include <stddef.h>

#define IMAGE_MAGIC 0x474D4957u /* "WIMG" */
typedef struct {
    uint32_t magic;
    uint32_t size;
    uint32_t count;
    uint32_t zero_thunk;
} image_header;
typedef struct {
    uint32_t OriginalFirstThunk, TimeDateStamp, ForwarderChain, Name, FirstThunk;
} import_descriptor;

static int elf_needed(const unsigned char *f, size_t n, const char **names, int max)
{
    const Elf64_Ehdr *eh = (const Elf64_Ehdr *)f;
    const Elf64_Phdr *ph;
    const Elf64_Dyn *dyn = NULL;
    size_t dyn_count = 0, i;
    uint64_t strtab = 0, stroff = (uint64_t)-1;
    int count = 0;
    if (n < sizeof(*eh) || memcmp(f, ELFMAG, SELFMAG) != 0 || f[EI_CLASS] != ELFCLASS64)
        return 0;
    if (eh->e_phoff + (uint64_t)eh->e_phnum * sizeof(Elf64_Phdr) > n)
        return 0;
    ph = (const Elf64_Phdr *)(f + eh->e_phoff);
    for (i = 0; i < eh->e_phnum; i++)
        if (ph[i].p_type == PT_DYNAMIC && ph[i].p_offset + ph[i].p_filesz <= n) {
            dyn = (const Elf64_Dyn *)(f + ph[i].p_offset);
            dyn_count = ph[i].p_filesz / sizeof(Elf64_Dyn);
        }
    if (!dyn)
        return 0;
    for (i = 0; i < dyn_count && dyn[i].d_tag != DT_NULL; i++)
        if (dyn[i].d_tag == DT_STRTAB)
            strtab = dyn[i].d_un.d_ptr;
    for (i = 0; i < eh->e_phnum; i++)
        if (ph[i].p_type == PT_LOAD && strtab >= ph[i].p_vaddr && strtab < ph[i].p_vaddr + ph[i].p_filesz)
            stroff = strtab - ph[i].p_vaddr + ph[i].p_offset;
    if (stroff >= n)
        return 0;
    for (i = 0; i < dyn_count && dyn[i].d_tag != DT_NULL && count < max; i++)
        if (dyn[i].d_tag == DT_NEEDED && stroff + dyn[i].d_un.d_val < n)
            names[count++] = (const char *)f + stroff + dyn[i].d_un.d_val;
    return count;
}

static uint32_t map_image(const char **names, int count)
{
    size_t size = sizeof(image_header) + (count + 1) * sizeof(import_descriptor);
    size_t pos;
    int i;
    unsigned char *base;
    image_header *h;
    import_descriptor *d;
    for (i = 0; i < count; i++)
        size += strlen(names[i]) + 1;
    base = mmap(NULL, size, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_32BIT, -1, 0);
    if (base == MAP_FAILED)
        return 0;
    h = (image_header *)base;
    h->magic = IMAGE_MAGIC;
    h->size = (uint32_t)size;
    h->count = (uint32_t)count;
    d = (import_descriptor *)(base + sizeof(image_header));
    pos = sizeof(image_header) + (count + 1) * sizeof(import_descriptor);
    for (i = 0; i < count; i++) {
        d[i].OriginalFirstThunk = offsetof(image_header, zero_thunk);
        d[i].FirstThunk = offsetof(image_header, zero_thunk);
        d[i].Name = (uint32_t)pos;
        strcpy((char *)base + pos, names[i]);
        pos += strlen(names[i]) + 1;
    }
    return (uint32_t)(uintptr_t)base;
}

static int find_module(const char *name, char *path, size_t size)
{
    Dl_info self;
    if (strchr(name, '/')) {
        snprintf(path, size, "%s", name);
        return access(path, R_OK) == 0;
    }
    if (dladdr((void *)find_module, &self) && self.dli_fname && strrchr(self.dli_fname, '/')) {
        snprintf(path, size, "%.*s/%s", (int)(strrchr(self.dli_fname, '/') - self.dli_fname), self.dli_fname, name);
        if (access(path, R_OK) == 0)
            return 1;
    }
    snprintf(path, size, "./%s", name);
    return access(path, R_OK) == 0;
}

uintptr_t LoadLibraryEx(const uint16_t *wname, uintptr_t reserved, uint32_t flags)
{
    char name[1024], path[4200];
    const char *needed[256];
    size_t i;
    int count = 0;
    FILE *f;
    unsigned char *data;
    long n;
    uint32_t image;
    if (wname == NULL) {
        errno = EINVAL;
        return 0;
    }
    for (i = 0; wname[i] && i + 1 < sizeof(name); i++)
        name[i] = wname[i] == '\\' ? '/' : (char)(wname[i] < 128 ? wname[i] : '?');
    name[i] = 0;

    if (!find_module(name, path, sizeof(path))) {
        void *h = dlopen(name, RTLD_LAZY | RTLD_LOCAL);
        if (h == NULL) {
            errno = ENOENT;
            return 0;
        }
        dlclose(h);
        return map_image(needed, 0);
    }
    f = fopen(path, "rb");
    if (f == NULL)
        return 0;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    fseek(f, 0, SEEK_SET);
    data = n > 0 ? malloc((size_t)n) : NULL;
    if (data == NULL || fread(data, 1, (size_t)n, f) != (size_t)n) {
        free(data);
        fclose(f);
        return 0;
    }
    fclose(f);
    count = elf_needed(data, (size_t)n, needed, 256);
    image = map_image(needed, count);
    free(data);
    return image;
}

static int is_image(const void *base)
{
    uintptr_t p = (uintptr_t)base;
    return p != 0 && p < 0x100000000ull && (p & 0xFFF) == 0 && msync((void *)p, sizeof(image_header), MS_ASYNC) == 0 &&
           ((const image_header *)base)->magic == IMAGE_MAGIC;
}

int UnmapImage(void *base)
{
    if (!is_image(base))
        return 0;
    munmap(base, ((image_header *)base)->size);
    return 1;
}

void *ImageDirectoryEntryToData(void *base, int32_t mapped_as_image, uint16_t entry, uint32_t *size)
{
    image_header *h = (image_header *)base;
    if (size)
        *size = 0;
    if (!is_image(base) || entry != 1 /* IMAGE_DIRECTORY_ENTRY_IMPORT */)
        return NULL;
    if (size)
        *size = (h->count + 1) * sizeof(import_descriptor);
    return (unsigned char *)base + sizeof(image_header);
}

/* IsBadReadPtr: whether the range can be read, asked of the kernel (a write from it into a pipe). */
int32_t IsBadReadPtr(const void *p, uintptr_t size)
{
    int fds[2];
    char buf[256];
    uintptr_t done = 0;
    int bad = 0;
    if (size == 0)
        return 0;
    if (p == NULL || pipe(fds) != 0)
        return 1;
    while (done < size && !bad) {
        size_t chunk = size - done > sizeof(buf) ? sizeof(buf) : size - done;
        ssize_t w = write(fds[1], (const char *)p + done, chunk);
        if (w <= 0)
            bad = 1;
        else {
            read(fds[0], buf, (size_t)w);
            done += (uintptr_t)w;
        }
    }
    close(fds[0]);
    close(fds[1]);
    return bad;
}
