/* Stand-in for the viewer side of the product engine DLL (<handle>demo.dll ...) that the AsyncClient
   library drives. Not the product's engine: a plain reader of the file it is given.
   Input: a text or dump file. A line "[Name]" starts a section (a folder of the viewer's tree);
   "[A/B]" makes B a sub-folder of A. Each run of non-blank lines is one record (an item of the
   folder it is in); records before the first section go into a folder "Records". A record may
   begin with header lines "Key: value" (From, To, Subject, Date, Attach: name; text), which the
   client shows as columns and previews. Bytes that are neither text nor line ends are counted
   as damage. The client parses the file in steps (ug_parse reports how far it got, so progress
   shows and a cancel stops it), reads records back (ug_read) and saves them (ug_save).
   It reports itself as the demo engine (ug_version gives 0). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef struct { int parent; char name[256]; } ug_sec;
typedef struct { int section; long offset; int length; } ug_rec;

typedef struct {
	char *data;
	long size, pos;
	ug_sec *secs;
	int nsecs, capsecs;
	ug_rec *recs;
	int nrecs, caprecs;
	int cur;          /* section records go into, -1 before the first one */
	long rec_start;   /* start of the record being read, -1 between records */
	long rec_end;
	long damaged;
} ug_doc;

void *ug_open(const char *path)
{
	struct stat st;
	FILE *f;
	ug_doc *d;
	if (stat(path, &st) != 0 || !S_ISREG(st.st_mode) || !(f = fopen(path, "rb")))
		return NULL;
	d = calloc(1, sizeof *d);
	fseek(f, 0, SEEK_END);
	d->size = ftell(f);
	fseek(f, 0, SEEK_SET);
	d->data = malloc(d->size + 1);
	if (!d->data || fread(d->data, 1, d->size, f) != (size_t)d->size) {
		fclose(f);
		free(d->data);
		free(d);
		return NULL;
	}
	fclose(f);
	d->data[d->size] = 0;
	d->cur = -1;
	d->rec_start = -1;
	return d;
}

static int ug_add_section(ug_doc *d, int parent, const char *name, int len)
{
	int i;
	for (i = 0; i < d->nsecs; i++)
		if (d->secs[i].parent == parent && (int)strlen(d->secs[i].name) == len
			&& !strncmp(d->secs[i].name, name, len))
			return i;
	if (d->nsecs == d->capsecs) {
		d->capsecs = d->capsecs ? d->capsecs * 2 : 16;
		d->secs = realloc(d->secs, d->capsecs * sizeof *d->secs);
	}
	if (len > 255)
		len = 255;
	d->secs[d->nsecs].parent = parent;
	memcpy(d->secs[d->nsecs].name, name, len);
	d->secs[d->nsecs].name[len] = 0;
	return d->nsecs++;
}

static void ug_end_record(ug_doc *d)
{
	if (d->rec_start < 0)
		return;
	if (d->cur < 0)
		d->cur = ug_add_section(d, -1, "Records", 7);
	if (d->nrecs == d->caprecs) {
		d->caprecs = d->caprecs ? d->caprecs * 2 : 64;
		d->recs = realloc(d->recs, d->caprecs * sizeof *d->recs);
	}
	d->recs[d->nrecs].section = d->cur;
	d->recs[d->nrecs].offset = d->rec_start;
	d->recs[d->nrecs].length = (int)(d->rec_end - d->rec_start);
	d->nrecs++;
	d->rec_start = -1;
}

/* a "[path]" line: the section named by the path, made where missing */
static void ug_section_line(ug_doc *d, const char *s, long len)
{
	int parent = -1;
	long i = 1, start = 1;
	for (; i < len - 1; i++)
		if (s[i] == '/' || s[i] == '\\') {
			if (i > start)
				parent = ug_add_section(d, parent, s + start, (int)(i - start));
			start = i + 1;
		}
	if (len - 1 > start)
		parent = ug_add_section(d, parent, s + start, (int)(len - 1 - start));
	d->cur = parent;
}

/* reads up to `lines` more lines; gives the percent of the file read (100: done) */
int ug_parse(void *h, int lines)
{
	ug_doc *d = h;
	if (!d)
		return -1;
	while (lines-- > 0 && d->pos < d->size) {
		const char *s = d->data + d->pos;
		long len = 0, end, i;
		int blank = 1;
		while (d->pos + len < d->size && s[len] != '\n')
			len++;
		end = d->pos + len;
		for (i = 0; i < len; i++) {
			unsigned char c = s[i];
			if (c != ' ' && c != '\t' && c != '\r')
				blank = 0;
			if ((c < 32 && c != '\t' && c != '\r') || c == 127)
				d->damaged++;
		}
		while (len > 0 && (s[len - 1] == '\r' || s[len - 1] == ' '))
			len--;
		if (blank)
			ug_end_record(d);
		else if (s[0] == '[' && s[len - 1] == ']' && len > 2) {
			ug_end_record(d);
			ug_section_line(d, s, len);
		}
		else {
			if (d->rec_start < 0)
				d->rec_start = d->pos;
			d->rec_end = end;
		}
		d->pos = end < d->size ? end + 1 : end;
	}
	if (d->pos >= d->size) {
		ug_end_record(d);
		return 100;
	}
	return (int)(d->pos * 100 / (d->size ? d->size : 1));
}

/* what: 0 sections, 1 records, 2 damaged bytes, 3 file size */
long long ug_count(void *h, int what)
{
	ug_doc *d = h;
	if (!d)
		return -1;
	switch (what) {
	case 0: return d->nsecs;
	case 1: return d->nrecs;
	case 2: return d->damaged;
	case 3: return d->size;
	}
	return -1;
}

/* name of section i; gives its parent section (-1: at the top) */
int ug_section(void *h, int i, char *name, int size)
{
	ug_doc *d = h;
	if (!d || i < 0 || i >= d->nsecs)
		return -2;
	snprintf(name, size, "%s", d->secs[i].name);
	return d->secs[i].parent;
}

/* place of record i in the file; gives its section */
int ug_record(void *h, int i, long long *offset, int *length)
{
	ug_doc *d = h;
	if (!d || i < 0 || i >= d->nrecs)
		return -2;
	*offset = d->recs[i].offset;
	*length = d->recs[i].length;
	return d->recs[i].section;
}

int ug_read(void *h, long long offset, char *buf, int len)
{
	ug_doc *d = h;
	if (!d || offset < 0 || offset > d->size)
		return -1;
	if (len > d->size - offset)
		len = (int)(d->size - offset);
	memcpy(buf, d->data + offset, len);
	return len;
}

/* writes record i into the file at path; 0 when written */
int ug_save(void *h, int i, const char *path)
{
	ug_doc *d = h;
	FILE *f;
	int ok;
	if (!d || i < 0 || i >= d->nrecs)
		return -2;
	f = fopen(path, "wb");
	if (!f)
		return -1;
	ok = fwrite(d->data + d->recs[i].offset, 1, d->recs[i].length, f) == (size_t)d->recs[i].length;
	ok = fputc('\n', f) != EOF && ok;
	return fclose(f) == 0 && ok ? 0 : -1;
}

void ug_close(void *h)
{
	ug_doc *d = h;
	if (!d)
		return;
	free(d->data);
	free(d->secs);
	free(d->recs);
	free(d);
}

/* licence of this engine: 0 is the demo */
int ug_version(void)
{
	return 0;
}
