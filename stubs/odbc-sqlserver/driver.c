/* ODBC driver stand-in (not the real product): registered in unixODBC's odbcinst.ini under the names
 * "SQL Server" (msr_exec) and "SQL Anywhere 10" (sar_exec) by .ci/standins.sh. The smallest ANSI ODBC 3
 * driver that lets the import tools connect, list and create databases and run their statements one by one;
 * the work is done by standin.c and SQLite. unixODBC's driver manager maps the tools' W calls onto these. */
#include <stdio.h>
#include <stdlib.h>
#include <stdint.h>
#include <string.h>
#include <sql.h>
#include <sqlext.h>
#include "standin.h"

struct diag { char state[6]; int native; char msg[1024]; int set; };
struct env { struct diag d; int ver; };
struct dbc { struct diag d; struct sess s; int connected; };
struct stmt {
    struct diag d;
    struct dbc *c;
    sqlite3_stmt *st;
    int has_row, fetched;
    long rows;
    char *prepared;
    int col;            /* column of the last SQLGetData */
    long offset;        /* bytes of it already handed out */
};

static void clear(struct diag *d) { d->set = 0; }
static SQLRETURN fail(struct diag *d, const char *state, int native, const char *msg)
{
    snprintf(d->state, sizeof d->state, "%s", state);
    d->native = native;
    snprintf(d->msg, sizeof d->msg, "%s", msg);
    d->set = 1;
    return SQL_ERROR;
}
static SQLRETURN fail_sess(struct diag *d, struct sess *s) { return fail(d, s->state, s->native, s->msg); }

static void copy_str(const char *src, SQLCHAR *out, SQLSMALLINT max, SQLSMALLINT *len)
{
    if (len) *len = (SQLSMALLINT)strlen(src);
    if (out && max > 0) snprintf((char *)out, max, "%s", src);
}

static char *str(SQLCHAR *s, SQLINTEGER n)
{
    if (!s) return strdup("");
    if (n == SQL_NTS) return strdup((char *)s);
    char *r = malloc(n + 1);
    memcpy(r, s, n);
    r[n] = 0;
    return r;
}

SQLRETURN SQL_API SQLAllocHandle(SQLSMALLINT type, SQLHANDLE in, SQLHANDLE *out)
{
    switch (type) {
    case SQL_HANDLE_ENV: *out = calloc(1, sizeof(struct env)); return SQL_SUCCESS;
    case SQL_HANDLE_DBC: *out = calloc(1, sizeof(struct dbc)); return SQL_SUCCESS;
    case SQL_HANDLE_STMT: {
        struct stmt *s = calloc(1, sizeof(struct stmt));
        s->c = in;
        *out = s;
        return SQL_SUCCESS;
    }
    }
    return SQL_ERROR;
}

static void close_cursor(struct stmt *s)
{
    if (s->st) sqlite3_finalize(s->st);
    s->st = NULL;
    s->has_row = s->fetched = 0;
    s->col = 0;
}

SQLRETURN SQL_API SQLFreeHandle(SQLSMALLINT type, SQLHANDLE h)
{
    if (type == SQL_HANDLE_STMT) {
        close_cursor(h);
        free(((struct stmt *)h)->prepared);
    }
    if (type == SQL_HANDLE_DBC) standin_close(&((struct dbc *)h)->s);
    free(h);
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLFreeStmt(SQLHSTMT h, SQLUSMALLINT opt)
{
    if (opt == SQL_DROP) return SQLFreeHandle(SQL_HANDLE_STMT, h);
    if (opt == SQL_CLOSE) close_cursor(h);
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLCloseCursor(SQLHSTMT h) { close_cursor(h); return SQL_SUCCESS; }
SQLRETURN SQL_API SQLCancel(SQLHSTMT h) { return SQL_SUCCESS; }
SQLRETURN SQL_API SQLEndTran(SQLSMALLINT t, SQLHANDLE h, SQLSMALLINT c) { return SQL_SUCCESS; }

SQLRETURN SQL_API SQLSetEnvAttr(SQLHENV h, SQLINTEGER a, SQLPOINTER v, SQLINTEGER l)
{
    if (a == SQL_ATTR_ODBC_VERSION) ((struct env *)h)->ver = (int)(intptr_t)v;
    return SQL_SUCCESS;
}
SQLRETURN SQL_API SQLGetEnvAttr(SQLHENV h, SQLINTEGER a, SQLPOINTER v, SQLINTEGER l, SQLINTEGER *o)
{
    if (v) *(SQLINTEGER *)v = a == SQL_ATTR_ODBC_VERSION ? ((struct env *)h)->ver : 0;
    return SQL_SUCCESS;
}
SQLRETURN SQL_API SQLSetConnectAttr(SQLHDBC h, SQLINTEGER a, SQLPOINTER v, SQLINTEGER l) { return SQL_SUCCESS; }
SQLRETURN SQL_API SQLGetConnectAttr(SQLHDBC h, SQLINTEGER a, SQLPOINTER v, SQLINTEGER l, SQLINTEGER *o)
{
    if (a == SQL_ATTR_CURRENT_CATALOG) {
        const char *n = ((struct dbc *)h)->s.dbname;
        if (v && l > 0) snprintf(v, l, "%s", n);
        if (o) *o = strlen(n);
        return SQL_SUCCESS;
    }
    if (v) *(SQLUINTEGER *)v = a == SQL_ATTR_AUTOCOMMIT ? SQL_AUTOCOMMIT_ON : 0;
    return SQL_SUCCESS;
}
SQLRETURN SQL_API SQLSetStmtAttr(SQLHSTMT h, SQLINTEGER a, SQLPOINTER v, SQLINTEGER l) { return SQL_SUCCESS; }
SQLRETURN SQL_API SQLGetStmtAttr(SQLHSTMT h, SQLINTEGER a, SQLPOINTER v, SQLINTEGER l, SQLINTEGER *o)
{
    if (v) *(SQLULEN *)v = 0;
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLGetInfo(SQLHDBC h, SQLUSMALLINT type, SQLPOINTER v, SQLSMALLINT max, SQLSMALLINT *len)
{
    struct dbc *c = h;
    const char *s = NULL;
    switch (type) {
    case SQL_DRIVER_ODBC_VER: s = "03.00"; break;
    case SQL_DRIVER_NAME: s = "libsqlserver-standin.so"; break;
    case SQL_DRIVER_VER: s = "01.00.0000"; break;
    case SQL_DBMS_NAME: s = c->s.sa ? "SQL Anywhere" : "Microsoft SQL Server"; break;
    case SQL_DBMS_VER: s = "09.00.0000"; break;
    case SQL_DATABASE_NAME: s = c->s.dbname; break;
    case SQL_SERVER_NAME: case SQL_DATA_SOURCE_NAME: case SQL_USER_NAME: s = ""; break;
    case SQL_IDENTIFIER_QUOTE_CHAR: s = "\""; break;
    case SQL_SEARCH_PATTERN_ESCAPE: s = "\\"; break;
    case SQL_CATALOG_NAME_SEPARATOR: s = "."; break;
    case SQL_ACCESSIBLE_TABLES: case SQL_ACCESSIBLE_PROCEDURES: case SQL_DATA_SOURCE_READ_ONLY:
    case SQL_NEED_LONG_DATA_LEN: case SQL_MULT_RESULT_SETS: s = "N"; break;
    }
    if (s) {
        copy_str(s, v, max, len);
        return SQL_SUCCESS;
    }
    if (v) *(SQLUINTEGER *)v = 0;
    if (len) *len = sizeof(SQLUINTEGER);
    return SQL_SUCCESS;
}

static SQLRETURN do_connect(struct dbc *c, const char *cs)
{
    char driver[256] = "SQL Server";
    clear(&c->d);
    standin_attr(cs, "DRIVER", driver, sizeof driver);
    if (standin_connect(&c->s, driver, cs)) {
        SQLRETURN r = fail_sess(&c->d, &c->s);
        standin_close(&c->s);
        return r;
    }
    c->connected = 1;
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLDriverConnect(SQLHDBC h, SQLHWND w, SQLCHAR *in, SQLSMALLINT inlen, SQLCHAR *out,
                                   SQLSMALLINT max, SQLSMALLINT *outlen, SQLUSMALLINT completion)
{
    char *cs = str(in, inlen);
    SQLRETURN r = do_connect(h, cs);
    if (r == SQL_SUCCESS) copy_str(cs, out, max, outlen);
    free(cs);
    return r;
}

SQLRETURN SQL_API SQLConnect(SQLHDBC h, SQLCHAR *dsn, SQLSMALLINT dl, SQLCHAR *uid, SQLSMALLINT ul, SQLCHAR *pwd, SQLSMALLINT pl)
{
    char cs[1024];
    char *u = str(uid, ul), *p = str(pwd, pl);
    snprintf(cs, sizeof cs, "UID={%s};PWD={%s}", u, p);
    free(u);
    free(p);
    return do_connect(h, cs);
}

/* lists the servers this stand-in answers to (SqlEnumerator of msr_exec) */
SQLRETURN SQL_API SQLBrowseConnect(SQLHDBC h, SQLCHAR *in, SQLSMALLINT inlen, SQLCHAR *out, SQLSMALLINT max, SQLSMALLINT *outlen)
{
    char buf[1024];
    standin_servers(buf, sizeof buf);
    copy_str(buf, out, max, outlen);
    return SQL_NEED_DATA;
}

SQLRETURN SQL_API SQLDisconnect(SQLHDBC h)
{
    struct dbc *c = h;
    standin_close(&c->s);
    c->connected = 0;
    return SQL_SUCCESS;
}

static SQLRETURN run(struct stmt *s, const char *sql)
{
    clear(&s->d);
    close_cursor(s);
    if (standin_exec(&s->c->s, sql, &s->st, &s->has_row, &s->rows))
        return fail_sess(&s->d, &s->c->s);
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLExecDirect(SQLHSTMT h, SQLCHAR *text, SQLINTEGER len)
{
    char *sql = str(text, len);
    SQLRETURN r = run(h, sql);
    free(sql);
    return r;
}
SQLRETURN SQL_API SQLPrepare(SQLHSTMT h, SQLCHAR *text, SQLINTEGER len)
{
    struct stmt *s = h;
    free(s->prepared);
    s->prepared = str(text, len);
    return SQL_SUCCESS;
}
SQLRETURN SQL_API SQLExecute(SQLHSTMT h) { return run(h, ((struct stmt *)h)->prepared ? ((struct stmt *)h)->prepared : ""); }

SQLRETURN SQL_API SQLNumResultCols(SQLHSTMT h, SQLSMALLINT *n)
{
    struct stmt *s = h;
    *n = s->st ? sqlite3_column_count(s->st) : 0;
    return SQL_SUCCESS;
}
SQLRETURN SQL_API SQLRowCount(SQLHSTMT h, SQLLEN *n) { *n = ((struct stmt *)h)->rows; return SQL_SUCCESS; }
SQLRETURN SQL_API SQLMoreResults(SQLHSTMT h) { return SQL_NO_DATA; }

SQLRETURN SQL_API SQLDescribeCol(SQLHSTMT h, SQLUSMALLINT col, SQLCHAR *name, SQLSMALLINT max, SQLSMALLINT *namelen,
                                 SQLSMALLINT *type, SQLULEN *size, SQLSMALLINT *digits, SQLSMALLINT *nullable)
{
    struct stmt *s = h;
    if (!s->st || col < 1 || col > sqlite3_column_count(s->st)) return fail(&s->d, "07009", 0, "Invalid descriptor index");
    copy_str(sqlite3_column_name(s->st, col - 1), name, max, namelen);
    if (type) *type = SQL_VARCHAR;
    if (size) *size = 4000;
    if (digits) *digits = 0;
    if (nullable) *nullable = SQL_NULLABLE;
    return SQL_SUCCESS;
}

/* every column is reported as varchar; SQLGetData converts */
SQLRETURN SQL_API SQLColAttribute(SQLHSTMT h, SQLUSMALLINT col, SQLUSMALLINT field, SQLPOINTER cattr,
                                  SQLSMALLINT max, SQLSMALLINT *len, SQLLEN *num)
{
    struct stmt *s = h;
    const char *name;
    SQLLEN n = 0;
    if (!s->st || col < 1 || col > sqlite3_column_count(s->st)) return fail(&s->d, "07009", 0, "Invalid descriptor index");
    name = sqlite3_column_name(s->st, col - 1);
    switch (field) {
    case SQL_DESC_NAME: case SQL_COLUMN_NAME: case SQL_DESC_LABEL: case SQL_DESC_BASE_COLUMN_NAME:
        copy_str(name, cattr, max, len);
        return SQL_SUCCESS;
    case SQL_DESC_TABLE_NAME: case SQL_DESC_BASE_TABLE_NAME: case SQL_DESC_CATALOG_NAME: case SQL_DESC_SCHEMA_NAME:
    case SQL_DESC_TYPE_NAME: case SQL_DESC_LITERAL_PREFIX: case SQL_DESC_LITERAL_SUFFIX: case SQL_DESC_LOCAL_TYPE_NAME:
        copy_str(field == SQL_DESC_TYPE_NAME ? "varchar" : "", cattr, max, len);
        return SQL_SUCCESS;
    case SQL_DESC_TYPE: case SQL_DESC_CONCISE_TYPE: n = SQL_VARCHAR; break;
    case SQL_DESC_LENGTH: case SQL_DESC_OCTET_LENGTH: case SQL_COLUMN_LENGTH: case SQL_DESC_DISPLAY_SIZE:
    case SQL_COLUMN_PRECISION: case SQL_DESC_PRECISION: n = 4000; break;
    case SQL_DESC_NULLABLE: case SQL_COLUMN_NULLABLE: n = SQL_NULLABLE; break;
    case SQL_DESC_SEARCHABLE: n = SQL_PRED_SEARCHABLE; break;
    case SQL_DESC_UPDATABLE: n = SQL_ATTR_READWRITE_UNKNOWN; break;
    case SQL_DESC_COUNT: n = sqlite3_column_count(s->st); break;
    }
    if (num) *num = n;
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLFetch(SQLHSTMT h)
{
    struct stmt *s = h;
    int r;
    clear(&s->d);
    s->col = 0;
    if (!s->st) return fail(&s->d, "24000", 0, "Invalid cursor state");
    if (!s->fetched) {
        s->fetched = 1;
        return s->has_row ? SQL_SUCCESS : SQL_NO_DATA;
    }
    if (!s->has_row) return SQL_NO_DATA;
    r = sqlite3_step(s->st);
    if (r == SQLITE_ROW) return SQL_SUCCESS;
    s->has_row = 0;
    if (r == SQLITE_DONE) return SQL_NO_DATA;
    return fail(&s->d, "HY000", 0, sqlite3_errmsg(s->c->s.db));
}

SQLRETURN SQL_API SQLGetData(SQLHSTMT h, SQLUSMALLINT col, SQLSMALLINT ctype, SQLPOINTER buf, SQLLEN max, SQLLEN *ind)
{
    struct stmt *s = h;
    int i = col - 1, wide;
    const unsigned char *data;
    long total, unit, room, n;
    if (!s->st || !s->has_row || col < 1 || col > sqlite3_column_count(s->st))
        return fail(&s->d, "07009", 0, "Invalid descriptor index");
    if (s->col != col) { s->col = col; s->offset = 0; }
    if (sqlite3_column_type(s->st, i) == SQLITE_NULL) {
        if (ind) *ind = SQL_NULL_DATA;
        return SQL_SUCCESS;
    }
    switch (ctype) {
    case SQL_C_SLONG: case SQL_C_LONG: case SQL_C_ULONG:
        *(SQLINTEGER *)buf = sqlite3_column_int(s->st, i); if (ind) *ind = sizeof(SQLINTEGER); return SQL_SUCCESS;
    case SQL_C_SSHORT: case SQL_C_SHORT: case SQL_C_USHORT:
        *(SQLSMALLINT *)buf = sqlite3_column_int(s->st, i); if (ind) *ind = sizeof(SQLSMALLINT); return SQL_SUCCESS;
    case SQL_C_SBIGINT: case SQL_C_UBIGINT:
        *(SQLBIGINT *)buf = sqlite3_column_int64(s->st, i); if (ind) *ind = sizeof(SQLBIGINT); return SQL_SUCCESS;
    case SQL_C_DOUBLE:
        *(SQLDOUBLE *)buf = sqlite3_column_double(s->st, i); if (ind) *ind = sizeof(SQLDOUBLE); return SQL_SUCCESS;
    case SQL_C_FLOAT:
        *(SQLREAL *)buf = sqlite3_column_double(s->st, i); if (ind) *ind = sizeof(SQLREAL); return SQL_SUCCESS;
    case SQL_C_BIT: case SQL_C_TINYINT: case SQL_C_STINYINT: case SQL_C_UTINYINT:
        *(SQLCHAR *)buf = sqlite3_column_int(s->st, i); if (ind) *ind = 1; return SQL_SUCCESS;
    }
    /* character, wide character or binary, in pieces */
    wide = ctype == SQL_C_WCHAR;
    data = wide ? sqlite3_column_text16(s->st, i) : ctype == SQL_C_BINARY ? sqlite3_column_blob(s->st, i) : sqlite3_column_text(s->st, i);
    total = wide ? sqlite3_column_bytes16(s->st, i) : sqlite3_column_bytes(s->st, i);
    unit = ctype == SQL_C_BINARY ? 0 : wide ? 2 : 1;   /* terminator size */
    if (s->offset >= total && s->offset > 0) return SQL_NO_DATA;
    total -= s->offset;
    if (ind) *ind = total;
    room = max - unit;
    if (room < 0) room = 0;
    n = total < room ? total : room;
    if (wide) n &= ~1L;
    if (buf && max > 0) {
        memcpy(buf, data + s->offset, n);
        if (unit) memset((char *)buf + n, 0, unit);
    }
    s->offset += n;
    if (n < total) {
        fail(&s->d, "01004", 0, "String data, right truncated");
        return SQL_SUCCESS_WITH_INFO;
    }
    if (total == 0) s->offset = 1;   /* an empty value is handed out once */
    return SQL_SUCCESS;
}

static struct diag *diag_of(SQLSMALLINT type, SQLHANDLE h)
{
    switch (type) {
    case SQL_HANDLE_ENV: return &((struct env *)h)->d;
    case SQL_HANDLE_DBC: return &((struct dbc *)h)->d;
    case SQL_HANDLE_STMT: return &((struct stmt *)h)->d;
    }
    return NULL;
}

SQLRETURN SQL_API SQLGetDiagRec(SQLSMALLINT type, SQLHANDLE h, SQLSMALLINT rec, SQLCHAR *state, SQLINTEGER *native,
                                SQLCHAR *msg, SQLSMALLINT max, SQLSMALLINT *len)
{
    struct diag *d = diag_of(type, h);
    if (!d || !d->set || rec != 1) return SQL_NO_DATA;
    if (state) memcpy(state, d->state, 6);
    if (native) *native = d->native;
    copy_str(d->msg, msg, max, len);
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLGetDiagField(SQLSMALLINT type, SQLHANDLE h, SQLSMALLINT rec, SQLSMALLINT field, SQLPOINTER v,
                                  SQLSMALLINT max, SQLSMALLINT *len)
{
    struct diag *d = diag_of(type, h);
    if (!d) return SQL_ERROR;
    if (field == SQL_DIAG_NUMBER) {
        *(SQLINTEGER *)v = d->set;
        return SQL_SUCCESS;
    }
    if (field == SQL_DIAG_ROW_COUNT && type == SQL_HANDLE_STMT) {
        *(SQLLEN *)v = ((struct stmt *)h)->rows;
        return SQL_SUCCESS;
    }
    if (!d->set || rec != 1) return SQL_NO_DATA;
    switch (field) {
    case SQL_DIAG_SQLSTATE: copy_str(d->state, v, max, len); return SQL_SUCCESS;
    case SQL_DIAG_NATIVE: *(SQLINTEGER *)v = d->native; return SQL_SUCCESS;
    case SQL_DIAG_MESSAGE_TEXT: copy_str(d->msg, v, max, len); return SQL_SUCCESS;
    }
    return SQL_NO_DATA;
}
