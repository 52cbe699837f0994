#!/bin/sh
# Stand-in for %windir% of a Windows machine with the .NET Framework 2.0 and LEXICO's JALBETRO.dll, which can't be
# had here: makes stubs/windir/Microsoft.NET/Framework/v2.0.50727/ with links to Mono's 4.5 assemblies under the
# names LEXICO asks for, and builds JALBETRO.dll there with stubs/jalbetro.cs. Also serves as the Compact Framework
# SDK folder for /tipo:movil (pass it with /ruta_.net:).
set -e
aqui=$(cd "$(dirname "$0")" && pwd)
dir="$aqui/windir/Microsoft.NET/Framework/v2.0.50727"
mono=/usr/lib/mono/4.5
mkdir -p "$dir"
for a in System.dll System.Drawing.dll System.Windows.Forms.dll System.Xml.dll; do
	ln -sf "$mono/$a" "$dir/$a"
done
ln -sf "$mono/mscorlib.dll" "$dir/MsCorlib.dll"
mcs -nologo -out:"$aqui/windir/jalbetro.exe" -r:System.Drawing.dll -r:System.Windows.Forms.dll "$aqui/jalbetro.cs" "$aqui/../src/LEXICO/Complementos.cs"
mono "$aqui/windir/jalbetro.exe" "$dir/JALBETRO.dll"
