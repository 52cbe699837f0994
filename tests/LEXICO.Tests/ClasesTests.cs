/*
 * Checks classes, parameters, namespaces, events and included files in compiled LEXICO code. The
 * shared program is compiled once into prog.dll by the first Llamar call. The two include tests
 * build their own folders, since they need several source files and, in one case, a library
 * compiled beforehand.
 */
using System.IO;
using Xunit;

namespace LEXICO.Tests
{
    public class ClasesTests
    {
        static readonly Compilacion prueba = new Compilacion("prog.lx", @"espaciodenombres Utilidades
{
clase Formato
{
publicos:
	mensajes:
		etiqueta(entra t es un caracter) es_funcion caracter exclusivo
		{
			retornar ""["" # t # ""]""
		}
}
}
espaciodenombres Externo
{
	espaciodenombres Interno
	{
		clase Util
		{
		publicos:
			mensajes:
				triple(entra n es una cantidad) es_funcion cantidad
				{
					retornar n * 3
				}
		}
	}
}
clase Boton
{
publicos:
	el objeto Cambio es un evento
	mensajes:
		avisar es_funcion cantidad
		{
			el objeto e es un EventArgs
			Boton.publicar(Cambio, e)
			retornar 1
		}
}
clase Prueba
{
publicos:
	mensajes:
		saludo(entra n es un caracteres) es_funcion caracteres
		{
			retornar ""hola "" # n
		}
		doble(entra n es una cantidad, sale r es una cantidad)
		{
			copie n * 2 en r
		}
		usar_doble(entra n es una cantidad) es_funcion cantidad
		{
			el objeto x es una cantidad
			doble(n, entra x)
			retornar x
		}
		raiz es_funcion cantidad
		{
			el objeto r es una cantidad
			copie System.Math.Sqrt(16) en r
			retornar r
		}
		marcar es_funcion caracter
		{
			retornar Utilidades.Formato.etiqueta(""x"")
		}
		usar_util es_funcion cantidad
		{
			el objeto u es un Util
			retornar u.triple(5)
		}
}
");

        [Fact]
        public void Los_tipos_en_plural()
        {
            Assert.Equal("hola mundo", prueba.Llamar("Prueba", "saludo", "mundo"));
        }

        [Fact]
        public void Un_parametro_de_salida_toma_su_valor()
        {
            // usar_doble hands x to doble's sale parameter r, which receives 7 * 2, so x comes
            // back as 14.
            Assert.Equal("14", prueba.Llamar("Prueba", "usar_doble", 7));
        }

        [Fact]
        public void Un_metodo_exclusivo_con_su_espacio_de_nombres()
        {
            Assert.Equal("4", prueba.Llamar("Prueba", "raiz"));
            // Formato.etiqueta is marked exclusivo and is called through its namespace with no
            // object, giving "[" # "x" # "]".
            Assert.Equal("[x]", prueba.Llamar("Prueba", "marcar"));
        }

        [Fact]
        public void Espacios_de_nombres_anidados_y_seguidos()
        {
            // Util is declared in Interno inside Externo, yet usar_util names it unqualified;
            // triple(5) gives 15.
            Assert.Equal("15", prueba.Llamar("Prueba", "usar_util"));
        }

        [Fact]
        public void Publicar_un_evento_sin_manejadores()
        {
            // No handler is ever attached to Cambio, so this passes only if publishing to it still
            // lets avisar return 1.
            Assert.Equal("1", prueba.Llamar("Boton", "avisar"));
        }

        [Fact]
        public void Incluir_una_biblioteca_de_LEXICO()
        {
            Compilacion c = new Compilacion("lib.lx", @"clase Mate
{
publicos:
	mensajes:
		doble(entra n es una cantidad) es_funcion cantidad
		{
			retornar n * 2
		}
}
", "otro.lx", @"incluya ""lib.dll"", ""prog.lx""
clase Otro
{
}
", "prog.lx", @"incluya ""lib.dll"", ""otro.lx""
clase Uso
{
publicos:
	mensajes:
		probar es_funcion cantidad
		{
			el objeto n es una cantidad(21)
			el objeto m es un ENlib.Mate
			retornar m.doble(n)
		}
}
");
            // lib.dll has to exist before Llamar compiles prog.lx, which includes it, and Llamar's
            // assembly resolver then loads it from the same folder. otro.lx and prog.lx include
            // each other, and the test expects that to compile.
            Assert.Contains("(LEXICO) Compilación exitosa", c.Compilar("lib.lx", "/objetivo:biblioteca", "/tipo:escritorio"));
            Assert.Equal("42", c.Llamar("Uso", "probar"));
        }

        [Fact]
        public void Sinonimos_con_incluya()
        {
            Compilacion c = new Compilacion("otro.lx", @"clase Otro
{
publicos:
	mensajes:
		valor es_funcion cantidad
		{
			retornar 42
		}
}
", "prog.lx", @"sinónimos { ""clase"" ""class"", ""retornar"" ""return"" }
incluya ""otro.lx""
class Uso
{
publicos:
	mensajes:
		probar es_funcion cantidad
		{
			el objeto o es un Otro
			return o.valor
		}
}
");
            Assert.Equal("42", c.Llamar("Uso", "probar"));
        }
    }
}
