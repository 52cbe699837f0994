using System;
using System.IO;
using LEXICO;

namespace JALBETRO
{
    /// <summary>
    /// Compilador LEXICO para plataforma .net. 
    /// </summary>
    public class LEXICO
    {
        // ******************************
        /// <summary>
        /// Almacena los parámetros recibidos desde línea de comandos.
        /// </summary>
        string[] pars;
        /// <summary>
        /// Determina si se genera un archivo con código equivalente en C#.
        /// </summary>
        bool equivalente_cs = false;
        /// <summary>
        /// Clase que contiene el método main.
        /// </summary>
        string contiene_main = "";
        /// <summary>
        /// Indica si se va a compilar una aplicación de escritorio o para móvil o generar una biblioteca de clases.
        /// </summary>
        global::LEXICO.TipoAplicacion tipo_aplicacion_compilar = global::LEXICO.TipoAplicacion.ejecutable;
        /// <summary>
        /// Almacena la ruta de los ensamblados de .Net.
        /// </summary>
        string ruta_ensamblados = "";
        /// <summary>
        /// Determina si se compila para dispositivos móviles usando Compact Framework 2.0 (true) o para usar con Framework 2.0 (false) 
        /// </summary>
        bool es_movil = true;
        /// <summary>
        /// Almacena el nombre del archivo en el que se imprimiran los mensajes desde línea de comandos.
        /// </summary>
        string nombre_archivo_salida = "";
        /// <summary>
        /// Almacena el nombre del ensamblado a generar si es que la tiene definido
        /// </summary>
        string nombre_archivo_generado = "";
        /// <summary>
        /// Almacena la ruta del archivo a compilar.
        /// </summary>
        string nombre_archivo = "";
        /// <summary>
        /// Almacena la ruta donde se lanza la aplicación.
        /// Esta ruta se toma cuando se da una ruta relativa del archivo a compilar.
        /// </summary>
        string path_actual = "";
        /// <summary>
        /// Indica si se salen los mensajes de información desde línea de comandos.
        /// </summary>
        bool mostrar_info = true;
        // ********************************
        /// <summary>
        /// Almacena la variable de entorno Windir.
        /// </summary>
        string windir = "";
        /// <summary>
        /// Almacena la variable de entorno que apunta al padre de la ruta de la variable windir.
        /// </summary>
        string parent_windir = "";
        // ********************************


        /// <summary>
        /// Punto de entrada: compila con los parámetros de la línea de comandos.
        /// </summary>
        public static void Main(string[] args)
        {
            // The constructor may end the process with exit code 1 when windir is missing, so
            // compilar only runs once the Windows paths are known.
            new LEXICO(args).compilar();
        }
        /// <summary>
        /// Constructor para el compilador.
        /// <param name="parametros">Recibe los parámetros de la línea de comandos</param>
        /// </summary>        
        public LEXICO(string[] parametros)
        {
            this.pars = parametros;
            this.windir = Environment.GetEnvironmentVariable("windir");
            if (this.windir != null)
            {
                // Obtiene el directorio padre de la variable windir en el que deben estar las rutas de los ensamblados.
                DirectoryInfo dir_info = new DirectoryInfo(this.windir);
                DirectoryInfo dir_info_aux;
                // This walks up to the root of windir, so parent_windir is the drive root rather
                // than the immediate parent: "C:\Windows" gives "C:\".
                for (dir_info_aux = dir_info.Parent; dir_info_aux != null; dir_info_aux = dir_info_aux.Parent)
                {
                    dir_info = dir_info_aux;
                }
                this.parent_windir = dir_info.FullName;
                // A trailing backslash is dropped because later paths are built by appending text
                // that starts with "\": "C:\Windows\" becomes "C:\Windows".
                int l = this.windir.LastIndexOf("\\");
                if (l != -1)
                {
                    if (l == this.windir.Length - 1)
                    {
                        this.windir = this.windir.Substring(0, this.windir.Length - 1);
                    }
                }
                // For a drive root this always applies: "C:\" becomes "C:", so appending "\Program
                // Files\..." yields "C:\Program Files\...".
                l = this.parent_windir.LastIndexOf("\\");
                if (l != -1)
                {
                    if (l == this.parent_windir.Length - 1)
                    {
                        this.parent_windir = this.parent_windir.Substring(0, this.parent_windir.Length - 1);
                    }
                }
            }
            else
            {
                // Without windir no default assembly path can be built, so the process stops here
                // before any argument is read.
                Console.WriteLine("(LEXICO) No se encuentra la variable de entorno windir.");
                Environment.Exit(1);
            }
        }
        /// <summary>
        /// Compila el código fuente recibido.<para> Se debe llamar perentoriamente este método para iniciar la compilación.</para> 
        /// </summary>
        public void compilar()
        {
            // This must be set before reconocer_parametros, which joins relative source and
            // message-file names to it; the trailing "/" lets plain concatenation form a path.
            this.path_actual = Environment.CurrentDirectory + @"/";
            // Every failure inside ends the process through errorSalida, so on return
            // nombre_archivo is a non-empty, existing ".lx" file.
            this.reconocer_parametros(pars);

            GeneradorEnsamblado generador = new GeneradorEnsamblado(this.nombre_archivo);
            generador.contiene_main = this.contiene_main;
            generador.tipo_aplicacion_compilar = this.tipo_aplicacion_compilar;
            generador.ruta_ensamblados = this.ruta_ensamblados;
            generador.path_local = this.path_actual;
            generador.es_movil = this.es_movil;
            // Messages are redirected only when /salida_mensajes was given; otherwise the
            // generator keeps its own default output.
            if ((this.nombre_archivo_salida.Length) > 0)
            {
                generador.poner_salida_por_archivo(this.nombre_archivo_salida);
            }
            generador.nombre_archivo_generado = this.nombre_archivo_generado;
            generador.equivalente_cs = this.equivalente_cs;
            generador.windir = windir;
            generador.parent_windir = parent_windir;

            // All settings must be copied onto the generator before this call starts the build.
            generador.iniciar();
        }

        /// <summary>
        /// Reconoce los parámetros pasados desde línea de comandos.
        /// </summary>
        /// <param name="pars">Arreglo con todos los parámetros pasados a la aplicación.</param>
        private void reconocer_parametros(string[] pars)
        {
            try
            {
                // The assembly path is cleared here so the /tipo handling and the final fallback
                // can tell whether /ruta_.net supplied one.
                this.ruta_ensamblados = "";
                if (pars.Length == 0)
                {
                    this.errorSalida("No se especificó archivo.");
                    return;
                }
                for (int i = 0; i < pars.Length; i++)
                {
                    bool senhal = false;
                    // Options are matched case-insensitively and ignoring surrounding spaces.
                    string temporal = pars[i].ToLower().Trim();
                    if (temporal.StartsWith("/entrada:"))
                    {
                        // The class name is lowercased along with the prefix; Remove(0, 9) strips
                        // exactly "/entrada:".
                        this.contiene_main = pars[i].ToLower().Trim();
                        this.contiene_main = this.contiene_main.Remove(0, 9);
                        senhal = true;
                    }
                    else if (temporal.StartsWith("/objetivo:"))
                    {
                        temporal = temporal.Remove(0, 10);
                        if (temporal.ToLower() == "biblioteca")
                        {
                            this.tipo_aplicacion_compilar = global::LEXICO.TipoAplicacion.biblioteca;
                        }
                        else
                            if (temporal.ToLower() == "ejecutable")
                            {
                                this.tipo_aplicacion_compilar = global::LEXICO.TipoAplicacion.ejecutable;
                            }
                            else
                            {
                                errorSalida("Valor no válido para el parámetro objetivo");
                            }
                        senhal = true;
                    }
                    else if (temporal.StartsWith("/ruta_.net:"))
                    {
                        // The original casing is kept for the path; 11 is the length of
                        // "/ruta_.net:".
                        string temporal1 = pars[i].Trim().Remove(0, 11);
                        this.ruta_ensamblados = temporal1;
                        if (this.ruta_ensamblados.Length > 0)
                        {
                            // Quote characters become spaces and the ends are trimmed:
                            // "\"C:\dir\"" becomes "C:\dir".
                            this.ruta_ensamblados = this.ruta_ensamblados.Replace('"', ' ').Trim();
                            if (!Directory.Exists(this.ruta_ensamblados))
                            {
                                this.errorSalida("No se encuentra el directorio " + this.ruta_ensamblados);
                            }
                        }
                        senhal = true;
                    }
                    else if (temporal.StartsWith("/tipo:"))
                    {
                        // The effect depends on order: the default SDK path is set here only if no
                        // /ruta_.net appeared earlier, and a later /ruta_.net overwrites it.
                        temporal = temporal.Remove(0, 6);
                        if (temporal.ToLower() == "movil")
                        {
                            this.es_movil = true;
                            if (this.ruta_ensamblados.Length == 0)
                            {
                                // The Spanish-named program folder is tried first and the English
                                // one second; the process exits if neither exists.
                                ruta_ensamblados = parent_windir + @"\Archivos de programa\Microsoft.NET\SDK\CompactFramework\v2.0\WindowsCE";
                                
                                if (!Directory.Exists(this.ruta_ensamblados))
                                {
                                    ruta_ensamblados = this.parent_windir + @"\Program Files\Microsoft.NET\SDK\CompactFramework\v2.0\WindowsCE";
                                    if (!Directory.Exists(ruta_ensamblados))
                                    {
                                        this.errorSalida("No se encuentra SDK de Compact Framework .net");
                                    }
                                }
                            }
                        }
                        else
                            if (temporal.ToLower() == "escritorio")
                            {
                                this.es_movil = false;
                                if (this.ruta_ensamblados.Length == 0)
                                {
                                    this.ruta_ensamblados = this.windir + @"\Microsoft.NET\Framework\v2.0.50727";
                                }
                            }
                            else
                            {
                                errorSalida("Valor no válido para el parámetro tipo.");
                                return;
                            }
                        senhal = true;
                    }
                    else if (temporal.StartsWith("/salida_mensajes:"))
                    {
                        // If the given name is absolute, Path.Combine returns it unchanged;
                        // otherwise it is resolved against the launch directory. 17 is the length
                        // of "/salida_mensajes:".
                        this.nombre_archivo_salida = Path.Combine(this.path_actual, pars[i].Trim().Remove(0, 17));
                        senhal = true;
                    }
                    else if (temporal.StartsWith("/salida:"))
                    {
                        // The name is neither trimmed nor lowercased; 8 is the length of
                        // "/salida:".
                        this.nombre_archivo_generado = pars[i].Remove(0, 8);
                        senhal = true;
                    }
                    else if (temporal.ToLower() == "/?")
                    {
                        this.imprimir_informacion();
                        // This stops a later errorSalida from printing the help a second time.
                        this.mostrar_info = false;
                        senhal = true;
                    }
                    else if (temporal.ToLower() == "/equivalente_c#")
                    {
                        this.equivalente_cs = true;
                        senhal = true;
                    }

                    // Any argument that matches no option is treated as the source file. It is
                    // tried as given, then relative to the launch directory. If neither exists, it
                    // is passed over.
                    if (!senhal)
                    {
                        temporal = pars[i];
                        if (!File.Exists(temporal))
                        {
                            temporal = path_actual + temporal;
                        }
                        if (File.Exists(temporal))
                        {
                            // A second existing file ends the process, so at most one source is
                            // compiled.
                            if (this.nombre_archivo.Length > 0)
                            {
                                errorSalida("Solo se puede compilar un archivo.");
                                return;
                            }
                            else
                            {
                                this.nombre_archivo = temporal;
                                FileInfo finfo = new FileInfo(this.nombre_archivo);
                                // The extension check ignores case, so ".LX" is accepted as well.
                                if (finfo.Extension.ToLower() != ".lx")
                                {
                                    errorSalida("Archivo desconocido.");
                                    return;
                                }
                            }
                        }
                    }
                }
                // When /tipo was absent, es_movil keeps its default of true, so the Compact
                // Framework SDK path is the fallback.
                if (this.ruta_ensamblados.Length == 0)
                {
                    if (this.es_movil)
                    {
                        ruta_ensamblados = parent_windir + @"\Archivos de programa\Microsoft.NET\SDK\CompactFramework\v2.0\WindowsCE";
                            
                        if (!Directory.Exists(this.ruta_ensamblados))
                        {
                            ruta_ensamblados = this.parent_windir + @"\Program Files\Microsoft.NET\SDK\CompactFramework\v2.0\WindowsCE";
                            if (!Directory.Exists(ruta_ensamblados))
                            {
                                this.errorSalida("No se encuentra SDK de Compact Framework .net");
                            }
                        }
                    }
                        else
                        {
                            this.ruta_ensamblados = this.windir + @"\Microsoft.NET\Framework\v2.0.50727";
                        }
                }
                // This also catches a run with only options or only unknown names, such as "/?"
                // alone.
                if (this.nombre_archivo.Length == 0)
                {
                    errorSalida("No se especificó un archivo.");
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message + "\n" + err.StackTrace);
                errorSalida("Error analizando parámetros de compilación");
            }

        }
        /// <summary>
        /// Escribe un mensaje de error de compilación de la aplicación y la finaliza.
        /// </summary>
        /// <param name="mensaje">Mensaje de error que se va a mostrar antes de terminar la ejecución.</param>
        private void errorSalida(string mensaje)
        {
            // Every error ends the process with exit code 1; the help follows unless /? already
            // printed it.
            Console.WriteLine("(LEXICO) ERROR: " + mensaje);
            if (this.mostrar_info)
            {
                this.imprimir_informacion();
            }
            Environment.Exit(1);
        }
        /// <summary>
        /// Escribe en consola la ayuda de la aplicación. Muestra los parámetros de compilación en consola.
        /// </summary>
        private void imprimir_informacion()
        {
            Console.WriteLine();
            Console.WriteLine("***** LEXICO 3.0 de Laboratorios JALBETRO .net 2009 *****");
            Console.WriteLine();
            Console.WriteLine("PARÁMETROS DE COMPILACIÓN");
            Console.WriteLine();
            Console.WriteLine("/entrada:<clase>" + "\t\t" + "Determina el nombre de la clase que será el\n\t\t\t\tpunto de entrada a la aplicación.\n\t\t\t\t(Por defecto toma la última clase\n\t\t\t\tencontrada que hereda de \n\t\t\t\tSystem.Windows.Forms.Form).");
            Console.WriteLine();
            Console.WriteLine("/objetivo:ejecutable" + "\t\t" + "Define que se va a compilar para generar\n\t\t\t\tun ejecutable.\n\t\t\t\t(Esta es la opción por defecto).");
            Console.WriteLine();
            Console.WriteLine("/objetivo:biblioteca" + "\t\t" + "Define que se va a compilar para generar\n\t\t\t\tuna biblioteca de clases.");
            Console.WriteLine();
            Console.WriteLine("/ruta_.net:<ubicacion>" + "\t\t" + "Establece la ubicación de los ensamblados de la\n\t\t\t\tplataforma .Net.\n\t\t\t\t(Por defecto toma:\n\t\t\t\t%windir%\\Microsoft.NET\\Framework\\v2.0.50727).");
            Console.WriteLine();
            Console.WriteLine("/tipo:escritorio" + "\t\t" + "Establece que se va a compilar una aplicación\n\t\t\t\tcompatible con Framework 2.0 (Aplicación de\n\t\t\t\tescritorio).");
            Console.WriteLine();
            Console.WriteLine("/tipo:movil" + "\t\t\t" + "Establece que se va a compilar una aplicación\n\t\t\t\tcompatible con  Compact Framework 2.0\n\t\t\t\t(Aplicación para dispositivos móviles)\n\t\t\t\tEsta es la opción por defecto.");
            Console.WriteLine();
            Console.WriteLine("/salida_mensajes:<archivo>" + "\t" + "Determina que se almacenarán en el archivo\n\t\t\t\tindicado los mensajes arrojados durante la\n\t\t\t\tcompilación.\n\t\t\t\t(Por defecto los mensajes de compilación solo\n\t\t\t\tse escriben en la consola).");
            Console.WriteLine();
            Console.WriteLine("/salida:<archivo>" + "\t\t" + "Determina el nombre del archivo a generar\n\t\t\t\t(Por defecto se genera archivo con nombre igual\n\t\t\t\tal archivo con el código fuente).");
            Console.WriteLine("/equivalente_c#" + "\t\t\t" + "Ordena generar árchivo con código\n\t\t\t\tequivalente en c#\n\t\t\t\t(Por defecto no genera código equivalente c#).");
            Console.WriteLine();
        }
    }
}
