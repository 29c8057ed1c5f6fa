/* Stand-in for kernel32's module calls (LoadLibrary, GetProcAddress, FreeLibrary) under Mono:
   dlopen/dlsym/dlclose. A name without a folder is looked up as Windows does: in the application's
   folder (the one holding this library, beside the executable), then in the current folder. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>

void *LoadLibrary(const char *name)
{
	char path[2048];
	size_t i;
	void *h;
	if (!name)
		return NULL;
	for (i = 0; name[i] && i + 3 < sizeof path; i++)
		path[i] = name[i] == '\\' ? '/' : name[i];
	path[i] = 0;
	if (!strchr(path, '/')) {
		char local[4200];
		Dl_info self;
		if (dladdr((void *)LoadLibrary, &self) && self.dli_fname && strrchr(self.dli_fname, '/')) {
			snprintf(local, sizeof local, "%.*s/%s", (int)(strrchr(self.dli_fname, '/') - self.dli_fname), self.dli_fname, path);
			if ((h = dlopen(local, RTLD_NOW | RTLD_LOCAL)))
				return h;
		}
		snprintf(local, sizeof local, "./%s", path);
		if ((h = dlopen(local, RTLD_NOW | RTLD_LOCAL)))
			return h;
	}
	return dlopen(path, RTLD_NOW | RTLD_LOCAL);
}

void *GetProcAddress(void *module, const char *name)
{
	return module && name ? dlsym(module, name) : NULL;
}

int UnmapImage(void *module); /* win32.c: modules mapped by LoadLibraryEx without their references */

int FreeLibrary(void *module)
{
	if (UnmapImage(module))
		return 1;
	return module && dlclose(module) == 0;
}
