#!/usr/bin/env bash
# Cloud database of the data pump (WNDataPump): Debian's PostgreSQL on 127.0.0.1:5432, role and database "winchimcloud"
# (password "winchimcloud") made from db/cloud.sql once, and IniPath/CloudSettings.xml pointing at it, written through
# the project's own CloudSettings (user and password encrypted as the program reads them). Needs Core.dll (start.sh --services).
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
WINCHIM_HOME="${WINCHIM_HOME:-/var/lib/winchim}"
DB=winchimcloud
command -v pg_lsclusters >/dev/null || { apt-get update -q; DEBIAN_FRONTEND=noninteractive apt-get install -y -q postgresql; }
read -r ver cluster _ < <(pg_lsclusters -h | head -1)
conf="/etc/postgresql/$ver/$cluster/conf.d/winchim.conf"
if [ ! -f "$conf" ]; then
  echo "listen_addresses = '127.0.0.1'" > "$conf"
  pg_ctlcluster "$ver" "$cluster" status >/dev/null 2>&1 && pg_ctlcluster "$ver" "$cluster" restart
fi
pg_ctlcluster "$ver" "$cluster" status >/dev/null 2>&1 || pg_ctlcluster "$ver" "$cluster" start
psql() { su postgres -c "psql -q -v ON_ERROR_STOP=1 $*"; }
if [ -z "$(psql "-tAc \"SELECT 1 FROM pg_database WHERE datname='$DB'\"")" ]; then
  psql "-c \"CREATE ROLE $DB LOGIN PASSWORD '$DB'\" -c \"CREATE DATABASE $DB OWNER $DB\""
  PGPASSWORD=$DB command psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U $DB -d $DB -f "$ROOT/db/cloud.sql"
fi
if [ ! -f "$WINCHIM_HOME/CloudSettings.xml" ]; then
  bin="$ROOT/Core/bin/Debug"
  [ -f "$bin/Core.dll" ] || dotnet build "$ROOT/Core/Core.csproj" -v q -nologo >/dev/null
  echo "new CSController.CloudSettings { XmlFileName = \"$WINCHIM_HOME/CloudSettings.xml\", Server = \"127.0.0.1\", Port = \"5432\", Database = \"$DB\", DatabaseSystem = LorleVel.Interfaces.DbSystem.PostgreSql, Username = \"$DB\", Password = \"$DB\" }.StoreSettings();" \
    | MONO_PATH="$bin" csharp -r:"$bin/Core.dll" >/dev/null
  [ -f "$WINCHIM_HOME/CloudSettings.xml" ] || { echo "CloudSettings.xml was not written" >&2; exit 1; }
fi
