/*
 * Checks whether a whole string is a numeric constant by recursive descent over its characters: an
 * optional leading sign, then digits with an optional decimal point (digits may be missing on one
 * side of the point but not on both), then optionally 'e' followed by a signed or unsigned
 * integer. reconocer appends a '$' end marker, resets the shared cursor state (pos, x, caracteres,
 * pila) and calls ntobjetoctecantidad. From there each nt method tests x, advances with leer and
 * hands off to the next rule. Every nt method returns -1 when its rule matched and otherwise its
 * own error number, which each caller passes straight up. Signs and digits are pushed onto pila as
 * they are consumed; '.' and 'e' are not.
 */
using System;



namespace Reconocedor
{
	/// <summary>
	/// Objeto que reconoce la expresion regular, constante_cantidad :
	///		( digito* . digito+ | digito+ . digito* | digito+ )(e) | ( + | - ) e
	/// </summary>
	
	public class ObjectoCteCantidad
	{
		
		/// <summary>
		/// Once leer runs past the end of caracteres, x keeps its last value, which is the appended
		/// '$'.
		/// </summary>
		private char x;//Variable que almacena el caracter actual que se lee
		private string  texto;
		/// <summary>
		/// Holds the consumed signs and digits in reading order.
		/// </summary>
		private System.Collections.ArrayList pila;
		private char[] caracteres;
		/// <summary>
		/// Index of x in caracteres; it is -1 until the first leer.
		/// </summary>
		private int pos; // Posicion del caracter actual.
		
		
		
		public ObjectoCteCantidad(string  text)
		{
			//Inicializa el texto que se va leer
			texto = text;
		}
		
		
		private void  leer()
		{
			//Lee el caractere actual del texto
			pos++;
			// Past the end x is left unchanged instead of indexing out of range, while pos still
			// advances.
			if (pos < caracteres.Length)
				x = caracteres[pos];
		}
		
		
		private void  apilar(char caracter)
		{
			pila.Add(caracter);
		}
		
		
		/// <summary>
		/// Writes the pushed characters as one console line in push order, then empties pila.
		/// </summary>
		private void  desapilar()
		{
			//imprime la lista en caracteres de los valores existentes actualmente en la pila
			System.String cad = "";
			for (int i = 0; i < pila.Count; i++)
			{
				char caracter = (char) pila[i];
				cad += caracter.ToString();
			}
			pila.Clear();
			System.Console.WriteLine(cad);
		}
		
		
		//inico de metodo reconocedor
		public int  reconocer()
		{
			pos = - 1;
			// The '$' marker is the lookahead that ends every digit run and the optional exponent.
			texto += "$";
			caracteres = texto.ToCharArray();
			pila = new System.Collections.ArrayList();
			
			//lee el primer caracter del texto a reconocer
			leer();
			int r = ntobjetoctecantidad();
			// All three conditions are needed: for "5$7" the rules stop at the inner '$' and
			// return -1, but pos is 1 instead of 3, so the input is rejected. The caller gets -1
			// for accepted and 1 for rejected, not the inner error number.
			if (x == '$' && r == - 1 && pos == caracteres.Length - 1)
			{
				return - 1;
			}
			else
			{
				return 1;
			}
		}
		
		
		public int  ntobjetoctecantidad()
		{
			
			int valor_rt = - 1;
			try
			{
				
				// Only these characters can start a constant; anything else, including the '$' of
				// an empty input, gives 0.
				if (x == '+' || x == '-' || x == '0' || x == '1' || x == '2' || x == '3' || x == '4' || x == '5' || x == '6' || x == '7' || x == '8' || x == '9'  || x == '.')
				{
					// Inside this guard ntsigno always returns -1: it consumes a leading '+' or
					// '-' and leaves a digit or '.' for ntnumdecimal.
					valor_rt = ntsigno();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					valor_rt = ntnumdecimal();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					// Trace for "-3.5e+2": ntsigno takes '-', ntnumdecimal takes 3, '.', 5 and
					// stops at 'e', then ntrestooct takes 'e' and the integer +2, ending on '$'.
					valor_rt = ntrestooct();
					
					return valor_rt;
				}
				else
				{
					
					return 0;
				}
			}
			catch (System.Exception e)
			{
				// Any exception is printed and turned into this rule's error number.
				System.Console.WriteLine(e.Message);
				return 0;
			}
		}
		
		
		public int  ntrestooct()
		{
			int valor_rt = - 1;
			try
			{
				
				// The exponent is optional: only 'e' or the end marker may follow the number, so a
				// second point, as in "1.2.3", gives 1.
				if (x == 'e')
				{
					leer();
					valor_rt = ntentero();
					
					return valor_rt;
				}
				else if (x == '$')
				{
					
					return valor_rt;
				}
				else
				{
					
					return 1;
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e.Message);
				return 1;
			}
		}
		
		
		public int  ntsigno()
		{
			int valor_rt = - 1;
			try
			{
				
				if (x == '+')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '-')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '0' || x == '1' || x == '2' || x == '3' || x == '4' || x == '5' || x == '6' || x == '7' || x == '8' || x == '9'  || x == '.')
				{
					
					return valor_rt;
				}
				else
				{
					
					return 2;
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e.Message);
				return 2;
			}
		}
		
		
		public int  ntentero()
		{
			int valor_rt = - 1;
			try
			{
				
				// After 'e' an optional sign must be followed by at least one digit; for "1e+"
				// ntsigno takes '+' and ntenterosinsigno then fails with 4 on '$'.
				if (x == '+' || x == '-' || x == '0' || x == '1' || x == '2' || x == '3' || x == '4' || x == '5' || x == '6' || x == '7' || x == '8' || x == '9')
				{
					valor_rt = ntsigno();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					valor_rt = ntenterosinsigno();
					
					return valor_rt;
				}
				else
				{
					
					return 3;
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e.Message);
				return 3;
			}
		}
		
		
		/// <summary>
		/// Consumes a digit run one digit per call, recursing through ntrestoess, so stack depth
		/// grows with the number of digits.
		/// </summary>
		public int  ntenterosinsigno()
		{
			int valor_rt = - 1;
			try
			{
				
				if (x == '0' || x == '1' || x == '2' || x == '3' || x == '4' || x == '5' || x == '6' || x == '7' || x == '8' || x == '9')
				{
					valor_rt = ntdigito();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					valor_rt = ntrestoess();
					
					return valor_rt;
				}
				else
				{
					
					return 4;
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e.Message);
				return 4;
			}
		}
		
		
		public int  ntrestoess()
		{
			int valor_rt = - 1;
			try
			{
				
				// '$', '.' and 'e' end a digit run without being consumed; any other character
				// gives 5, so "12a" fails here.
				if (x == '0' || x == '1' || x == '2' || x == '3' || x == '4' || x == '5' || x == '6' || x == '7' || x == '8' || x == '9')
				{
					valor_rt = ntenterosinsigno();
					
					return valor_rt;
				}
				else if (x == '$' || x == '.'  || x == 'e')
				{
					
					return valor_rt;
				}
				else
				{
					
					return 5;
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e.Message);
				return 5;
			}
		}
		
		
		/// <summary>
		/// Two shapes: digits with an optional fraction through ntrestond, or a leading '.' that
		/// must be followed by at least one digit, so "." alone fails with 4.
		/// </summary>
		public int  ntnumdecimal()
		{
			int valor_rt = - 1;
			try
			{
				
				if (x == '0' || x == '1' || x == '2' || x == '3' || x == '4' || x == '5' || x == '6' || x == '7' || x == '8' || x == '9')
				{
					valor_rt = ntenterosinsigno();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					valor_rt = ntrestond();
					
					return valor_rt;
				}
				else if (x == '.' )
				{
					leer();
					valor_rt = ntenterosinsigno();
					
					return valor_rt;
				}
				else
				{
					
					return 6;
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e.Message);
				return 6;
			}
		}
		
		
		public int  ntrestond()
		{
			int valor_rt = - 1;
			try
			{
				
				// The fraction after a point may be empty because ntrestoess accepts '$' or 'e' at
				// once, so "12." and "12.e3" are both accepted.
				if (x == '.')
				{
					leer();
					valor_rt = ntrestoess();
					
					return valor_rt;
				}
				else if (x == 'e' || x == '$')
				{
					
					return valor_rt;
				}
				else
				{
					
					return 7;
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e.Message);
				return 7;
			}
		}
		
		
		/// <summary>
		/// Pushes and consumes one digit; the ten branches differ only in the character compared,
		/// and a non-digit gives 8.
		/// </summary>
		public int  ntdigito()
		{
			int valor_rt = - 1;
			try
			{
				
				if (x == '0')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '1')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '2')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '3')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '4')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '5')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '6')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '7')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '8')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '9')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else
				{
					
					return 8;
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e.Message);
				return 8;
			}
		}
	}
}
