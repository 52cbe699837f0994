/*
 * Parses a token stream by recursive descent for an optional synonyms section: the keyword
 * sinónimos, an optional colon, then comma-separated pairs of objeto_cte_caracteres tokens,
 * optionally wrapped in braces. The constructor only loads the file text. iniciar must then run:
 * it builds the lexer, reads the first token into x and walks the rules from ntopcion_sinonimos.
 * Each nt method tests the single lookahead in x, adds nodes under the Nodo it receives and calls
 * leer to consume tokens. It returns -1 on success or its own error code, which is the position of
 * its message in mensajes_error.
 */
using System;
using System.Collections;
using LEXICO_compiler;

namespace LEXICO
{	
	public class Sinonimos
	{	
		/// <summary>
		/// Current lookahead token, shared by every rule method; only leer replaces it.
		/// </summary>
		token x;
		public Nodo raiz;
		string nombre_archivo;
		AnalisisLexico lexer;
		string texto;
		string[] parametros;
		/// <summary>
		/// Result of the last parse: -1 on success, otherwise a code from 0 to 8 that indexes
		/// mensajes_error.
		/// </summary>
		int cod_error;
		ArrayList mensajes_error;
		
		public Sinonimos(string _nombre_archivo)
		{	
			leerArchivo(_nombre_archivo);
		}

		/// <summary>
		/// Start rule: sinónimos leads into the section, $ accepts an empty input with no child
		/// under the root, and any other token gives 0.
		/// </summary>
		public int ntopcion_sinonimos(Nodo nodo)
		{
			int r = -1;
			
			try
			{
				if ( x.valor_parser == "sinónimos" )
				{
					// The child node is created before the sub-rule runs, so it stays in the tree
					// even when that rule fails.
					r = ntsinonimos(nodo.nuevoHijo("<sinonimos>", false, x.linea, nombre_archivo));
					return r;
				}
				
				if ( x.valor_parser == "$" )
				{
					//epsilon
					return r;
				}
				
				return 0;
			}
			catch(Exception e)
			{
				// An exception is printed and reported as this rule's own code, just as a mismatch
				// would be.
				System.Console.WriteLine( e.Message );
				return 0;
			}
		}
		
		public int ntsinonimos(Nodo nodo)
		{
			int r = -1;
			
			try
			{
				if ( x.valor_parser == "sinónimos" )
				{
					nodo.nuevoHijo(x.valor_real, true, x.linea, nombre_archivo);
					leer();
					
					// The colon rule consumes ":" or accepts "{" and objeto_cte_caracteres without
					// consuming them; any other token stops the chain with 8.
					r = ntdos_puntos_opcionales(nodo.nuevoHijo("<dos_puntos_opcionales>", false, x.linea, nombre_archivo));
					if (r != -1)
						return r;
					
					r = ntnucleo_sinonimos(nodo.nuevoHijo("<nucleo_sinonimos>", false, x.linea, nombre_archivo));
					
					return r;
				}
				
				return 1;
			}
			catch(Exception e)
			{
				System.Console.WriteLine( e.Message );
				return 1;
			}
		}

		public int ntnucleo_sinonimos(Nodo nodo)
		{
			int r = -1;
			
			try
			{
				// With braces, the pairs must be closed by "}". Without them, the list ends as
				// soon as the lookahead is not a comma.
				if ( x.valor_parser == "{" )
				{
					r = ntempiece(nodo.nuevoHijo("<empiece>", false, x.linea, nombre_archivo));
					if (r != -1)
						return r;
					
					r = ntdiccionario_sinonimos(nodo.nuevoHijo("<diccionario_sinonimos>", false, x.linea, nombre_archivo));
					if (r != -1)
						return r;
					
					r = nttermine(nodo.nuevoHijo("<termine>", false, x.linea, nombre_archivo));
					
					return r;
				}
				
				if ( x.valor_parser == "objeto_cte_caracteres" )
				{
					r = ntdiccionario_sinonimos(nodo.nuevoHijo("<diccionario_sinonimos>", false, x.linea, nombre_archivo));
					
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
		
		public int ntdiccionario_sinonimos(Nodo nodo)
		{
			int r = -1;
			
			try
			{
				if ( x.valor_parser == "objeto_cte_caracteres" )
				{
					r = ntpareja_claves(nodo.nuevoHijo("<pareja_claves>", false, x.linea, nombre_archivo));
					if (r != -1)
						return r;
					
					r = ntmas_parejas_claves(nodo.nuevoHijo("<mas_parejas_claves>", false, x.linea, nombre_archivo));
					
					return r;
				}
				
				return 3;
			}
			catch(Exception e)
			{
				System.Console.WriteLine( e.Message );
				return 3;
			}
		}
				
		/// <summary>
		/// A pair is exactly two consecutive objeto_cte_caracteres tokens. A missing first or
		/// second token both give 4; when the second is missing, the first has already been
		/// attached and consumed.
		/// </summary>
		public int ntpareja_claves(Nodo nodo)
		{
			int r = -1;
			
			try
			{
				if ( x.valor_parser == "objeto_cte_caracteres" )
				{
					nodo.nuevoHijo(x.valor_real, true, x.linea, nombre_archivo);
					leer();
					
					if ( x.valor_parser == "objeto_cte_caracteres" )
					{
						nodo.nuevoHijo(x.valor_real, true, x.linea, nombre_archivo);
						leer();
						
						return r;
					}
					
					return 4;
				}
			
				return 4;
			}
			catch(Exception e)
			{
				System.Console.WriteLine( e.Message );
				return 4;
			}
		}
		
		/// <summary>
		/// Right-recursive list tail: each comma consumes one more pair and recurses. With two more
		/// pairs and then $, the calls nest three deep and the last takes the empty case; any token
		/// other than ",", "}" or "$" gives 5.
		/// </summary>
		public int ntmas_parejas_claves(Nodo nodo)
		{
			int r = -1;
			
			try
			{
				if ( x.valor_parser == "," )
				{
					nodo.nuevoHijo(x.valor_real, true, x.linea, nombre_archivo);
					leer();
					
					r = ntpareja_claves(nodo.nuevoHijo("<pareja_claves>", false, x.linea, nombre_archivo));
					if (r != -1)
						return r;
					
					r = ntmas_parejas_claves(nodo.nuevoHijo("<mas_parejas_claves>", false, x.linea, nombre_archivo));
					
					return r;
				}
				
				if ( x.valor_parser == "}" || x.valor_parser == "$" )
				{
					//epsilon
					return r;
				}
				
				return 5;
			}
			catch(Exception e)
			{
				System.Console.WriteLine( e.Message );
				return 5;
			}
		}
		
		public int ntempiece(Nodo nodo)
		{
			int r = -1;
			
			try
			{
				if ( x.valor_parser == "{" )
				{
					nodo.nuevoHijo(x.valor_real, true, x.linea, nombre_archivo);
					leer();
					
					return r;
				}
				
				return 6;
			}
			catch(Exception e)
			{
				System.Console.WriteLine( e.Message );
				return 6;
			}
		}
		
		public int nttermine(Nodo nodo)
		{
			int r = -1;
			
			try
			{
				if ( x.valor_parser == "}" )
				{
					nodo.nuevoHijo(x.valor_real, true, x.linea, nombre_archivo);
					leer();
					
					return r;
				}
				
				return 7;
			}
			catch(Exception e)
			{
				System.Console.WriteLine( e.Message );
				return 7;
			}
		}
		
		public int ntdos_puntos_opcionales(Nodo nodo)
		{
			int r = -1;
			
			try
			{
				if ( x.valor_parser == ":" )
				{
					nodo.nuevoHijo(x.valor_real, true, x.linea, nombre_archivo);
					leer();
					
					return r;
				}
				
				if ( x.valor_parser == "{" || x.valor_parser == "objeto_cte_caracteres" )
				{
					//epsilon
					return r;
				}
				
				return 8;
			}
			catch(Exception e)
			{
				System.Console.WriteLine( e.Message );
				return 8;
			}
		}
		
		/// <summary>
		/// Called right after each terminal is attached, so the x.linea used for the next node
		/// created is the new token's line.
		/// </summary>
		void leer()
		{
			x = lexer.proximoToken();
		}

		/// <summary>
		/// Reads the whole file as plain text through a temporary RichTextBox. On any failure it
		/// prints the file name and the message and ends the process with exit code 1.
		/// </summary>
		void leerArchivo(string nombre)
		{
			try
			{
				nombre_archivo = nombre;
				System.Windows.Forms.RichTextBox temp = new System.Windows.Forms.RichTextBox();
				temp.LoadFile(nombre, System.Windows.Forms.RichTextBoxStreamType.PlainText);
				texto = temp.Text;
				temp.Dispose();
			}
			catch(Exception e)
			{
				System.Console.WriteLine( "(LEXICO) Error leyendo el archivo " + nombre);
				System.Console.WriteLine( e.Message );
				System.Environment.Exit(1);
			}
		}
		
		public bool iniciar()
		{
			// The messages are added in the order of the rules' codes 0 to 8, so cod_error indexes
			// this list; reordering them breaks that match.
			mensajes_error = new ArrayList();
			mensajes_error.Add("Se esperaba alguno de los siguientes identificadores: sinónimos, $");
			mensajes_error.Add("Se esperaba alguno de los siguientes identificadores: sinónimos");
			mensajes_error.Add("Se esperaba alguno de los siguientes identificadores: {, objeto_cte_caracteres");
			mensajes_error.Add("Se esperaba alguno de los siguientes identificadores: objeto_cte_caracteres");
			mensajes_error.Add("Se esperaba alguno de los siguientes identificadores: objeto_cte_caracteres");
			mensajes_error.Add("Se esperaba alguno de los siguientes identificadores: ,, }, $");
			mensajes_error.Add("Se esperaba alguno de los siguientes identificadores: {");
			mensajes_error.Add("Se esperaba alguno de los siguientes identificadores: }");
			mensajes_error.Add("Se esperaba alguno de los siguientes identificadores: :, {, objeto_cte_caracteres");
			
			lexer = new AnalisisLexico(texto, nombre_archivo);
			int r = -1;
			
			// The first token must be read before any rule runs, because every rule tests x first.
			leer();
			
			raiz = new Nodo();
			raiz.valor = "<todo>";

			r = ntopcion_sinonimos(raiz);
			cod_error = r;

			// The rules check nothing after a closing "}". This test on x.tipo is therefore the
			// only check on what follows a valid section.
			if ( x.tipo == tipotoken.ninguno && r == -1 )
				return true;
			else
				return false;
		}
	}
}
