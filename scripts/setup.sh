#!/usr/bin/env bash
# Makes this machine ready to build, test and run DraleRel: the Debian packages it needs,
# MariaDB started with DraleRel's schema and the stand-in telephone server's tables, and the
# MariaDB user asistan.
set -euo pipefail
cd "$(dirname "$0")/.."

need=""
for p in mono-devel xvfb xauth mariadb-server ca-certificates-mono; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi

if ! mysqladmin ping --silent 2>/dev/null; then
  service mariadb start >/dev/null 2>&1 || (mysqld_safe >/dev/null 2>&1 &)
  for _ in $(seq 60); do mysqladmin ping --silent 2>/dev/null && break; sleep 1; done
fi

mysql -uroot < 002_DraleRel/db/schema.sql
for f in stubs/Services/db/*.sql; do mysql -uroot < "$f"; done
mysql -uroot <<'SQL'
CREATE USER IF NOT EXISTS 'asistan'@'localhost' IDENTIFIED BY 'asistan_db';
CREATE USER IF NOT EXISTS 'asistan'@'127.0.0.1' IDENTIFIED BY 'asistan_db';
GRANT ALL ON phonebook.* TO 'asistan'@'localhost';
GRANT ALL ON phonebook.* TO 'asistan'@'127.0.0.1';
GRANT ALL ON asterisk.* TO 'asistan'@'localhost';
GRANT ALL ON asterisk.* TO 'asistan'@'127.0.0.1';
GRANT ALL ON outside.* TO 'asistan'@'localhost';
GRANT ALL ON outside.* TO 'asistan'@'127.0.0.1';
FLUSH PRIVILEGES;
SQL
