/* Stand-in for the product's common library orcmn.dll (About > Diagnostics... of the wizard and the
   viewer, UGController.InitializeOrcmn). Not the product's library: Initialize keeps the product code
   it is given; ORdiag writes a report of this machine and the run (system name and version, the
   product kept, the gui and build it was given, the time) at file, as a zip archive holding that
   report (libzip) when needzip is non-zero, a plain report otherwise. Answers 0, or -1 when the
   file can't be written. */
#include <stdio.h>
#include <string.h>
#include <time.h>
#include <sys/utsname.h>
#include <zip.h>

static int orcmn_product = -1;

int Initialize(int product)
{
	orcmn_product = product;
	return 0;
}

int ORdiag(const char *file, int needzip, const char *prname, const char *gui, int build)
{
	char report[2048];
	struct utsname un;
	time_t now = time(NULL);
	char when[64];
	FILE *f;
	zip_t *zip;
	zip_source_t *src;
	int len;

	if (!file || uname(&un) != 0)
		return -1;
	strftime(when, sizeof when, "%Y-%m-%d %H:%M:%S %z", localtime(&now));
	len = snprintf(report, sizeof report,
		"Diagnostics report\nSystem: %s %s %s %s\nComputer: %s\nProduct: %d (0x%x)\nGUI: %s\nBuild: %d\nTime: %s\n",
		un.sysname, un.release, un.version, un.machine, un.nodename,
		orcmn_product, orcmn_product, gui ? gui : "", build, when);
	if (!needzip) {
		if (!(f = fopen(file, "w")))
			return -1;
		fwrite(report, 1, len, f);
		return fclose(f) == 0 ? 0 : -1;
	}
	if (!(zip = zip_open(file, ZIP_CREATE | ZIP_TRUNCATE, NULL)))
		return -1;
	if (!(src = zip_source_buffer(zip, report, len, 0)) || zip_file_add(zip, "ordiag.txt", src, ZIP_FL_OVERWRITE) < 0) {
		zip_source_free(src);
		zip_discard(zip);
		return -1;
	}
	return zip_close(zip) == 0 ? 0 : -1;
}
