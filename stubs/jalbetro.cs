// Stand-in for JALBETRO.dll, LEXICO's runtime library, which can't be had here. stubs/windir.sh compiles this
// program together with src/LEXICO/Complementos.cs; it builds the .dll given as its argument from the same classes
// that every generated program carries (JALBETRO.Cantidad, Caracter, Entre, Xibalbá).
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using Microsoft.CSharp;

class Jalbetro
{
    static int Main(string[] args)
    {
        CodeNamespace ns = new CodeNamespace("JALBETRO");
        ns.Imports.Add(new CodeNamespaceImport("System"));
        ns.Imports.Add(new CodeNamespaceImport("System.Windows.Forms"));
        ns.Imports.Add(new CodeNamespaceImport("System.Drawing"));
        ns.Types.Add(LEXICO.Complementos.claseEntre());
        ns.Types.Add(LEXICO.Complementos.claseCantidad());
        ns.Types.Add(LEXICO.Complementos.claseCaracter());
        ns.Types.Add(LEXICO.Complementos.claseXibalbá());
        CodeCompileUnit unidad = new CodeCompileUnit();
        unidad.Namespaces.Add(ns);
        CompilerParameters param = new CompilerParameters(new string[] { "System.dll", "System.Drawing.dll", "System.Windows.Forms.dll" }, args[0]);
        CompilerResults crs = new CSharpCodeProvider().CompileAssemblyFromDom(param, unidad);
        foreach (CompilerError e in crs.Errors)
            Console.Error.WriteLine(e);
        return crs.Errors.HasErrors ? 1 : 0;
    }
}
