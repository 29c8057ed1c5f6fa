/* Stand-in for the product recovery engine DLL (<handle>dll.dll / demo.dll / df.dll / dd.dll) that
   FenlaZo.ORWrapper drives. Not the product's engine: a plain engine that computes its answers from
   the input it is given. "Recovery" reads the file, keeps the runs of readable text it finds
   (records) and skips the bytes that are not, reports progress through the wrapper's callbacks
   (the progress callback answers non-zero to break), writes the records into the output path
   (SQL scripts and a script list for the database products) and counts what it did.
   It reports itself as the demo engine (or_GetDllVersion gives 0). */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>
#include <dirent.h>
#include <sys/stat.h>

typedef void (*or_text_cb)(const char *text);
typedef int (*or_progress_cb)(int percent);
typedef void (*or_end_cb)(int code);

/* codes as the wrapper's callers know them (OR_Codes) */
#define OR_OK 0
#define OR_NTR (-3)          /* nothing to recover */
#define OR_CRF (-4)          /* can't read file */
#define OR_CWF (-5)          /* can't write file */
#define OR_BAD_PASSWORD (-10)
#define OR_CNUSRCNC (-1000)  /* stopped by the caller (or_cnusrcnc) */

#define OR_MIN_RECORD 6
#define OR_MAX_ITEMS 64

static char or_product[32];
static int or_license;
static or_text_cb or_diag, or_status, or_log;
static or_progress_cb or_progress;
static or_end_cb or_ends;
static char or_logpath[1024];
static char or_format[64];
static char or_password[256];
static char or_options[4096];
static char or_report[4096];

static void or_fixpath(char *dst, const char *src, size_t size)
{
	size_t i;
	for (i = 0; src && src[i] && i + 1 < size; i++)
		dst[i] = src[i] == '\\' ? '/' : src[i];
	dst[i] = 0;
}

static void or_text(or_text_cb cb, const char *fmt, const char *arg)
{
	char buf[1200];
	snprintf(buf, sizeof buf, fmt, arg ? arg : "");
	if (cb)
		cb(buf);
	if (or_logpath[0]) {
		FILE *f = fopen(or_logpath, "a");
		if (f) {
			fprintf(f, "%s\n", buf);
			fclose(f);
		}
	}
}

static int or_is_database(void)
{
	static const char *db[] = { "myr", "msr", "sar", "lnr", "ibr", "ora", "dbf", "acr", "adr", NULL };
	for (int i = 0; db[i]; i++)
		if (strcasecmp(or_product, db[i]) == 0)
			return 1;
	return 0;
}

static const char *or_extensions(void)
{
	if (strcasecmp(or_product, "myr") == 0) return "*.frm;*.myd;*.myi;*.ibd";
	if (strcasecmp(or_product, "msr") == 0) return "*.mdf;*.ndf";
	if (strcasecmp(or_product, "sar") == 0) return "*.db";
	if (strcasecmp(or_product, "lnr") == 0) return "*.nsf";
	return "*.*";
}

static int or_readable(int c)
{
	return c == '\t' || (c >= 32 && c < 127);
}

/* Reads the file's records (runs of readable bytes, one per line) into a buffer.
   Returns the number of records, -1 when the file can't be read. */
static int or_records(const char *file, char *buf, int size)
{
	char path[1024], run[512];
	int n = 0, len = 0, c, used = 0;
	or_fixpath(path, file, sizeof path);
	FILE *f = fopen(path, "rb");
	if (!f)
		return -1;
	if (buf && size > 0)
		buf[0] = 0;
	while ((c = fgetc(f)) != EOF || len > 0) {
		if (c != EOF && or_readable(c))
			run[len++] = (char)c;
		if (c == EOF || !or_readable(c) || len + 1 == (int)sizeof run) {
			if (len >= OR_MIN_RECORD) {
				run[len] = 0;
				if (buf && used + len + 2 < size) {
					memcpy(buf + used, run, len);
					used += len;
					buf[used++] = '\n';
					buf[used] = 0;
				}
				n++;
			}
			len = 0;
		}
		if (c == EOF)
			break;
	}
	fclose(f);
	return n;
}

int or_GetDllVersion(void)
{
	return 0; /* the demo engine */
}

int or_Init(const char *product, int product_id, int license, or_text_cb diag, or_text_cb status,
	or_progress_cb progress, or_end_cb ends, or_text_cb log, const char *logpath)
{
	snprintf(or_product, sizeof or_product, "%s", product ? product : "");
	or_license = license;
	or_diag = diag;
	or_status = status;
	or_progress = progress;
	or_ends = ends;
	or_log = log;
	or_fixpath(or_logpath, logpath, sizeof or_logpath);
	or_format[0] = or_password[0] = or_options[0] = or_report[0] = 0;
	or_text(or_log, "Engine initialized for %s (demo)", or_product);
	return 1;
}

void or_DeInit(void)
{
	or_diag = or_status = or_log = NULL;
	or_progress = NULL;
	or_ends = NULL;
	or_logpath[0] = 0;
}

/* Settings: product, password, format, logpath and the product options (kept as name=value lines). */
int or_SetOption(const char *name, const char *value)
{
	if (!name)
		return -1;
	if (!value)
		value = "";
	if (strcmp(name, "product") == 0)
		snprintf(or_product, sizeof or_product, "%s", value);
	else if (strcmp(name, "password") == 0)
		snprintf(or_password, sizeof or_password, "%s", value);
	else if (strcmp(name, "format") == 0)
		snprintf(or_format, sizeof or_format, "%s", value);
	else if (strcmp(name, "logpath") == 0)
		or_fixpath(or_logpath, value, sizeof or_logpath);
	else {
		size_t used = strlen(or_options);
		snprintf(or_options + used, sizeof or_options - used, "%s=%s\n", name, value);
	}
	or_text(or_log, "Option set: %s", name);
	return 0;
}

static void or_output_name(char *out, size_t size, const char *outpath, const char *file)
{
	char dir[1024];
	struct stat st;
	const char *base = strrchr(file, '/');
	base = base ? base + 1 : file;
	or_fixpath(dir, outpath, sizeof dir);
	size_t l = strlen(dir);
	while (l > 1 && dir[l - 1] == '/')
		dir[--l] = 0;
	if (stat(dir, &st) == 0 && S_ISDIR(st.st_mode))
		snprintf(out, size, "%s/%s", dir, base);
	else
		snprintf(out, size, "%s", dir);
	/* the output format: "*.ext" replaces the extension; database products write SQL scripts */
	const char *ext = strrchr(or_format, '.');
	if (ext && strcmp(ext, ".*") != 0 && strcmp(ext, ".-") != 0 && ext[1]) {
		char *dot = strrchr(out, '.');
		char *slash = strrchr(out, '/');
		if (dot && (!slash || dot > slash))
			*dot = 0;
		strncat(out, ext, size - strlen(out) - 1);
	} else if (or_is_database())
		strncat(out, ".sql", size - strlen(out) - 1);
}

static void or_sql_name(char *name, const char *file)
{
	const char *base = strrchr(file, '/');
	base = base ? base + 1 : file;
	int i;
	for (i = 0; base[i] && base[i] != '.' && i < 60; i++)
		name[i] = isalnum((unsigned char)base[i]) ? base[i] : '_';
	name[i] = 0;
	if (!i)
		strcpy(name, "recovered");
}

static void or_write_record(FILE *out, const char *table, long n, const char *rec, int len)
{
	if (!or_is_database()) {
		fwrite(rec, 1, len, out);
		fputc('\n', out);
		return;
	}
	fprintf(out, "INSERT INTO `%s` VALUES (%ld, '", table, n);
	for (int i = 0; i < len; i++) {
		if (rec[i] == '\'' || rec[i] == '\\')
			fputc('\\', out);
		fputc(rec[i], out);
	}
	fputs("');\n", out);
}

int or_Recover(const char *file, const char *outpath, const char *tempdir)
{
	char path[1024], outname[2100], run[512], table[64];
	struct stat st;
	long total, done = 0, records = 0, skipped = 0, written = 0;
	int len = 0, c, percent = -1, rc = OR_OK;

	or_report[0] = 0;
	or_fixpath(path, file, sizeof path);
	or_text(or_status, "Reading %s", path);
	or_text(or_diag, "Pass 1: opening %s", path);
	FILE *in = fopen(path, "rb");
	if (!in || stat(path, &st) != 0) {
		or_text(or_log, "Can't read %s", path);
		if (in)
			fclose(in);
		if (or_ends)
			or_ends(OR_CRF);
		return OR_CRF;
	}
	total = st.st_size > 0 ? st.st_size : 1;
	or_output_name(outname, sizeof outname, outpath, path);
	FILE *out = fopen(outname, "wb");
	if (!out) {
		fclose(in);
		or_text(or_log, "Can't write %s", outname);
		if (or_ends)
			or_ends(OR_CWF);
		return OR_CWF;
	}
	or_sql_name(table, path);
	if (or_is_database())
		fprintf(out, "CREATE TABLE IF NOT EXISTS `%s` (`record` INT, `data` TEXT);\n", table);
	or_text(or_diag, "Pass 2: writing %s", outname);
	while ((c = fgetc(in)) != EOF) {
		done++;
		if (or_readable(c))
			run[len++] = (char)c;
		if (!or_readable(c) || len + 1 == (int)sizeof run) {
			/* the run ends: a record when it is long enough, else damaged bytes */
			if (len >= OR_MIN_RECORD) {
				or_write_record(out, table, ++records, run, len);
				written += len;
			} else
				skipped += len;
			len = 0;
			if (!or_readable(c) && c != '\n' && c != '\r')
				skipped++;
		}
		if (done * 100 / total != percent) {
			percent = (int)(done * 100 / total);
			if (or_progress && or_progress(percent)) {
				rc = OR_CNUSRCNC;
				break;
			}
		}
	}
	if (rc == OR_OK) {
		if (len >= OR_MIN_RECORD) {
			or_write_record(out, table, ++records, run, len);
			written += len;
		} else
			skipped += len;
	}
	fclose(in);
	fclose(out);
	if (rc == OR_OK && records == 0)
		rc = OR_NTR;
	if (rc == OR_OK && or_is_database()) {
		/* the script list the import tool reads, beside the scripts */
		char list[2200];
		snprintf(list, sizeof list, "%s", outname);
		char *slash = strrchr(list, '/');
		if (slash) {
			strcpy(slash + 1, "scripts.txt");
			FILE *l = fopen(list, "a");
			if (l) {
				fprintf(l, "%s\n", outname);
				fclose(l);
			}
		}
	}
	snprintf(or_report, sizeof or_report,
		"Bytes read\t%s\t%ld\nRecords recovered\t%s\t%ld\nBytes recovered\t%s\t%ld\nDamaged bytes skipped\t%s\t%ld\n",
		"read", done, "records", records, "written", written, "skipped", skipped);
	if (rc == OR_CNUSRCNC)
		or_text(or_diag, "Recovery stopped", NULL);
	or_text(or_log, "Recovered to %s", outname);
	if (or_ends)
		or_ends(rc);
	return rc;
}

/* The last recovery's report: "name\tdescription\tvalue" lines. */
int or_GetReport(char *buf, int size)
{
	snprintf(buf, size, "%s", or_report);
	return or_report[0] != 0;
}

/* Answers the wrapper's questions, each from the input it names:
   extensions, associated, autodetect, licenselimit, records (folders, mailboxes, items),
   template, templatepwd, adminname, checkpath, help. */
int or_Query(const char *what, const char *arg, char *buf, int size)
{
	char path[1024];
	struct stat st;
	if (!what || !buf || size <= 0)
		return -1;
	buf[0] = 0;
	or_fixpath(path, arg, sizeof path);
	if (strcmp(what, "extensions") == 0) {
		snprintf(buf, size, "%s", or_extensions());
		return 0;
	}
	if (strcmp(what, "associated") == 0) {
		/* files beside the source with the same name and another supported extension */
		char dir[1024], stem[1024];
		int n = 0;
		const char *slash = strrchr(path, '/');
		snprintf(dir, sizeof dir, "%.*s", slash ? (int)(slash - path) : 1, slash ? path : ".");
		snprintf(stem, sizeof stem, "%s", slash ? slash + 1 : path);
		char *dot = strrchr(stem, '.');
		if (dot)
			*dot = 0;
		DIR *d = opendir(dir);
		if (!d)
			return 0;
		struct dirent *e;
		while ((e = readdir(d))) {
			const char *edot = strrchr(e->d_name, '.');
			if (!edot || (size_t)(edot - e->d_name) != strlen(stem) || strncasecmp(e->d_name, stem, strlen(stem)) != 0)
				continue;
			if (strcmp(e->d_name, slash ? slash + 1 : path) == 0)
				continue;
			char mask[64];
			snprintf(mask, sizeof mask, "*%s;", edot);
			char exts[256];
			snprintf(exts, sizeof exts, "%s;", or_extensions());
			if (!strcasestr(exts, mask))
				continue;
			size_t used = strlen(buf);
			snprintf(buf + used, size - used, "%s/%s\n", dir, e->d_name);
			n++;
		}
		closedir(d);
		return n;
	}
	if (strcmp(what, "autodetect") == 0)
		return 0; /* this engine finds no files by itself */
	if (strcmp(what, "licenselimit") == 0) {
		/* 0: the file is over the engine's size limit; the reason is a resource key */
		if (stat(path, &st) != 0)
			return -1;
		return 1;
	}
	if (strcmp(what, "records") == 0) {
		/* the file's records: the folders, mailboxes or items the options pages list */
		int n = or_records(path, buf, size);
		return n > OR_MAX_ITEMS ? OR_MAX_ITEMS : n;
	}
	if (strcmp(what, "template") == 0) {
		/* a template is usable when it can be read; its first record holding '@' is the e-mail */
		int n = or_records(path, buf, size);
		if (n < 0)
			return -1;
		char *at = strchr(buf, '@');
		if (!at) {
			buf[0] = 0;
			return 0;
		}
		char *start = at, *end = at;
		while (start > buf && start[-1] != '\n' && start[-1] != ' ')
			start--;
		while (*end && *end != '\n' && *end != ' ')
			end++;
		memmove(buf, start, end - start);
		buf[end - start] = 0;
		return 1;
	}
	if (strcmp(what, "templatepwd") == 0) {
		/* arg is "file\npassword": the password must be one of the template's records */
		char *nl = strchr(path, '\n');
		if (!nl)
			return 0;
		*nl = 0;
		char *pwd = nl + 1;
		char *recs = malloc(1 << 20);
		int ok = 0;
		if (recs && or_records(path, recs, 1 << 20) > 0) {
			for (char *line = strtok(recs, "\n"); line; line = strtok(NULL, "\n"))
				if (strcmp(line, pwd) == 0)
					ok = 1;
		}
		free(recs);
		return ok;
	}
	if (strcmp(what, "adminname") == 0) {
		const char *user = getenv("USER");
		snprintf(buf, size, "%s", user ? user : "Administrator");
		return 0;
	}
	if (strcmp(what, "checkpath") == 0)
		return stat(path, &st) == 0 && S_ISDIR(st.st_mode);
	if (strcmp(what, "help") == 0) {
		snprintf(buf, size, "Supported files: %s", or_extensions());
		return 0;
	}
	return -1;
}
