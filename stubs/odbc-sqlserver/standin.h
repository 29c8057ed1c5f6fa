/* Stand-in database server (not the real product): what the ODBC driver stand-in (driver.c, registered as
 * "SQL Server" and "SQL Anywhere 10" in odbcinst.ini) and the dbisql stand-in (stubs/dbisql) share.
 * A "server" is a data directory: a catalog (SQLite file) of databases and logins; each database is a
 * SQLite file at the path its CREATE DATABASE named; statements are handed to SQLite. */
#ifndef STANDIN_H
#define STANDIN_H
#include <sqlite3.h>

struct sess {
    int sa;                 /* 0: SQL Server dialect (catalog master.db), 1: SQL Anywhere (catalog engine.db) */
    char dir[1024];         /* data directory */
    sqlite3 *cat;           /* catalog */
    sqlite3 *db;            /* current database (== cat for master) */
    char dbname[256];
    char state[6];          /* last error */
    int native;
    char msg[1024];
};

int standin_attr(const char *cs, const char *key, char *out, int n);
void standin_datadir(const char *driver, char *out, int n);
int standin_connect(struct sess *s, const char *driver, const char *cs);
void standin_close(struct sess *s);
int standin_error(struct sess *s, const char *state, int native, const char *fmt, ...);
/* Runs one batch; on success *res is the last statement when it yields rows (stepped once, *has_row set). */
int standin_exec(struct sess *s, const char *sql, sqlite3_stmt **res, int *has_row, long *rows);
char *standin_tsql(const char *in);
int standin_servers(char *out, int n);

#endif
