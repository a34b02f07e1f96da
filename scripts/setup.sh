#!/usr/bin/env bash
# Makes this machine ready to build, test and run DraleRel: the Debian packages it needs,
# MariaDB started with DraleRel's schema and the stand-in telephone server's tables, the MariaDB
# user asistan, a local certificate authority that Mono trusts with a certificate for this
# machine and the outside services' host names (mapped to 127.0.0.1 in /etc/hosts), and the
# stand-in telephone server (stubs/Services) running in the background.
set -euo pipefail
cd "$(dirname "$0")/.."

need=""
for p in mono-devel xvfb xauth mariadb-server ca-certificates-mono openssl curl; do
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
GRANT ALL ON asteriskcdrdb.* TO 'asistan'@'localhost';
GRANT ALL ON asteriskcdrdb.* TO 'asistan'@'127.0.0.1';
GRANT ALL ON outside.* TO 'asistan'@'localhost';
GRANT ALL ON outside.* TO 'asistan'@'127.0.0.1';
FLUSH PRIVILEGES;
SQL

# The local certificate authority (kept for the machine, so every clone trusts the same one) and
# the server certificate for 127.0.0.1 and the host names the code calls. ca-certificates-mono's
# hook copies the authority into Mono's store when update-ca-certificates runs. Mono matches an
# address in a URL against the certificate's DNS names, so 127.0.0.1 is one of those too.
tls=/etc/dralerel-services
hosts="api.callturk.com.tr tckn.barabut.com api.sorgu.example api.directory-query.example api2.smartmessage-engage.com sorgu.vipmesaj.com"
mkdir -p -m 700 "$tls"
if [ ! -f "$tls/ca.crt" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=DraleRel Local CA" \
    -keyout "$tls/ca.key" -out "$tls/ca.crt" 2>/dev/null
fi
if ! cmp -s "$tls/ca.crt" /usr/local/share/ca-certificates/dralerel-local-ca.crt; then
  cp "$tls/ca.crt" /usr/local/share/ca-certificates/dralerel-local-ca.crt
  update-ca-certificates >/dev/null 2>&1
fi
san="IP:127.0.0.1,DNS:127.0.0.1,DNS:localhost$(printf ',DNS:%s' $hosts)"
if [ ! -f "$tls/server.crt" ] || [ "$(cat "$tls/san.txt" 2>/dev/null)" != "$san" ]; then
  openssl req -newkey rsa:2048 -nodes -subj "/CN=127.0.0.1" -keyout "$tls/server.key" -out "$tls/server.csr" 2>/dev/null
  printf 'subjectAltName=%s\nbasicConstraints=CA:FALSE\nkeyUsage=digitalSignature,keyEncipherment\nextendedKeyUsage=serverAuth\n' "$san" > "$tls/server.ext"
  openssl x509 -req -in "$tls/server.csr" -CA "$tls/ca.crt" -CAkey "$tls/ca.key" -CAcreateserial -days 825 -sha256 \
    -extfile "$tls/server.ext" -out "$tls/server.crt" 2>/dev/null
  echo "$san" > "$tls/san.txt"
fi
for h in $hosts; do
  awk -v h="$h" '$1 == "127.0.0.1" { for (i = 2; i <= NF; i++) if ($i == h) found = 1 } END { exit !found }' /etc/hosts \
    || echo "127.0.0.1 $h" >> /etc/hosts
done

# The stand-in telephone server: built, and started in the background unless this very build
# already runs (its pid file is newer than the program and the certificate). It logs to
# $data/services.log.
data=/var/lib/dralerel-services
pidfile=/run/dralerel-services.pid
mkdir -p "$data/update" "$data/recordings"
dotnet build stubs/Services/Services.csproj -nologo -v q
dll="$PWD/stubs/Services/bin/Debug/net10.0/Services.dll"
pid=$(cat "$pidfile" 2>/dev/null || true)
cmdline=$( [ -n "$pid" ] && tr '\0' ' ' 2>/dev/null < "/proc/$pid/cmdline" || true)
if [[ "$cmdline" != *"$dll"* ]] || [ "$dll" -nt "$pidfile" ] || [ "$tls/server.crt" -nt "$pidfile" ]; then
  if [[ "$cmdline" == *Services.dll* ]]; then
    kill "$pid"
    for _ in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.2; done
  fi
  DRALEREL_TLS_DIR="$tls" DRALEREL_DATA_DIR="$data" setsid bash -c 'echo $$ > "$0"; exec dotnet "$1"' "$pidfile" "$dll" \
    >> "$data/services.log" 2>&1 < /dev/null &
  sleep 1
fi
for _ in $(seq 60); do
  curl -sf --cacert "$tls/ca.crt" https://127.0.0.1/presence.php >/dev/null && break
  sleep 0.5
done
curl -sf --cacert "$tls/ca.crt" https://127.0.0.1/presence.php >/dev/null \
  || { echo "The stand-in telephone server does not answer; see $data/services.log" >&2; exit 1; }
