# Runtime setup shared by the start commands, the tests and CI; source it from bash.
# CUTLOG_DATA: the folder the registry's "Common AppData" points at (default var/data).
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
export CUTLOG_DATA=${CUTLOG_DATA:-$ROOT/var/data}
export CUTLOG_SCHEMA=$ROOT/FenrobexQuarotixmain/db/quarotix.sql
export MONO_IOMAP=all
mkdir -p "$CUTLOG_DATA" "$ROOT/var"
# Firebird's lock files, kept apart for each data folder so that runs side by side do not wait on each other
export FIREBIRD_LOCK=$CUTLOG_DATA/fblock
mkdir -p "$FIREBIRD_LOCK"

# FirebirdClient P/Invokes fbembed: map it to the client library by name.
export MONO_CONFIG=$ROOT/var/mono-config
if [ ! -f "$MONO_CONFIG" ]; then
  sed 's|</configuration>|\t<dllmap dll="fbembed" target="libfbclient.so.2" />\n</configuration>|' /etc/mono/config > "$MONO_CONFIG"
fi

# DataCore.getDbPath reads HKLM\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders.
export MONO_REGISTRY_PATH=$CUTLOG_DATA/registry
key="$MONO_REGISTRY_PATH/LocalMachine/software/microsoft/windows/currentversion/explorer/shell folders"
mkdir -p "$key"
cat > "$key/values.xml" <<XML
<values>
<value name="Common AppData" type="string">$CUTLOG_DATA</value>
</values>
XML

# The path getDbPath computes; Firebird on Linux keeps the backslashes in the file name.
CUTLOG_DB="$CUTLOG_DATA\\Fenrobex\\CutLog\\quarotix.fdb"

# Creates the database from the schema-and-seed script (removing an old one with "fresh").
cutlog_create_db() {
  [ "$1" = fresh ] && rm -f "$CUTLOG_DB"
  [ -f "$CUTLOG_DB" ] && return 0
  { echo "CREATE DATABASE '$CUTLOG_DB' USER 'SYSDBA' PASSWORD 'masterkey';"; cat "$CUTLOG_SCHEMA"; } | isql-fb -q -b
}
