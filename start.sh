#!/usr/bin/env bash
# Runs a program of the suite on this machine:
#   ./start.sh NAME [args]   Firebird up, database created once, configuration laid down, a PDF viewer at hand, then NAME.exe under Mono
#   ./start.sh --services    only Firebird + database + configuration (used by .ci/run)
#   ./start.sh --reset-db    drop the database and create it again from db/ (schema, procedures, seed)
#   ./start.sh --load FILE   run an SQL file (e.g. tests/data/testdata.sql) against the database
# Settings (environment): WINCHIM_HOME (ini, data; default /var/lib/winchim), WINCHIM_DB (database file).
set -euo pipefail
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
WINCHIM_HOME=${WINCHIM_HOME:-/var/lib/winchim}
WINCHIM_DB=${WINCHIM_DB:-/var/lib/firebird/3.0/data/winchim.fdb}
FB_HOST=127.0.0.1 FB_PORT=3050 FB_USER=SYSDBA FB_PASS=masterkey
DATENBANK="$FB_HOST/$FB_PORT:$WINCHIM_DB"
MONO_REG=/etc/mono/registry/LocalMachine

fb_install() {
  command -v isql-fb >/dev/null && [ -x /usr/sbin/fbguard ] && return
  echo "firebird3.0-server shared/firebird/enabled boolean true" | debconf-set-selections
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q firebird3.0-server firebird3.0-utils
}

# A filled PDF is opened through xdg-open (MHWinExtensions.OpenExternalProgram), which needs a PDF viewer.
viewer_install() {
  command -v xdg-open >/dev/null && [ -n "$(xdg-mime query default application/pdf 2>/dev/null)" ] && return
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q xdg-utils mupdf
}

fb_up() { (exec 3<>"/dev/tcp/$FB_HOST/$FB_PORT") 2>/dev/null; }

fb_start() {
  if ! fb_up; then
    mkdir -p /run/firebird3.0 && chown firebird:firebird /run/firebird3.0
    runuser -u firebird -- /usr/sbin/fbguard -daemon -forever -pidfile /run/firebird3.0/firebird.pid
    for _ in $(seq 50); do fb_up && break; sleep 0.2; done
    fb_up || { echo "Firebird did not start on $FB_HOST:$FB_PORT" >&2; exit 1; }
  fi
  # The tools log in as SYSDBA/masterkey (WNGlobals.UnitDbConstants): give SYSDBA that password once.
  if ! fbsvcmgr "$FB_HOST/$FB_PORT:service_mgr" user $FB_USER password $FB_PASS info_server_version >/dev/null 2>&1; then
    local pw; pw=$(. /etc/firebird/3.0/SYSDBA.password; echo "$ISC_PASSWORD")
    gsec -user $FB_USER -password "$pw" -modify $FB_USER -pw $FB_PASS
    sed -i "s/^ISC_PASSWORD=.*/ISC_PASSWORD=\"$FB_PASS\"/" /etc/firebird/3.0/SYSDBA.password
  fi
}

isql() { isql-fb -q -b -user $FB_USER -password $FB_PASS "$@"; }

db_create() {
  [ -f "$WINCHIM_DB" ] && return
  # built under a temporary name and moved into place, so a failed load leaves no half-made database behind
  local tmp="${WINCHIM_DB%.fdb}.new.fdb"
  rm -f "$tmp"
  echo "CREATE DATABASE '$FB_HOST/$FB_PORT:$tmp' USER '$FB_USER' PASSWORD '$FB_PASS' PAGE_SIZE 16384 DEFAULT CHARACTER SET ISO8859_1;" > /tmp/winchim-create.sql
  isql -i /tmp/winchim-create.sql
  for f in schema procedures seed; do isql -i "$ROOT/db/$f.sql" "$FB_HOST/$FB_PORT:$tmp" || { rm -f "$tmp"; exit 1; }; done
  mv "$tmp" "$WINCHIM_DB"
  echo "database created: $DATENBANK"
}

db_reset() {
  if [ -f "$WINCHIM_DB" ]; then
    echo "CONNECT '$DATENBANK' USER '$FB_USER' PASSWORD '$FB_PASS'; DROP DATABASE;" > /tmp/winchim-drop.sql
    isql -i /tmp/winchim-drop.sql || { echo "database in use: end the programs/tests connected to it, then retry" >&2; exit 1; }
  fi
  db_create
}

# One registry value file as Mono keeps it (keys are lower-case folders under /etc/mono/registry).
reg_key() {
  local dir=$1 xml="<values>"; shift
  while [ $# -gt 1 ]; do xml+=$(printf '\n<value name="%s"\ntype="string">%s</value>' "$1" "$2"); shift 2; done
  for base in software software/wow6432node; do
    mkdir -p "$MONO_REG/$base/$dir" && printf '%s\n</values>\n' "$xml" > "$MONO_REG/$base/$dir/values.xml"
  done
}

config() {
  mkdir -p "$WINCHIM_HOME/DATA" "$WINCHIM_HOME/TEMP" "$WINCHIM_HOME/PDF"
  cat > "$WINCHIM_HOME/Winchim.ini" <<EOF
[Winchim]
DATENBANK=$DATENBANK
BLOBDATA=$DATENBANK
USERNAME=$FB_USER
PASSWORT=$FB_PASS
ISTSERVER=JA
REMOTELAP=JA
PDAPFAD=$WINCHIM_HOME/DATA
TEMP=$WINCHIM_HOME/TEMP
EOF
  cp "$WINCHIM_HOME/Winchim.ini" "$WINCHIM_HOME/Beldadex.ini"
  for app in winchim beldadex; do
    reg_key $app/config/standard IniPath "$WINCHIM_HOME" DataPath "$WINCHIM_HOME/DATA"
    reg_key $app/progdata ProgPath "$WINCHIM_HOME" DataPath "$WINCHIM_HOME/DATA"
  done
  reg_key winchim FirebirdDir /usr/bin  # where JALVORO finds gbak
  # FTPTransfer's upload account (IniPath/ftp.xml, plain): the local FTP server of .ci/ftp-servers.sh
  [ -f "$WINCHIM_HOME/ftp.xml" ] || printf '%s\n' '<?xml version="1.0"?>' '<FtpParams>' '  <Username>ftptest</Username>' \
    '  <Password>ftptest</Password>' '  <FtpServer>127.0.0.1</FtpServer>' '  <Port>2121</Port>' '  <FtpRootDir />' '</FtpParams>' > "$WINCHIM_HOME/ftp.xml"
  meister
}

# MEISTER.xml holds the database login (encrypted, read by WinchimConfiguration through AccountBase); it is written
# through the project's own AccountBase, so Core.dll must be built.
meister() {
  [ -f "$WINCHIM_HOME/MEISTER.xml" ] && return
  local bin="$ROOT/Core/bin/Debug"
  [ -f "$bin/Core.dll" ] || dotnet build "$ROOT/Core/Core.csproj" -v q -nologo >/dev/null
  echo "new MeldaVex.GZip.AccountBase(\"$WINCHIM_HOME/MEISTER.xml\", MeldaVex.GZip.UnitLogin.GetPw(\"\")).SaveToXml(new LorleVel.AccountParams { Username = \"$FB_USER\", Password = \"$FB_PASS\" }, \"$WINCHIM_HOME/MEISTER.xml\");" \
    | MONO_PATH="$bin" csharp -r:"$bin/Core.dll" >/dev/null
  [ -f "$WINCHIM_HOME/MEISTER.xml" ] || { echo "MEISTER.xml was not written" >&2; exit 1; }
}

services() { fb_install; fb_start; db_create; config; }

run() {
  local name=$1; shift
  local proj
  proj=$(grep -l "<AssemblyName>$name</AssemblyName>" "$ROOT"/*/*.csproj 2>/dev/null | head -1 || true)
  [ -n "$proj" ] || { echo "no project builds $name.exe" >&2; exit 1; }
  local exe="$ROOT/bin/Debug/$name.exe"  # the programs build into one folder (Directory.Build.props)
  [ -f "$exe" ] && [ -z "${BUILD:-}" ] || dotnet build "$proj" -v q -nologo
  export MONO_IOMAP=all
  cd "$(dirname "$exe")"
  if [ -n "${DISPLAY:-}" ]; then exec mono "$exe" "$@"; else exec xvfb-run -a mono "$exe" "$@"; fi
}

case "${1:-}" in
  ""|-h|--help) sed -n '2,8p' "$0" ;;
  --services) services ;;
  --reset-db) fb_install; fb_start; db_reset ;;
  --load) fb_start; isql -i "$2" "$DATENBANK" ;;
  *) services; viewer_install; run "$@" ;;
esac
