/*
 * Checks LEXICO's command line: output kinds and names, the message log, the SDK path, the entry
 * form, help and input errors. Each test writes its sources into a fresh folder through
 * Compilacion, runs the compiler, and inspects its printed text, its exit code or the files it
 * leaves there.
 */
using System.IO;
using Xunit;

namespace LEXICO.Tests
{
    public class LineaDeComandosTests
    {
        const string calculadora = @"clase Calculadora
{
publicos:
	mensajes:
		factorial(entra n es una cantidad) es_funcion cantidad
		{
			el objeto r es una cantidad(1)
			el objeto i es una cantidad
			variando i desde 1 hasta n haga
			{
				copie r * i en r
			}
			retornar r
		}
}
";
        const string tarea = @"tarea
{
	el objeto c es una Calculadora
	muestre ""5! = "", c.factorial(5)
}
";
        const string dos_formas = @"clase Primera derivada_de Form
{
}
clase Segunda derivada_de Form
{
}
";

        [Fact]
        public void Una_tarea_de_escritorio_compila_a_un_exe()
        {
            Compilacion c = new Compilacion("hola.lx", calculadora + tarea);
            Assert.Contains("(LEXICO) Compilación exitosa", c.Compilar("hola.lx", "/tipo:escritorio"));
            Assert.True(File.Exists(c.Ruta("hola.exe")));
        }

        [Fact]
        public void Una_biblioteca_calcula_lo_que_dice_su_codigo()
        {
            Compilacion c = new Compilacion("prog.lx", calculadora);
            // factorial(5) multiplies r = 1 by 1 through 5, giving 120.
            Assert.Equal("120", c.Llamar("Calculadora", "factorial", 5));
        }

        [Fact]
        public void Las_opciones_de_salida_escriben_sus_archivos()
        {
            Compilacion c = new Compilacion("prog.lx", calculadora + tarea);
            string salida = c.Compilar("prog.lx", "/tipo:escritorio", "/equivalente_c#", "/salida:otro.exe", "/salida_mensajes:Registro.txt");
            Assert.Contains("(LEXICO) Compilación exitosa", salida);
            Assert.True(File.Exists(c.Ruta("otro.exe")));
            // /salida replaces the default name, so prog.exe must not appear; /equivalente_c#
            // still writes prog.cs, named after the source.
            Assert.False(File.Exists(c.Ruta("prog.exe")));
            Assert.Contains("public class Calculadora", File.ReadAllText(c.Ruta("prog.cs")));
            // The message file must hold exactly what was printed, apart from surrounding
            // whitespace; the second run shows that an absolute path is also accepted.
            Assert.Equal(salida.Trim(), File.ReadAllText(c.Ruta("Registro.txt")).Trim());
            c.Compilar("prog.lx", "/tipo:escritorio", "/salida_mensajes:" + c.Ruta("Absoluto.txt"));
            Assert.Contains("(LEXICO) Compilación exitosa", File.ReadAllText(c.Ruta("Absoluto.txt")));
        }

        [Fact]
        public void Movil_compila_con_la_ruta_del_sdk()
        {
            Compilacion c = new Compilacion("prog.lx", calculadora + tarea);
            // No /tipo is given here; only the folder of the stub framework is passed through
            // /ruta_.net.
            Assert.Contains("(LEXICO) Compilación exitosa", c.Compilar("prog.lx", "/ruta_.net:" + Compilacion.ruta_net));
            Assert.True(File.Exists(c.Ruta("prog.exe")));
        }

        [Fact]
        public void Entrada_elige_la_forma_que_lleva_Main()
        {
            Compilacion c = new Compilacion("prog.lx", dos_formas);
            Assert.Contains("(LEXICO) Compilación exitosa", c.Compilar("prog.lx", "/tipo:escritorio", "/entrada:Primera", "/equivalente_c#"));
            string cs = File.ReadAllText(c.Ruta("prog.cs"));
            Assert.Contains("Application.Run(new Primera())", cs);
            // Both classes derive from Form, and only the one named by /entrada is started in the
            // generated C#.
            Assert.DoesNotContain("Application.Run(new Segunda())", cs);
        }

        [Fact]
        public void La_ayuda_y_los_errores_de_entrada_dan_su_mensaje()
        {
            Compilacion c = new Compilacion("prog.txt", tarea, "malo.lx", "tarea\n{\n\tmuestre \"a\"\n\tcopie en\n}\n",
                "signo.lx", calculadora + "!\n" + tarea, "dolar.lx", "tarea\n{\n\tel objeto a$b es una cantidad\n}\n");
            Assert.Contains("/salida_mensajes:<archivo>", c.Compilar("/?"));
            Assert.Contains("(LEXICO) ERROR: No se especificó un archivo.", c.Compilar("falta.lx", "/tipo:escritorio"));
            Assert.Contains("(LEXICO) ERROR: Archivo desconocido.", c.Compilar("prog.txt", "/tipo:escritorio"));
            Assert.Contains("en la línea 4", c.Compilar("malo.lx", "/tipo:escritorio"));
            Assert.Equal(1, c.codigo_salida);
            Assert.Contains("No se esperaba \"!\" en la línea 16", c.Compilar("signo.lx", "/tipo:escritorio"));
            Assert.Contains("No se esperaba \"a$b\"", c.Compilar("dolar.lx", "/tipo:escritorio"));
        }
    }
}
