/* SQL Anywhere installation stand-in (not the real product): h/odbc.h, the file by which sar_exec tells an
 * SQL Anywhere 10 installation folder (out/standins/sqlanywhere) when the registry names none. No declarations. */
