#!/bin/bash
# Start command of the Inm client: builds the program and the
# server stand-in, installs the program where Secure.Init's install-path check looks, writes the registry
# settings Configuracion and Secure read, serves the update listing, starts the server stand-in and then the
# client under Mono. Run from the repository root.
set -e
INM_PROJ=Torbeto.Sim.Interfaz.Inm/Torbeto.Sim.Interfaz.Inm.csproj
SERVER_PROJ=stubs/SimServer/SimServer.csproj
export DISPLAY=${DISPLAY:-:99}
export MONO_IOMAP=all
# The update check reads the desktop folder by the installed UI language ("es": %AllUsersProfile%\Escritorio).
# Mono's es-PE writes short dates d/MM/yyyy, not dd/MM/yyyy as Windows' es-PE does and the screens' 00/00/0000 date
# masks expect; es-MX writes dd/MM/yyyy with es-PE's separators ('.' decimal, ',' group). LANG_SIM chooses another.
export LANG=${LANG_SIM:-es_MX.UTF-8}
export AllUsersProfile=${AllUsersProfile:-$HOME/.sim}
mkdir -p "$AllUsersProfile/Escritorio"

dotnet build "$INM_PROJ" -o build/inm
dotnet build "$SERVER_PROJ" -o build/server

# Secure.Init accepts only <ProgramFiles>\MIGRACIONES\<folder>\; Mono gives "" for ProgramFiles on Linux,
# so this is /MIGRACIONES/<folder>.
PF=$(csharp -e 'print(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles))')
DEST="$PF/MIGRACIONES/SIM-INM"
rm -rf "$DEST" && mkdir -p "$DEST" && cp -r build/inm/. "$DEST/"

# The card printing screens (FrmImpresionCE, FrmImpresionCCPP) list the printer models of the program's
# appSetting ModeloImpresoraList (ImpresoraLocal.Listar: a JSON array of {Nombre, Codigo}); the build's
# .exe.config holds only binding redirects, so the installed one gets the setting; beside it, the card reports
# each model prints (ConfiguracionDocumentoImpresionList: {Codigo, Documento} with margins, none here).
python3 - "$DEST/Torbeto.Sim.Interfaz.Inm.exe.config" <<'EOF'
import sys
from xml.sax.saxutils import quoteattr
ruta = sys.argv[1]
modelos = '[{"Nombre": "Impresora de tarjetas", "Codigo": "tarjeta"}]'
texto = open(ruta, encoding='utf-8').read()
documentos = '[{"Codigo": "tarjeta", "Documento": "rptCEAnverso"}, {"Codigo": "tarjeta", "Documento": "rptCEReverso"}]'
ajuste = '<configuration>\n  <appSettings>\n    <add key="ModeloImpresoraList" value=%s />\n    <add key="ConfiguracionDocumentoImpresionList" value=%s />\n  </appSettings>' % (quoteattr(modelos), quoteattr(documentos))
open(ruta, 'w', encoding='utf-8').write(texto.replace('<configuration>', ajuste, 1))
EOF

# Registry (files under Mono): Software\SIM (Configuracion.Iniciar), Software\SIM\Default (per-user defaults, such as
# FrmPersonaBuscar_Siempre), Software\SIM\Common (Secure.Init: station configured; its Data
# subkey caches the reference tables) and HKCU\Software.
csharp -e '
var sim = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\SIM");
sim.SetValue("Servidor", "127.0.0.1");
sim.SetValue("huellero", 0);
sim.SetValue("TipoMovimiento", "A");
sim.SetValue("Director", "DIRINM");   // the director whose signature the card prints (seeded user)
sim.Close();
var def = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\SIM\Default");
def.SetValue("FrmPersonaBuscar_Siempre", "");
def.Close();
Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\SIM\Common\Data").Close();
Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\SIM").Close();
'

# Update listing at the server stand-in's SERVIDOR_UPDATEVERSION (http://127.0.0.1:7780/management/serverInstall/):
# one folder per version of each module; only the installed one, so nothing is newer.
UPD=build/update/management/serverInstall/SIM-INM
mkdir -p "$UPD/SIM-INM 0.0"
python3 -m http.server 7780 --bind 127.0.0.1 --directory build/update >/dev/null 2>&1 &
HTTP_PID=$!

(cd build/server && mono SimServer.exe 127.0.0.1 7702) &
SERVER_PID=$!
trap 'kill $SERVER_PID $HTTP_PID 2>/dev/null' EXIT
for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/7702) 2>/dev/null && break; sleep 0.2; done

cd "$DEST" && mono Torbeto.Sim.Interfaz.Inm.exe
