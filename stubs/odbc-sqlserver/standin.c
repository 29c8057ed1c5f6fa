/* Stand-in database server (not the real product), shared by the ODBC driver stand-in and the dbisql stand-in.
 * Data directory: $SQLSTANDIN_DIR, else DataDir= of the driver's odbcinst.ini entry, else /var/tmp/sql-standin.
 * SQL Server dialect: catalog master.db (sysdatabases, syslogins); SERVER must name this machine;
 *   trusted connection or a login of syslogins; server commands USE, sp_helpdb, CREATE DATABASE ... ON ... LOG ON;
 *   other statements go to SQLite ([dbo]. qualifiers and N'' prefixes dropped).
 * SQL Anywhere dialect: catalog engine.db (sysdatabases = started databases, syslogins);
 *   DBN names a started database (utility_db always runs), DBF starts one under its file name;
 *   INT=Yes (integrated) or UID/PWD of syslogins; CREATE DATABASE 'file' LOG ON 'log' creates the files. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdarg.h>
#include <ctype.h>
#include <errno.h>
#include <unistd.h>
#include <sys/stat.h>
#include <odbcinst.h>
#include "standin.h"

int standin_error(struct sess *s, const char *state, int native, const char *fmt, ...)
{
    va_list ap;
    int k;
    strcpy(s->state, state);
    s->native = native;
    k = snprintf(s->msg, sizeof s->msg, s->sa ? "[Stand-in][SQL Anywhere]" : "[Stand-in][SQL Server]");
    va_start(ap, fmt);
    vsnprintf(s->msg + k, sizeof s->msg - k, fmt, ap);
    va_end(ap);
    return -1;
}

/* value of key in "k=v;k={v};k=\"v\"" (keys without case) */
int standin_attr(const char *cs, const char *key, char *out, int n)
{
    const char *p = cs;
    size_t kl = strlen(key);
    while (p && *p) {
        const char *eq;
        int o = 0;
        while (*p == ';' || isspace((unsigned char)*p)) p++;
        eq = strchr(p, '=');
        if (!eq) return 0;
        int match = (size_t)(eq - p) == kl && strncasecmp(p, key, kl) == 0;
        p = eq + 1;
        if (*p == '{' || *p == '"') {
            char close = *p == '{' ? '}' : '"';
            p++;
            while (*p && !(*p == close && p[1] != close)) {
                if (*p == close) p++;
                if (match && o < n - 1) out[o++] = *p;
                p++;
            }
            if (*p) p++;
        } else {
            while (*p && *p != ';') {
                if (match && o < n - 1) out[o++] = *p;
                p++;
            }
        }
        if (match) {
            out[o] = 0;
            return 1;
        }
    }
    return 0;
}

void standin_datadir(const char *driver, char *out, int n)
{
    const char *env = getenv("SQLSTANDIN_DIR");
    out[0] = 0;
    if (env && *env)
        snprintf(out, n, "%s", env);
    else
        SQLGetPrivateProfileString(driver, "DataDir", "", out, n, "ODBCINST.INI");
    if (!out[0])
        snprintf(out, n, "/var/tmp/sql-standin");
    mkdir(out, 0777);
}

static int exec_catalog(struct sess *s, const char *sql)
{
    char *err = NULL;
    if (sqlite3_exec(s->cat, sql, NULL, NULL, &err) != SQLITE_OK) {
        standin_error(s, "HY000", 0, "%s", err ? err : "catalog error");
        sqlite3_free(err);
        return -1;
    }
    return 0;
}

/* one value of the catalog: select ?1-parameterised query, copy first column */
static int catalog_value(struct sess *s, const char *sql, const char *a, const char *b, char *out, int n)
{
    sqlite3_stmt *st;
    int found = 0;
    if (sqlite3_prepare_v2(s->cat, sql, -1, &st, NULL) != SQLITE_OK)
        return -1;
    sqlite3_bind_text(st, 1, a, -1, SQLITE_TRANSIENT);
    if (b) sqlite3_bind_text(st, 2, b, -1, SQLITE_TRANSIENT);
    if (sqlite3_step(st) == SQLITE_ROW) {
        found = 1;
        if (out) snprintf(out, n, "%s", sqlite3_column_text(st, 0) ? (const char *)sqlite3_column_text(st, 0) : "");
    }
    sqlite3_finalize(st);
    return found;
}

static int open_catalog(struct sess *s)
{
    char path[1200];
    snprintf(path, sizeof path, "%s/%s", s->dir, s->sa ? "engine.db" : "master.db");
    if (sqlite3_open(path, &s->cat) != SQLITE_OK)
        return standin_error(s, "08001", 0, "cannot open %s", path);
    sqlite3_busy_timeout(s->cat, 5000);
    if (exec_catalog(s, "CREATE TABLE IF NOT EXISTS sysdatabases(name TEXT PRIMARY KEY COLLATE NOCASE, filename TEXT, "
                        "logfilename TEXT, crdate TEXT DEFAULT CURRENT_TIMESTAMP);"
                        "CREATE TABLE IF NOT EXISTS syslogins(name TEXT PRIMARY KEY COLLATE NOCASE, password TEXT);"))
        return -1;
    if (!s->sa) {
        sqlite3_stmt *st;
        sqlite3_prepare_v2(s->cat, "INSERT OR IGNORE INTO sysdatabases(name, filename) VALUES('master', ?1)", -1, &st, NULL);
        sqlite3_bind_text(st, 1, path, -1, SQLITE_TRANSIENT);
        sqlite3_step(st);
        sqlite3_finalize(st);
    }
    return 0;
}

static int use_db(struct sess *s, const char *name)
{
    char file[1024];
    sqlite3 *db;
    if (strcasecmp(name, "master") == 0 || (s->sa && strcasecmp(name, "utility_db") == 0)) {
        if (s->db && s->db != s->cat) sqlite3_close(s->db);
        s->db = s->cat;
        snprintf(s->dbname, sizeof s->dbname, "%s", name);
        return 0;
    }
    if (catalog_value(s, "SELECT filename FROM sysdatabases WHERE name = ?1", name, NULL, file, sizeof file) != 1) {
        if (s->sa)
            return standin_error(s, "08001", -83, "Specified database not found");
        return standin_error(s, "08004", 911, "Could not locate entry in sysdatabases for database '%s'. No entry found with that name. Make sure that the name is entered correctly.", name);
    }
    if (sqlite3_open_v2(file, &db, SQLITE_OPEN_READWRITE, NULL) != SQLITE_OK) {
        sqlite3_close(db);
        return standin_error(s, "08004", 945, "Database '%s' cannot be opened: %s", name, file);
    }
    sqlite3_busy_timeout(db, 5000);
    if (s->db && s->db != s->cat) sqlite3_close(s->db);
    s->db = db;
    snprintf(s->dbname, sizeof s->dbname, "%s", name);
    return 0;
}

static int this_machine(const char *server)
{
    char host[256] = "", name[256];
    char *bs;
    snprintf(name, sizeof name, "%s", server);
    if ((bs = strchr(name, '\\'))) *bs = 0;     /* instance part */
    gethostname(host, sizeof host);
    return !*name || !strcasecmp(name, "localhost") || !strcasecmp(name, "(local)") || !strcmp(name, ".") ||
           !strcmp(name, "127.0.0.1") || !strcasecmp(name, host);
}

/* "SERVER:Server={...}" list for SQLBrowseConnect: the names this machine answers to */
int standin_servers(char *out, int n)
{
    char host[256] = "";
    gethostname(host, sizeof host);
    return snprintf(out, n, "SERVER:Server={localhost,%s};UID:Login ID=?;PWD:Password=?;*APP:AppName=?;*WSID:WorkStation ID=?", host);
}

int standin_connect(struct sess *s, const char *driver, const char *cs)
{
    char v[1024], uid[256] = "", pwd[256] = "";
    int trusted = 0;
    s->sa = driver && strncasecmp(driver, "SQL Server", 10) != 0;
    standin_datadir(driver ? driver : "SQL Server", s->dir, sizeof s->dir);
    if (open_catalog(s)) return -1;
    standin_attr(cs, "UID", uid, sizeof uid);
    standin_attr(cs, "PWD", pwd, sizeof pwd);
    if (!s->sa) {
        standin_attr(cs, "SERVER", v, sizeof v) || snprintf(v, sizeof v, "(local)");
        if (!this_machine(v))
            return standin_error(s, "08001", 17, "SQL Server does not exist or access denied.");
        trusted = standin_attr(cs, "Trusted_Connection", v, sizeof v) && !strcasecmp(v, "yes");
    } else {
        if (!standin_attr(cs, "ENG", v, sizeof v) || !*v)
            return standin_error(s, "08001", -100, "Database server not found");
        trusted = standin_attr(cs, "INT", v, sizeof v) && !strcasecmp(v, "yes");
    }
    if (!trusted) {
        char stored[256];
        int r = catalog_value(s, "SELECT password FROM syslogins WHERE name = ?1", uid, NULL, stored, sizeof stored);
        if (r != 1 || strcmp(stored, pwd) != 0) {
            if (s->sa)
                return standin_error(s, "28000", -103, "Invalid user ID or password");
            return standin_error(s, "28000", 18456, "Login failed for user '%s'.", uid);
        }
    }
    if (!s->sa) {
        if (!standin_attr(cs, "DATABASE", v, sizeof v) || !*v) strcpy(v, "master");
        return use_db(s, v);
    }
    if (standin_attr(cs, "DBF", v, sizeof v) && *v) {      /* start a database file under its name */
        char name[256], *b = strrchr(v, '/'), *dot;
        struct stat stb;
        if (stat(v, &stb) != 0)
            return standin_error(s, "08001", -82, "Unable to start specified database: '%s' not found", v);
        snprintf(name, sizeof name, "%s", b ? b + 1 : v);
        if ((dot = strrchr(name, '.'))) *dot = 0;
        standin_attr(cs, "DBN", name, sizeof name);
        sqlite3_stmt *st;
        sqlite3_prepare_v2(s->cat, "INSERT OR REPLACE INTO sysdatabases(name, filename) VALUES(?1, ?2)", -1, &st, NULL);
        sqlite3_bind_text(st, 1, name, -1, SQLITE_TRANSIENT);
        sqlite3_bind_text(st, 2, v, -1, SQLITE_TRANSIENT);
        sqlite3_step(st);
        sqlite3_finalize(st);
        return use_db(s, name);
    }
    if (!standin_attr(cs, "DBN", v, sizeof v) || !*v)
        return standin_error(s, "08001", -83, "Specified database not found");
    return use_db(s, v);
}

void standin_close(struct sess *s)
{
    if (s->db && s->db != s->cat) sqlite3_close(s->db);
    if (s->cat) sqlite3_close(s->cat);
    s->db = s->cat = NULL;
}

/* T-SQL to SQLite: drop dbo schema qualifiers and N'' prefixes outside literals */
char *standin_tsql(const char *in)
{
    size_t n = strlen(in);
    char *out = malloc(n + 1), *o = out;
    const char *p = in;
    while (*p) {
        int prev_ident = p > in && (isalnum((unsigned char)p[-1]) || p[-1] == '_' || p[-1] == '.' || p[-1] == ']');
        if (*p == '\'') {
            *o++ = *p++;
            while (*p) {
                if (*p == '\'' && p[1] == '\'') { *o++ = *p++; *o++ = *p++; continue; }
                if (*p == '\'') break;
                *o++ = *p++;
            }
            if (*p) *o++ = *p++;
        } else if ((*p == 'N' || *p == 'n') && p[1] == '\'' && !prev_ident) {
            p++;
        } else if (!prev_ident && !strncasecmp(p, "[dbo].", 6)) {
            p += 6;
        } else if (!prev_ident && !strncasecmp(p, "dbo.", 4)) {
            p += 4;
        } else {
            *o++ = *p++;
        }
    }
    *o = 0;
    return out;
}

/* next quoted literal ('..' with '' and, for SQL Anywhere, \\ escapes) after p; returns position after it */
static const char *literal(const char *p, char *out, int n, int backslash)
{
    int o = 0;
    p = strchr(p, '\'');
    if (!p) return NULL;
    p++;
    while (*p) {
        if (*p == '\'' && p[1] == '\'') p++;
        else if (*p == '\'') break;
        else if (backslash && *p == '\\' && p[1] == '\\') p++;
        if (o < n - 1) out[o++] = *p;
        p++;
    }
    out[o] = 0;
    return *p ? p + 1 : p;
}

static const char *find_nocase(const char *h, const char *needle)
{
    size_t l = strlen(needle);
    for (; *h; h++)
        if (!strncasecmp(h, needle, l)) return h;
    return NULL;
}

static int create_files(struct sess *s, const char *file, const char *log)
{
    sqlite3 *db;
    FILE *f;
    struct stat st;
    if (stat(file, &st) == 0)
        return s->sa ? standin_error(s, "HY000", -644, "Database file '%s' already exists", file)
                     : standin_error(s, "42000", 5170, "Cannot create file '%s' because it already exists.", file);
    if (sqlite3_open(file, &db) != SQLITE_OK || sqlite3_exec(db, "PRAGMA user_version = 1", NULL, NULL, NULL) != SQLITE_OK) {
        sqlite3_close(db);
        return standin_error(s, "42000", 5123, "CREATE FILE encountered operating system error %d(%s) while attempting to open or create the physical file '%s'.", errno, strerror(errno), file);
    }
    sqlite3_close(db);
    if (!(f = fopen(log, "w"))) {
        int e = errno;
        unlink(file);
        return standin_error(s, "42000", 5123, "CREATE FILE encountered operating system error %d(%s) while attempting to open or create the physical file '%s'.", e, strerror(e), log);
    }
    fclose(f);
    return 0;
}

/* CREATE DATABASE [name] ON (Name = [..], Filename='f') LOG ON (Name=[..], Filename='l') */
static int create_database(struct sess *s, const char *sql)
{
    char name[256] = "", file[1024] = "", log[1024] = "";
    const char *p = sql + 15, *on;
    int o = 0;
    sqlite3_stmt *st;
    if (s->sa) {                                   /* CREATE DATABASE 'file' LOG ON 'log' PAGE SIZE n */
        if (!(p = literal(p, file, sizeof file, 1)) || !(on = find_nocase(p, "LOG ON")) || !literal(on, log, sizeof log, 1))
            return standin_error(s, "42000", -131, "Syntax error near 'CREATE DATABASE'");
        return create_files(s, file, log);
    }
    while (isspace((unsigned char)*p)) p++;
    if (*p == '[') {
        for (p++; *p && !(*p == ']' && p[1] != ']'); p++) {
            if (*p == ']') p++;
            if (o < (int)sizeof name - 1) name[o++] = *p;
        }
    } else
        while (*p && !isspace((unsigned char)*p) && o < (int)sizeof name - 1) name[o++] = *p++;
    name[o] = 0;
    on = find_nocase(p, "Filename");
    if (!*name || !on || !(p = literal(on, file, sizeof file, 0)) || !(on = find_nocase(p, "LOG ON")) ||
        !(on = find_nocase(on, "Filename")) || !literal(on, log, sizeof log, 0))
        return standin_error(s, "42000", 102, "Incorrect syntax near 'CREATE DATABASE'.");
    if (catalog_value(s, "SELECT name FROM sysdatabases WHERE name = ?1", name, NULL, NULL, 0) == 1)
        return standin_error(s, "42000", 1801, "Database '%s' already exists. Choose a different database name.", name);
    if (create_files(s, file, log)) return -1;
    sqlite3_prepare_v2(s->cat, "INSERT INTO sysdatabases(name, filename, logfilename) VALUES(?1, ?2, ?3)", -1, &st, NULL);
    sqlite3_bind_text(st, 1, name, -1, SQLITE_TRANSIENT);
    sqlite3_bind_text(st, 2, file, -1, SQLITE_TRANSIENT);
    sqlite3_bind_text(st, 3, log, -1, SQLITE_TRANSIENT);
    sqlite3_step(st);
    sqlite3_finalize(st);
    return 0;
}

static int sqlite_error(struct sess *s, sqlite3 *db)
{
    int code = sqlite3_errcode(db);
    const char *m = sqlite3_errmsg(db);
    if (strstr(m, "no such table"))
        return standin_error(s, "42S02", s->sa ? -141 : 208, "%s", m);
    if (strstr(m, "syntax error"))
        return standin_error(s, "42000", s->sa ? -131 : 102, "%s", m);
    if (code == SQLITE_CONSTRAINT)
        return standin_error(s, "23000", s->sa ? -193 : 2627, "%s", m);
    return standin_error(s, "HY000", s->sa ? -1 : 50000, "%s", m);
}

int standin_exec(struct sess *s, const char *sql, sqlite3_stmt **res, int *has_row, long *rows)
{
    const char *p = sql, *tail;
    char *text, name[256];
    int rc = 0, o = 0;
    *res = NULL;
    *has_row = 0;
    *rows = -1;
    while (isspace((unsigned char)*p)) p++;
    if (!strncasecmp(p, "exec ", 5)) p += 5;
    else if (!strncasecmp(p, "execute ", 8)) p += 8;
    while (isspace((unsigned char)*p)) p++;
    if (!s->sa && !strncasecmp(p, "sp_helpdb", 9) && (!p[9] || isspace((unsigned char)p[9]) || p[9] == ';')) {
        sqlite3_stmt *st;
        sqlite3_prepare_v2(s->cat, "SELECT name, rowid AS dbid, crdate AS created, filename, logfilename FROM sysdatabases ORDER BY name", -1, &st, NULL);
        rc = sqlite3_step(st);
        *has_row = rc == SQLITE_ROW;
        *res = st;
        return 0;
    }
    if (!s->sa && !strncasecmp(p, "use", 3) && isspace((unsigned char)p[3])) {
        for (p += 3; isspace((unsigned char)*p); p++);
        if (*p == '[') {
            for (p++; *p && !(*p == ']' && p[1] != ']'); p++) {
                if (*p == ']') p++;
                if (o < (int)sizeof name - 1) name[o++] = *p;
            }
        } else
            while (*p && !isspace((unsigned char)*p) && *p != ';' && o < (int)sizeof name - 1) name[o++] = *p++;
        name[o] = 0;
        return use_db(s, name);
    }
    if (!strncasecmp(p, "create database", 15))
        return create_database(s, p);
    text = s->sa ? strdup(sql) : standin_tsql(sql);
    for (p = text; ; p = tail) {
        sqlite3_stmt *st = NULL;
        while (isspace((unsigned char)*p) || *p == ';') p++;
        if (!*p) break;
        if (sqlite3_prepare_v2(s->db, p, -1, &st, &tail) != SQLITE_OK) {
            rc = sqlite_error(s, s->db);
            break;
        }
        if (!st) break;
        int before = sqlite3_total_changes(s->db);
        int r = sqlite3_step(st);
        if (r != SQLITE_ROW && r != SQLITE_DONE) {
            rc = sqlite_error(s, s->db);
            sqlite3_finalize(st);
            break;
        }
        const char *t = tail;
        while (isspace((unsigned char)*t) || *t == ';') t++;
        if (!*t && sqlite3_column_count(st) > 0) {
            *res = st;
            *has_row = r == SQLITE_ROW;
            break;
        }
        while (r == SQLITE_ROW) r = sqlite3_step(st);
        if (r != SQLITE_DONE) {
            rc = sqlite_error(s, s->db);
            sqlite3_finalize(st);
            break;
        }
        *rows = sqlite3_total_changes(s->db) - before;
        sqlite3_finalize(st);
    }
    free(text);
    return rc;
}
