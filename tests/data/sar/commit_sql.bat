@echo off
rem Commits the recovered scripts through dbisql
dbisql -c "%1" -codepage UTF-16 -onerror continue "schema.sql"
dbisql -c "%1" -codepage UTF-16 -onerror continue "data.sql"
Goto Exit
:Exit
