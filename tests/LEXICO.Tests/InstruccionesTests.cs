/*
 * Checks LEXICO statements (mientras, variando, casos, # concatenation and signed operands) by
 * calling methods of one shared program. One more run must fail when the generated code does not
 * compile.
 */
using Xunit;

namespace LEXICO.Tests
{
    public class InstruccionesTests
    {
        static readonly Compilacion prueba = new Compilacion("prog.lx", @"clase Prueba
{
publicos:
	mensajes:
		sumar es_funcion cantidad
		{
			el objeto s es una cantidad
			el objeto v es una cantidad(1)
			mientras v <= 4 haga
			{
				copie s + v en s
				copie v + 1 en v
			}
			retornar s
		}
		impares es_funcion cantidad
		{
			el objeto s es una cantidad
			el objeto i es una cantidad
			variando i desde 1 hasta 9 con 2 haga
			{
				copie s + i en s
			}
			retornar s
		}
		unir es_funcion caracter
		{
			el objeto a es una cantidad(7)
			el objeto b es una cantidad(2)
			el objeto r es un caracter
			copie a # b en r
			retornar r
		}
		restar es_funcion cantidad
		{
			el objeto a es una cantidad
			copie 3 - -2 en a
			retornar a
		}
		elegir(entra n es una cantidad) es_funcion caracter
		{
			el objeto r es un caracter
			casos de n:
				caso 1: { copie ""uno"" en r } salte
				caso 2: { copie ""dos"" en r } salte
				otros: { copie ""otro"" en r }
			retornar r
		}
}
");

        [Fact]
        public void Mientras_repite_mientras_se_cumple()
        {
            // s starts without a value and the loop adds v from 1 to 4: 1 + 2 + 3 + 4 = 10.
            Assert.Equal("10", prueba.Llamar("Prueba", "sumar"));
        }

        [Fact]
        public void Un_error_de_NET_si_falla_la_compilacion()
        {
            // The text given to Xibalbá.Uku_Pacha is not valid C#, so the failure is expected from
            // the .NET compiler, and the run must exit with 1 without claiming success.
            Compilacion c = new Compilacion("prog.lx", "tarea\n{\n\tXibalbá.Uku_Pacha(\"int x = ;\")\n}\n");
            string salida = c.Compilar("prog.lx", "/tipo:escritorio");
            Assert.Contains("(LEXICO) ERRORES .NET:", salida);
            Assert.Equal(1, c.codigo_salida);
            Assert.DoesNotContain("Compilación exitosa", salida);
        }

        [Fact]
        public void Variando_avanza_con_su_paso()
        {
            // With step 2, i takes 1, 3, 5, 7 and 9, which sum to 25.
            Assert.Equal("25", prueba.Llamar("Prueba", "impares"));
        }

        [Fact]
        public void Numeral_concatena()
        {
            // # joins the two cantidades as text, so 7 and 2 give "72" rather than 9.
            Assert.Equal("72", prueba.Llamar("Prueba", "unir"));
        }

        [Fact]
        public void Un_signo_tras_un_operador()
        {
            // The minus right after the binary minus is read as a sign: 3 - (-2) = 5.
            Assert.Equal("5", prueba.Llamar("Prueba", "restar"));
        }

        [Fact]
        public void Casos_elige_su_caso_u_otros()
        {
            Assert.Equal("uno", prueba.Llamar("Prueba", "elegir", 1));
            Assert.Equal("dos", prueba.Llamar("Prueba", "elegir", 2));
            Assert.Equal("otro", prueba.Llamar("Prueba", "elegir", 7));
        }
    }
}
