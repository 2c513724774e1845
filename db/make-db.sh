#!/bin/sh
# Makes a Pellavo SQLite database file from the scripts beside this one:
#   sh db/make-db.sh pellavo.db
# schema-typed.sql, schema-system.sql, views.sql (if present) and data.sql, in that order.
set -e
dir=$(dirname "$0")
db=${1:?usage: make-db.sh DATABASE-FILE}
rm -f "$db"
for f in schema-typed.sql schema-system.sql views.sql data.sql; do
	if [ "$f" = views.sql ] && [ ! -f "$dir/$f" ]; then continue; fi
	sqlite3 -bail "$db" < "$dir/$f"
done
