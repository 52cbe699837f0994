/*
 * Recognizes a name made of one letter followed by any mix of letters, digits and underscores,
 * working character by character through recursive descent. reconocer appends a '$' sentinel,
 * resets the position and reads the first character. ntnombre and ntrestonombre then pick a branch
 * by the current character x, while ntletra and ntdigito push the matched character onto pila and
 * advance. Each rule returns -1 on success or its own code (0 nombre, 1 restonombre, 2 digito, 3
 * letra), and reconocer folds the outcome into -1 for accepted or 1 for rejected. Accepted letters
 * are A to Z, a to z, Ñ and ñ, and the vowels with acute accent or diaeresis in both cases.
 */
using System;
using System.Collections;

namespace Reconocedor
{
	public class Nombre
	{
		/// <summary>
		/// Current character; it keeps its last value once pos passes the end of caracteres.
		/// </summary>
		char x;
		string texto;
		/// <summary>
		/// Collects the letters and digits consumed so far; underscores are skipped by
		/// ntrestonombre and never pushed.
		/// </summary>
		ArrayList pila;
		char[] caracteres;
		/// <summary>
		/// Index of x in caracteres; it starts at -1 so the first leer reads index 0.
		/// </summary>
		int pos;
		
		public Nombre(string text)
		{
			texto = text;
		}
		
		/// <summary>
		/// The bounds test keeps x on the final '$' instead of reading past the array.
		/// </summary>
		void leer()
		{
			pos ++;
			if (pos < caracteres.Length)
				x = caracteres[pos];
		}
		
		void apilar(char caracter)
		{
			pila.Add(caracter);
		}
		
		/// <summary>
		/// Joins the collected characters in push order, clears pila and writes the result to the
		/// console; after pushes of n and then 1 it prints n1.
		/// </summary>
		void desapilar()
		{
			string temp = "";
			
			for (int i=0; i < pila.Count; i++)
			{
				char c = (char)pila[i];
				temp += c.ToString();
			}
			
			pila.Clear();
			
			System.Console.WriteLine(temp);
		}
		
		public int reconocer()
		{
			pos = -1;
			
			// The '$' sentinel marks the end of the input, and ntrestonombre takes it as its empty
			// case.
			texto = texto + "$";
			caracteres = texto.ToCharArray();
			// A new list for each call, so characters from an earlier run are not kept.
			pila = new ArrayList();
			
			leer();
			int r = ntnombre();
			
			// All three tests are needed, because a '$' inside the text also ends ntrestonombre
			// with -1. For ab$cd the array is a b $ c d $, of length 6. Recognition stops at pos 2
			// with x '$' and r -1, but pos is not 5, so the result is 1. For a_1 the array has
			// length 4 and the walk ends at pos 3 on the sentinel, giving -1.
			if ( x == '$' && r == -1 && pos == caracteres.Length - 1 ) 
				return -1;
			else
				return 1;
		}
		
		/// <summary>
		/// Start rule: the first character must be a letter. A digit, underscore or '$' gives 0;
		/// empty text becomes just the sentinel, so it also gives 0.
		/// </summary>
		public int ntnombre()
		{
			int r = -1;
			
			try
			{
				// This letter set is repeated in ntrestonombre and ntletra, and all three must
				// stay equal; a letter accepted here but missing from ntletra would return 3.
				if ( x == 'A' || x == 'B' || x == 'C' || x == 'D' || x == 'E' || x == 'F' || x == 'G' || x == 'H' || x == 'I' || x == 'J' || x == 'K' || x == 'L' || x == 'M' || x == 'N' || x == 'Ñ' || x == 'O' || x == 'P' || x == 'Q' || x == 'R' || x == 'S' || x == 'T' || x == 'U' || x == 'V' || x == 'W' || x == 'X' || x == 'Y' || x == 'Z' || x == 'a' || x == 'b' || x == 'c' || x == 'd' || x == 'e' || x == 'f' || x == 'g' || x == 'h' || x == 'i' || x == 'j' || x == 'k' || x == 'l' || x == 'm' || x == 'n' || x == 'ñ' || x == 'o' || x == 'p' || x == 'q' || x == 'r' || x == 's' || x == 't' || x == 'u' || x == 'v' || x == 'w' || x == 'x' || x == 'y' || x == 'z' || x == 'Á' || x == 'É' || x == 'Í' || x == 'Ó' || x == 'Ú' || x == 'á' || x == 'é' || x == 'í' || x == 'ó' || x == 'ú' || x == 'ä' || x == 'ë' || x == 'ï' || x == 'ö' || x == 'ü' || x == 'Ä' || x == 'Ë' || x == 'Ï' || x == 'Ö' || x == 'Ü' )
				{
					r = ntletra();
					if (r != -1)
						return r;
					
					r = ntrestonombre();
					
					return r;
				}
				return 0;
			}
			catch(Exception e)
			{
				// An exception is printed and reported as this rule's own code, the same as a
				// mismatch.
				System.Console.WriteLine( e.Message );
				return 0;
			}
		}
		
		/// <summary>
		/// Right-recursive tail: each letter, digit or underscore consumes one character and
		/// recurses. A name of n characters makes n nested calls of this method, the last one on
		/// the sentinel; for a_1 these are on '_', '1' and '$'.
		/// </summary>
		public int ntrestonombre()
		{
			int r = -1;
			
			try
			{
				if ( x == 'A' || x == 'B' || x == 'C' || x == 'D' || x == 'E' || x == 'F' || x == 'G' || x == 'H' || x == 'I' || x == 'J' || x == 'K' || x == 'L' || x == 'M' || x == 'N' || x == 'Ñ' || x == 'O' || x == 'P' || x == 'Q' || x == 'R' || x == 'S' || x == 'T' || x == 'U' || x == 'V' || x == 'W' || x == 'X' || x == 'Y' || x == 'Z' || x == 'a' || x == 'b' || x == 'c' || x == 'd' || x == 'e' || x == 'f' || x == 'g' || x == 'h' || x == 'i' || x == 'j' || x == 'k' || x == 'l' || x == 'm' || x == 'n' || x == 'ñ' || x == 'o' || x == 'p' || x == 'q' || x == 'r' || x == 's' || x == 't' || x == 'u' || x == 'v' || x == 'w' || x == 'x' || x == 'y' || x == 'z' || x == 'Á' || x == 'É' || x == 'Í' || x == 'Ó' || x == 'Ú' || x == 'á' || x == 'é' || x == 'í' || x == 'ó' || x == 'ú' || x == 'ä' || x == 'ë' || x == 'ï' || x == 'ö' || x == 'ü' || x == 'Ä' || x == 'Ë' || x == 'Ï' || x == 'Ö' || x == 'Ü' )
				{
					r = ntletra();
					if (r != -1)
						return r;
					
					r = ntrestonombre();
					
					return r;
				}
				
				if ( x == '0' || x == '1' || x == '2' || x == '3' || x == '4' || x == '5' || x == '6' || x == '7' || x == '8' || x == '9' )
				{
					r = ntdigito();
					if (r != -1)
						return r;
					
					r = ntrestonombre();
					
					return r;
				}
				
				// An underscore is consumed with leer alone, so it is accepted but not added to
				// pila; for a_1 only a and 1 end up there.
				if ( x == '_' )
				{
					leer();
					r = ntrestonombre();
					return r;
				}
				
				// End of the name: returns -1 without consuming anything, leaving x on '$' for the
				// check in reconocer.
				if ( x == '$' )
				{
					return r;
				}
				// Any other character, such as a space or a hyphen, gives 1.
				return 1;
			}
			catch(Exception e)
			{
				System.Console.WriteLine( e.Message );
				return 1;
			}
		}
		
		/// <summary>
		/// Each branch pushes the current digit and then advances. Any other character gives 2,
		/// which ntrestonombre does not reach because it tests the same ten digits first.
		/// </summary>
		public int ntdigito()
		{
			int r = -1;
			
			try
			{
				if ( x == '0' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == '1' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == '2' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == '3' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == '4' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == '5' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == '6' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == '7' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == '8' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == '9' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				return 2;
			}
			catch(Exception e)
			{
				System.Console.WriteLine( e.Message );
				return 2;
			}
		}
		
		/// <summary>
		/// Same push-and-advance pattern as ntdigito, applied to the letter set.
		/// </summary>
		public int ntletra()
		{
			int r = -1;
			
			try
			{
				if ( x == 'A' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'B' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'C' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'D' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'E' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'F' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'G' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'H' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'I' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'J' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'K' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'L' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'M' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'N' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'Ñ' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'O' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'P' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'Q' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'R' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'S' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'T' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'U' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'V' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'W' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'X' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'Y' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'Z' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'a' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'b' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'c' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'd' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'e' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'f' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'g' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'h' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'i' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'j' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'k' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'l' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'm' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'n' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'ñ' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'o' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'p' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'q' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'r' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 's' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 't' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'u' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'v' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'w' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'x' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'y' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'z' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'Á' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'É' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'Í' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'Ó' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'Ú' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'á' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'é' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'í' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'ó' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'ú' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'ä' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'ë' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'ï' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'ö' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'ü' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'Ä' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'Ë' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'Ï' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'Ö' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				
				if ( x == 'Ü' )
				{
					apilar(x);
					leer();
					
					return r;
				}
				// Reached only if this letter set and the one tested by the callers differ.
				return 3;
			}
			catch(Exception e)
			{
				System.Console.WriteLine( e.Message );
				return 3;
			}
		}
	}
}
/*
nombre .	<- letra restonombre ;

restonombre .	<- letra restonombre 
	| digito restonombre 
	| _ restonombre	
	| epsilon ;
	
digito .	<- 
     0	<- [0]
	| 1	<- [1]
	| 2	<- [2]
	| 3	<- [3]
	| 4	<- [4]
	| 5	<- [5]
	| 6	<- [6]
	| 7	<- [7]
	| 8	<- [8]
	| 9	<- [9] 
	;

letra .	<- 
     A	<- [A]
	| B	<- [B]
	| C	<- [C]
	| D	<- [D]
	| E	<- [E]
	| F	<- [F]
	| G	<- [G]
	| H	<- [H]
	| I	<- [I]
	| J	<- [J]
	| K	<- [K]
	| L	<- [L]
	| M	<- [M]
	| N	<- [N]
	| Ñ	<- [\xD1]
	| O	<- [O]
	| P	<- [P]
	| Q	<- [Q]
	| R	<- [R]
	| S	<- [S]
	| T	<- [T]
	| U	<- [U]
	| V	<- [V]
	| W	<- [W]
	| X	<- [X]
	| Y	<- [Y]
	| Z	<- [Z]
	| a	<- [a]
	| b	<- [b]
	| c	<- [c]
	| d	<- [d]
	| e	<- [e]
	| f	<- [f]
	| g	<- [g]
	| h	<- [h]
	| i	<- [i]
	| j	<- [j]
	| k	<- [k]
	| l	<- [l]
	| m	<- [m]
	| n	<- [n]
	| ñ	<- [\xf1]
	| o	<- [o]
	| p	<- [p]
	| q	<- [q]
	| r	<- [r]
	| s	<- [s]
	| t	<- [t]
	| u	<- [u]
	| v	<- [v]
	| w	<- [w]
	| x	<- [x]
	| y	<- [y]
	| z	<- [z]
	| Á	<- [\xc1]
	| É	<- [\xc9]
	| Í	<- [\xcd]
	| Ó	<- [\xd3]
	| Ú	<- [\xda]
	| á	<- [\xe1]
	| é	<- [\xe9]
	| í	<- [\xed]
	| ó	<- [\xf3]
	| ú	<- [\xfa]
	| ä	<- [\xe4]
	| ë	<- [\xeb]
	| ï	<- [\xef]
	| ö	<- [\xf6]
	| ü	<- [\xfc]
	| Ä	<- [\xc4]
	| Ë	<- [\xcb]
	| Ï	<- [\xcf]
	| Ö	<- [\xd6]
	| Ü	<- [\xdc]
	;
*/
