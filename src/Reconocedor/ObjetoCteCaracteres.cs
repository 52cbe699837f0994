/*
 * Checks whether a whole string is a single double-quoted text constant, by recursive descent over
 * its characters. reconocer appends a '$' end marker, resets the cursor state and calls
 * ntobjetoctecaracteres. That method takes the opening quote, lets ntexpresion and ntrestoe walk
 * the body one character per recursion level, then requires the closing quote. The body may hold
 * digits, ASCII and Spanish letters, a fixed set of punctuation and backslash escapes. Each nt
 * method returns -1 on a match or its own error number otherwise, and callers pass the first error
 * up. Body characters are pushed onto pila, and an escape is stored as the character after the
 * backslash.
 */
using System;
using System.Collections;


namespace Reconocedor
{

	/// <summary>
	/// Objeto que reconoce una constante de caracteres: texto entre comillas con digitos, letras, simbolos y caracteres de escape
	/// </summary>
	
	public class ObjetoCteCaracteres
	{
		
		/// <summary>
		/// Past the end of caracteres x keeps its last value, the appended '$'.
		/// </summary>
		private char x;//Variable que almacena el caracter actual que se lee
		private string  texto;
		/// <summary>
		/// Body characters in reading order; the delimiting quotes and the backslash of an escape
		/// are not pushed.
		/// </summary>
		private System.Collections.ArrayList pila;
		private char[] caracteres;
		/// <summary>
		/// Index of x in caracteres; it is -1 until the first leer.
		/// </summary>
		private int pos; // Posicion del caracter actual.
		
		
		
		/// <summary>
		/// Only stores the text; caracteres and pila are built by reconocer, which has to run
		/// before leer or any nt method can be used.
		/// </summary>
		public ObjetoCteCaracteres(string  text)
		{
			//Inicializa el texto que se va leer
			texto = text;
		}
		
		
		private void  leer()
		{
			//Lee el caractere actual del texto
			pos++;
			// Past the end x is left unchanged instead of indexing out of range, while pos keeps
			// counting.
			if (pos < caracteres.Length)
				x = caracteres[pos];
		}
		
		
		private void  apilar(char caracter)
		{
			pila.Add(caracter);
		}
		
		
		/// <summary>
		/// Joins pila into one console line in push order, then clears it; for the body a\n it
		/// prints an, because the escape stored only n.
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
			// The '$' marker stops ntrestoe on an unterminated constant; '$' is not in the symbol
			// set, so a literal '$' inside the quotes is rejected as well.
			texto += "$";
			caracteres = texto.ToCharArray();
			// pila is rebuilt on each call, so it holds only the body read by the latest
			// reconocer.
			pila = new System.Collections.ArrayList();
			
			//lee el primer caracter del texto a reconocer
			leer();
			int r = ntobjetoctecaracteres();
			// The closing quote must be followed directly by the appended marker: "ab"c ends on
			// 'c', and "ab"$ ends on a '$' at pos 4 while the marker is at 5, so both give 1.
			if (x == '$' && r == - 1 && pos == caracteres.Length - 1)
			{
				return - 1;
			}
			else
			{
				return 1;
			}
		}
		
		
		public int  ntobjetoctecaracteres()
		{
			
			int valor_rt = - 1;
			try
			{
				
				// The opening quote is consumed but not pushed.
				if (x == '"')
				{
					leer();
					// ntexpresion returns -1 only after stopping, without consuming it, at a
					// quote, which is then consumed below as the closing one. Trace for the body
					// a\n: 'a' is pushed, the backslash is skipped, 'n' is pushed and ntrestoe
					// stops on the quote.
					valor_rt = ntexpresion();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					if (x == '"')
					{
						leer();
						
						return valor_rt;
					}
					else
					{
						
						return 0;
					}
				}
				else
				{
					
					return 0;
				}
			}
			catch (System.Exception e)
			{
				// Any exception is printed and mapped to 0, the same code as a missing opening or
				// closing quote.
				System.Console.WriteLine(e.Message);
				return 0;
			}
		}
		
		
		/// <summary>
		/// Same branches as ntrestoe but with error 1 instead of 2, so a failure on the first body
		/// character can be told apart from a later one. A quote here means the empty constant "",
		/// which is accepted.
		/// </summary>
		public int  ntexpresion()
		{
			int valor_rt = - 1;
			try
			{
				
				// Each branch lets a helper consume one character and, if it matched, continues
				// with ntrestoe for the rest of the body.
				if (x == '0' || x == '1' || x == '2' || x == '3' || x == '4' || x == '5' || x == '6' || x == '7' || x == '8' || x == '9')
				{
					valor_rt = ntdigito();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					valor_rt = ntrestoe();
					
					return valor_rt;
				}
				else if (x == 'A' || x == 'B' || x == 'C' || x == 'D' || x == 'E' || x == 'F' || x == 'G' || x == 'H' || x == 'I' || x == 'J' || x == 'K' || x == 'L' || x == 'M' || x == 'N' || x == 'Ñ' || x == 'O' || x == 'P' || x == 'Q' || x == 'R' || x == 'S' || x == 'T' || x == 'U' || x == 'V' || x == 'W' || x == 'X' || x == 'Y' || x == 'Z' || x == 'a' || x == 'b' || x == 'c' || x == 'd' || x == 'e' || x == 'f' || x == 'g' || x == 'h' || x == 'i' || x == 'j' || x == 'k' || x == 'l' || x == 'm' || x == 'n' || x == 'ñ' || x == 'o' || x == 'p' || x == 'q' || x == 'r' || x == 's' || x == 't' || x == 'u' || x == 'v' || x == 'w' || x == 'x' || x == 'y' || x == 'z' || x == 'Á' || x == 'É' || x == 'Í' || x == 'Ó' || x == 'Ú' || x == 'á' || x == 'é' || x == 'í' || x == 'ó' || x == 'ú')
				{
					// The letter set is A to Z and a to z plus Ñ, ñ and the five vowels with an
					// acute accent in both cases; any other letter, such as ü, falls to the final
					// else.
					valor_rt = ntletra();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					valor_rt = ntrestoe();
					
					return valor_rt;
				}
				else if (x == ' ' || x == '!' || x == '#' || x == '%' || x == '&' || x == '(' || x == ')' || x == '*' || x == '+' || x == ',' || x == '-' || x == '.' || x == '/' || x == ':' || x == ';' || x == '<' || x == '=' || x == '>' || x == '?' || x == '@' || x == '[' || x == ']' || x == '^' || x == '_' || x == '`' || x == '{' || x == '|' || x == '}' || x == '~')
				{
					// The symbol set excludes the quote, the apostrophe, the backslash, '$', tab
					// and line breaks; an apostrophe can only appear through an escape.
					valor_rt = ntsimbolo();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					valor_rt = ntrestoe();
					
					return valor_rt;
				}
				else if (x == '\\')
				{
					// A backslash is handled by ntcaracterescape, which consumes it together with
					// the character after it.
					valor_rt = ntcaracterescape();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					valor_rt = ntrestoe();
					
					return valor_rt;
				}
				else if (x == '"')
				{
					
					return valor_rt;
				}
				else
				{
					
					// A tab, a line break or the marker itself fails here; for a lone opening
					// quote x is already '$', so the result is 1.
					return 1;
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e.Message);
				return 1;
			}
		}
		
		
		/// <summary>
		/// Consumes one body character and calls itself, so the recursion depth equals the body
		/// length; it stops without consuming at the quote that closes the constant. Reaching the
		/// marker means the closing quote is missing and gives 2.
		/// </summary>
		public int  ntrestoe()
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
					// Trace for the body ab: ntexpresion pushes a, this call pushes b and
					// recurses, and the next call sees the quote and returns -1 back up the chain.
					valor_rt = ntrestoe();
					
					return valor_rt;
				}
				else if (x == 'A' || x == 'B' || x == 'C' || x == 'D' || x == 'E' || x == 'F' || x == 'G' || x == 'H' || x == 'I' || x == 'J' || x == 'K' || x == 'L' || x == 'M' || x == 'N' || x == 'Ñ' || x == 'O' || x == 'P' || x == 'Q' || x == 'R' || x == 'S' || x == 'T' || x == 'U' || x == 'V' || x == 'W' || x == 'X' || x == 'Y' || x == 'Z' || x == 'a' || x == 'b' || x == 'c' || x == 'd' || x == 'e' || x == 'f' || x == 'g' || x == 'h' || x == 'i' || x == 'j' || x == 'k' || x == 'l' || x == 'm' || x == 'n' || x == 'ñ' || x == 'o' || x == 'p' || x == 'q' || x == 'r' || x == 's' || x == 't' || x == 'u' || x == 'v' || x == 'w' || x == 'x' || x == 'y' || x == 'z' || x == 'Á' || x == 'É' || x == 'Í' || x == 'Ó' || x == 'Ú' || x == 'á' || x == 'é' || x == 'í' || x == 'ó' || x == 'ú')
				{
					valor_rt = ntletra();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					valor_rt = ntrestoe();
					
					return valor_rt;
				}
				else if (x == ' ' || x == '!' || x == '#' || x == '%' || x == '&' || x == '(' || x == ')' || x == '*' || x == '+' || x == ',' || x == '-' || x == '.' || x == '/' || x == ':' || x == ';' || x == '<' || x == '=' || x == '>' || x == '?' || x == '@' || x == '[' || x == ']' || x == '^' || x == '_' || x == '`' || x == '{' || x == '|' || x == '}' || x == '~')
				{
					valor_rt = ntsimbolo();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					valor_rt = ntrestoe();
					
					return valor_rt;
				}
				else if (x == '\\')
				{
					valor_rt = ntcaracterescape();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					valor_rt = ntrestoe();
					
					return valor_rt;
				}
				else if (x == '"')
				{
					
					// Returns -1 without leer, leaving the closing quote for ntobjetoctecaracteres
					// to consume.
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
		
		
		/// <summary>
		/// Consumes the backslash without pushing it, then ntrestoce checks and pushes the
		/// character after it; a backslash right before the marker makes ntrestoce see '$' and
		/// return 4.
		/// </summary>
		public int  ntcaracterescape()
		{
			int valor_rt = - 1;
			try
			{
				
				if (x == '\\')
				{
					leer();
					valor_rt = ntrestoce();
					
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
		/// Accepts six escapes: \', \", \r, \n, \t and \\. The letter itself is pushed, not the
		/// control character it names, so \n leaves n in pila. An escaped quote is consumed here
		/// and therefore does not close the constant; any other character after a backslash, such
		/// as x, gives 4.
		/// </summary>
		public int  ntrestoce()
		{
			int valor_rt = - 1;
			try
			{
				
				if (x == '\'')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '"')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'r')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'n')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 't')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '\\')
				{
					apilar(x);
					leer();
					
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
		
		
		/// <summary>
		/// Pushes and consumes one digit; the ten branches differ only in the character compared,
		/// and a non-digit gives 5.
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
		/// Pushes and consumes one letter from the same set that ntexpresion and ntrestoe test. A
		/// new letter has to be added to all three lists: if it is missing here it fails with 6,
		/// and if it is missing there it is never routed here.
		/// </summary>
		public int  ntletra()
		{
			int valor_rt = - 1;
			try
			{
				
				if (x == 'A')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'B')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'C')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'D')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'E')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'F')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'G')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'H')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'I')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'J')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'K')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'L')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'M')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'N')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'Ñ')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'O')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'P')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'Q')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'R')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'S')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'T')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'U')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'V')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'W')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'X')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'Y')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'Z')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'a')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'b')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'c')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'd')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'e')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'f')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'g')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'h')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'i')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'j')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'k')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'l')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'm')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'n')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'ñ')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'o')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'p')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'q')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'r')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 's')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 't')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'u')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'v')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'w')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'x')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'y')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'z')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'Á')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'É')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'Í')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'Ó')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'Ú')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'á')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'é')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'í')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'ó')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'ú')
				{
					apilar(x);
					leer();
					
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
		
		
		/// <summary>
		/// Pushes and consumes one punctuation character, including the space. This set has to
		/// match the symbol lists in ntexpresion and ntrestoe, otherwise a character either fails
		/// here with 7 or is never routed here.
		/// </summary>
		public int  ntsimbolo()
		{
			int valor_rt = - 1;
			try
			{
				
				if (x == ' ')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '!')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '#')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '%')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '&')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '(')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == ')')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '*')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '+')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == ',')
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
				else if (x == '.')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '/')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == ':')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == ';')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '<')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '=')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '>')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '?')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '@')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '[')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == ']')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '^')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '_')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '`')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '{')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '|')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '}')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '~')
				{
					apilar(x);
					leer();
					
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
	}
}
