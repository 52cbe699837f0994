/*
 * Checks LEXICO arrays: one shared program holds an array field, a local array that grows and a
 * two-dimensional parameter. Each test calls one of its methods through Compilacion.Llamar, which
 * compiles prog.lx only on the first call.
 */
using Xunit;

namespace LEXICO.Tests
{
    public class ArreglosTests
    {
        static readonly Compilacion prueba = new Compilacion("prog.lx", @"clase Agenda
{
privados:
	el objeto nombres[2] es un caracter
publicos:
	mensajes:
		guardar(entra n es un caracter) es_funcion caracter
		{
			copie n en nombres[1]
			retornar nombres[1] # nombres[0]
		}
}
clase Prueba
{
publicos:
	mensajes:
		crecer es_funcion caracter
		{
			el objeto v[2] es un caracter
			copie 4 en v.tamaño
			copie ""x"" en v[3]
			retornar v[3]
		}
		sumar(entra m[,] es una cantidad) es_funcion cantidad
		{
			el objeto s es una cantidad
			el objeto i es una cantidad
			el objeto j es una cantidad
			variando i desde 0 hasta 1 haga
			{
				variando j desde 0 hasta 1 haga
				{
					copie s + m[i, j] en s
				}
			}
			retornar s
		}
		probar es_funcion cantidad
		{
			el objeto a[2, 2] es una cantidad
			copie 1 en a[0, 0]
			copie 2 en a[0, 1]
			copie 3 en a[1, 0]
			copie 4 en a[1, 1]
			retornar sumar(a)
		}
}
");

        [Fact]
        public void Un_arreglo_atributo_tiene_sus_elementos()
        {
            Assert.Equal("ana", prueba.Llamar("Agenda", "guardar", "ana"));
        }

        [Fact]
        public void Un_arreglo_redimensionado_tiene_sus_elementos()
        {
            // v is declared with 2 elements, so writing v[3] relies on the earlier copy of 4 into
            // v.tamaño.
            Assert.Equal("x", prueba.Llamar("Prueba", "crecer"));
        }

        [Fact]
        public void Un_parametro_de_dos_dimensiones()
        {
            // The 2×2 array holds 1, 2, 3 and 4, and sumar's nested loops add them up to 10.
            Assert.Equal("10", prueba.Llamar("Prueba", "probar"));
        }
    }
}
