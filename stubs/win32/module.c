/* Stand-in for kernel32's module calls (LoadLibrary, GetProcAddress, FreeLibrary) under Mono:
   dlopen/dlsym/dlclose. A name without a folder is looked up in the current folder first, as
   Windows does for the product engine DLL that FenlaZo.ORWrapper loads from the product folder. */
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
		char local[2100];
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

int FreeLibrary(void *module)
{
	return module && dlclose(module) == 0;
}
