using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

namespace LEXICO.Tests
{
    /// <summary>
    /// Runs the real compiler (mono LEXICO.exe) in a fresh folder, with windir pointing at the repo's stubs/windir.
    /// </summary>
    public class Compilacion
    {
        // Keeps a client connected to the X server: Xvfb resets when its last client leaves, and refuses the
        // compilers (RichTextBox) that connect meanwhile.
        static readonly System.Windows.Forms.Control pantalla = new System.Windows.Forms.Control();
        /// <summary>
        /// Raiz walks up from the test binaries to the first folder that holds stubs.
        /// </summary>
        public static readonly string windir = Path.Combine(Raiz(), "stubs/windir");
        public static readonly string ruta_net = Path.Combine(windir, "Microsoft.NET/Framework/v2.0.50727");
        /// <summary>
        /// A separate folder per instance, so tests writing prog.dll, prog.exe or prog.cs never
        /// share files.
        /// </summary>
        public readonly string carpeta = Path.Combine(Path.GetTempPath(), "lexico_" + Guid.NewGuid().ToString("N"));
        /// <summary>The exit code of the last run.</summary>
        public int codigo_salida;

        /// <param name="archivos">Pairs of file name and content.</param>
        public Compilacion(params string[] archivos)
        {
            Directory.CreateDirectory(carpeta);
            // archivos must have an even length; an odd one throws on archivos[i + 1].
            for (int i = 0; i < archivos.Length; i += 2)
                File.WriteAllText(Path.Combine(carpeta, archivos[i]), archivos[i + 1]);
        }

        static string Raiz()
        {
            DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // With no stubs folder above, d ends up null and this throws.
            while (!Directory.Exists(Path.Combine(d.FullName, "stubs")))
                d = d.Parent;
            return d.FullName;
        }

        /// <summary>Runs LEXICO with these arguments; returns what it printed.</summary>
        public string Compilar(params string[] argumentos)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono");
            // Each argument is quoted so absolute paths with spaces stay one argument, e.g.
            // "…/LEXICO.exe" "prog.lx" "/tipo:escritorio".
            psi.Arguments = "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LEXICO.exe") + "\" \"" + string.Join("\" \"", argumentos) + "\"";
            psi.WorkingDirectory = carpeta;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            // Only the child process sees this windir.
            psi.EnvironmentVariables["windir"] = windir;
            using (Process p = Process.Start(psi))
            {
                // Read everything before waiting: WaitForExit first can hang once the output pipe
                // fills.
                string salida = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                codigo_salida = p.ExitCode;
                return salida;
            }
        }

        public string Ruta(string archivo)
        {
            return Path.Combine(carpeta, archivo);
        }

        /// <summary>Compiles prog.lx as a library (once) and calls clase.metodo on a new object; ints and strings
        /// become the library's Cantidad and Caracter. Returns the result's text.</summary>
        public string Llamar(string clase, string metodo, params object[] argumentos)
        {
            // Skipped when prog.dll already exists, which is how a shared instance compiles only
            // once.
            if (!File.Exists(Ruta("prog.dll")))
                Assert.Contains("(LEXICO) Compilación exitosa", Compilar("prog.lx", "/objetivo:biblioteca", "/tipo:escritorio"));
            Assembly ensamblado = Assembly.LoadFile(Ruta("prog.dll"));
            // the libraries it includes are beside it
            AppDomain.CurrentDomain.AssemblyResolve += delegate(object o, ResolveEventArgs e)
            {
                string dll = Ruta(new AssemblyName(e.Name).Name + ".dll");
                return e.RequestingAssembly == ensamblado && File.Exists(dll) ? Assembly.LoadFile(dll) : null;
            };
            Type tipo = null;
            // Matched by short name, ignoring namespaces; the last match wins, and no match leaves
            // tipo null.
            foreach (Type t in ensamblado.GetTypes())
                if (t.Name == clase)
                    tipo = t;
            MethodInfo m = tipo.GetMethod(metodo);
            ParameterInfo[] pars = m.GetParameters();
            // Each value goes to the constructor of its parameter's type, e.g. 5 becomes new
            // Cantidad(5). The caller's array is overwritten.
            for (int i = 0; i < argumentos.Length; i++)
                argumentos[i] = Activator.CreateInstance(pars[i].ParameterType, argumentos[i]);
            // Static methods get no instance. ToString makes the result comparable as text, e.g.
            // "10".
            return m.Invoke(m.IsStatic ? null : Activator.CreateInstance(tipo), argumentos).ToString();
        }
    }
}
