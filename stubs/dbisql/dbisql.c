/* dbisql stand-in (not the real product): the SQL Anywhere command-line tool as sar_exec runs it, installed as
 * bin/dbisql.exe of the SQL Anywhere installation stand-in (out/standins/sqlanywhere).
 *   dbisql CONNECT USING '<connection string>'          connects; DBF=<file> starts that database under its name
 *   dbisql -c "<connection string>" [-codepage UTF-16] [-onerror continue|exit] <script>
 *       runs the script statement by statement (';' or a line "go" ends one) on the stand-in server
 *       (stubs/odbc-sqlserver/standin.c, SQLite) and prints each failure as dbisql does:
 *       "Could not execute statement." / message / SQLCODE=..., ODBC 3 State="..." / Line n / the statement. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <iconv.h>
#include "standin.h"

static void report(struct sess *s, int line, const char *stmt)
{
    printf("Could not execute statement.\n%s\nSQLCODE=%d, ODBC 3 State=\"%s\"\n", s->msg, s->native, s->state);
    if (line > 0) printf("Line %d, column 1\n", line);
    if (stmt) printf("%s\n", stmt);
    printf("\n");
}

static char *read_script(const char *path, const char *codepage, long *len)
{
    FILE *f = fopen(path, "rb");
    char *raw, *out;
    long n;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    fseek(f, 0, SEEK_SET);
    raw = malloc(n + 2);
    n = fread(raw, 1, n, f);
    fclose(f);
    raw[n] = raw[n + 1] = 0;
    int utf16 = (n >= 2 && (unsigned char)raw[0] == 0xFF && (unsigned char)raw[1] == 0xFE) ||
                (codepage && !strncasecmp(codepage, "UTF-16", 6));
    if (!utf16) { *len = n; return raw; }
    iconv_t cd = iconv_open("UTF-8", (unsigned char)raw[0] == 0xFE ? "UTF-16BE" : "UTF-16LE");
    char *in = raw, *o;
    size_t il = n, ol = n * 2 + 4;
    if (n >= 2 && ((unsigned char)raw[0] == 0xFF || (unsigned char)raw[0] == 0xFE)) { in += 2; il -= 2; }
    out = o = malloc(ol + 1);
    iconv(cd, &in, &il, &o, &ol);
    iconv_close(cd);
    *o = 0;
    *len = o - out;
    free(raw);
    return out;
}

/* runs the statements of text: ';' outside quotes and comments, or a line holding only "go", ends one */
static int run_script(struct sess *s, char *text, int stop_on_error)
{
    char *p = text, *start = text;
    int line = 1, start_line = 1, errors = 0;
    for (;;) {
        int end = 0;
        char *next = p;
        if (!*p) end = 1;
        else if (*p == '\'' || *p == '"') {
            char q = *p;
            for (next = p + 1; *next && *next != q; next++) line += *next == '\n';
            if (*next) next++;
        } else if (p[0] == '-' && p[1] == '-') {
            for (next = p; *next && *next != '\n'; next++);
        } else if (p[0] == '/' && p[1] == '*') {
            for (next = p + 2; *next && !(next[0] == '*' && next[1] == '/'); next++) line += *next == '\n';
            if (*next) next += 2;
        } else if (*p == ';') {
            end = 1;
            next = p + 1;
        } else if ((p == text || p[-1] == '\n') && !strncasecmp(p, "go", 2)) {
            char *t = p + 2;
            while (*t == ' ' || *t == '\t' || *t == '\r') t++;
            if (!*t || *t == '\n') { end = 1; next = t; }
            else next = p + 1;
        } else {
            line += *p == '\n';
            next = p + 1;
        }
        if (end) {
            char saved = *p;
            char *a = start, *b = p;
            *p = 0;
            while (*a && isspace((unsigned char)*a)) { start_line += *a == '\n'; a++; }
            while (b > a && isspace((unsigned char)b[-1])) b--;
            if (b > a) {
                sqlite3_stmt *res;
                int has_row;
                long rows;
                char keep = *b;
                *b = 0;
                if (standin_exec(s, a, &res, &has_row, &rows)) {
                    report(s, start_line, a);
                    errors++;
                } else {
                    if (res) sqlite3_finalize(res);
                    if (rows >= 0) printf("%ld row(s) affected\n", rows);
                }
                *b = keep;
            }
            *p = saved;
            if (!saved || (errors && stop_on_error)) break;
            start = next;
            start_line = line;
        }
        p = next;
    }
    return errors;
}

int main(int argc, char **argv)
{
    struct sess s;
    const char *conn = NULL, *codepage = NULL, *onerror = "exit";
    char cmd[8192] = "";
    int i, expect_conn = 0;
    memset(&s, 0, sizeof s);
    for (i = 1; i < argc; i++) {
        const char *a = argv[i];
        if (!strcasecmp(a, "-c")) { expect_conn = 1; continue; }
        if (!strcasecmp(a, "-codepage") && i + 1 < argc) { codepage = argv[++i]; continue; }
        if (!strcasecmp(a, "-onerror") && i + 1 < argc) { onerror = argv[++i]; continue; }
        if (a[0] == '-' && !*cmd) continue;                 /* -nogui, -q, ... */
        if (expect_conn && strchr(a, '=')) { conn = a; expect_conn = 0; continue; }
        if (*cmd) strncat(cmd, " ", sizeof cmd - strlen(cmd) - 1);
        strncat(cmd, a, sizeof cmd - strlen(cmd) - 1);
    }
    if (!strncasecmp(cmd, "CONNECT USING", 13)) {           /* the statement given on the command line */
        char cs[4096] = "", driver[256] = "SQL Anywhere 10", *q = cmd + 13, *e;
        while (isspace((unsigned char)*q)) q++;
        if (*q == '\'' && (e = strrchr(q + 1, '\''))) snprintf(cs, sizeof cs, "%.*s", (int)(e - q - 1), q + 1);
        else snprintf(cs, sizeof cs, "%s", q);              /* the quotes were taken by the command line */
        standin_attr(cs, "DRIVER", driver, sizeof driver);
        s.sa = 1;
        if (standin_connect(&s, driver, cs)) { report(&s, 0, cmd); return 1; }
        standin_close(&s);
        return 0;
    }
    s.sa = 1;
    if (standin_connect(&s, "SQL Anywhere 10", conn ? conn : "")) { report(&s, 0, NULL); return 1; }
    long len;
    char *text = read_script(cmd, codepage, &len);
    int errors;
    if (text) {
        errors = run_script(&s, text, strcasecmp(onerror, "continue") != 0);
        free(text);
    } else {
        errors = run_script(&s, cmd, 1);                      /* a statement given on the command line */
    }
    standin_close(&s);
    return errors ? 1 : 0;
}
