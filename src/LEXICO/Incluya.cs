using System;
using LEXICO_compiler;
using System.Windows.Forms;
using System.Collections;

namespace LEXICO
{
	/// <summary>
	/// Summary description for Incluya.
	/// </summary>
	public class Incluya
	{
		private token x;
		public Nodo raiz;
		private string nombre_archivo;
		private AnalisisLexico lexer;
		private string  texto;
		
		private string[] parametros;
		private int cod_error;
		
		// Lista de mensajes de error a mostrar
		private System.Collections.ArrayList mensajes_error;

		// Constructor de la clase
		public Incluya(string _nombre_archivo)
		{
			// Lee el archivo a analizar
			leerArchivo(_nombre_archivo);
		}

		//Procedimiento no terminal: opciones_incluya
		public int  ntopciones_incluya(Nodo nodo)
		{
			// Return codes: -1 means the production matched; 0, 1 and 2 are indexes into
			// mensajes_error naming the tokens that were expected.
			int valor_rt = - 1;
			
			try
			{
				
				if (x.valor_parser == "incluya")
				{
					valor_rt = ntincluya(nodo.nuevoHijo("<incluya>",false,x.linea,nombre_archivo));
					if (valor_rt != - 1)
					{
						// Any code other than -1 from a nested production is passed up unchanged,
						// so the first error found is the one returned.
						return valor_rt;
					}
					valor_rt = ntopciones_incluya(nodo.nuevoHijo("<opciones_incluya>",false,x.linea, nombre_archivo));
					
					return valor_rt;
				}
				else if (x.valor_parser == "$")
				{
					
					// A $ token ends the include list successfully.
					return valor_rt;
				}
				else
				{
					
					return 0;
				}
			}
			catch (System.Exception e)
			{
				// Exceptions are reported as this production's error code. One example is x still
				// being null because leer has not run yet.
				System.Console.WriteLine(e.Message);
				return 0;
			}
		}


		//Procedimiento no terminal: incluya
		public int  ntincluya(Nodo nodo)
		{
			int valor_rt = - 1;
			try
			{
				
				if (x.valor_parser == "incluya")
				{
					nodo.nuevoHijo(x.valor_real,true,x.linea,nombre_archivo);
					leer();
					if (x.valor_parser == "objeto_cte_caracteres")
					{
						nodo.nuevoHijo(x.valor_real,true,x.linea,nombre_archivo);
						leer();
						valor_rt = ntmas_incluya(nodo.nuevoHijo("<mas_incluya>",false,x.linea, nombre_archivo));
						
						return valor_rt;
					}
					else
					{
						
						return 1;
					}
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


		//Procedimiento no terminal: mas_incluya
		public int  ntmas_incluya(Nodo nodo)
		{
			int valor_rt = - 1;
			try
			{
				
				if (x.valor_parser == ",")
				{
					nodo.nuevoHijo(x.valor_real,true,x.linea,nombre_archivo);
					leer();
					if (x.valor_parser == "objeto_cte_caracteres")
					{
						nodo.nuevoHijo(x.valor_real,true,x.linea,nombre_archivo);
						leer();
						valor_rt = ntmas_incluya(nodo.nuevoHijo("<mas_incluya>",false,x.linea,nombre_archivo));
						
						return valor_rt;
					}
					else
					{
						
						return 2;
					}
				}
				else if (x.valor_parser == "incluya" || x.valor_parser == "$")
				{
					
					// Incluya or $ ends the comma list without consuming the token, so
					// opciones_incluya can read it next.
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


		private void leer()
		{
			x = lexer.proximoToken();
		}

		
		// Lee el archivo a analizar y lo almacena en la variable texto
		private void leerArchivo(string nombre)
		{
			try
			{
				nombre_archivo = nombre;
				// Lee todo el contenido del archivo
				System.Windows.Forms.RichTextBox rtb = new System.Windows.Forms.RichTextBox();
				// The RichTextBox only serves to load the file as plain text and is disposed right
				// after.
				rtb.LoadFile(nombre,RichTextBoxStreamType.PlainText);  
				texto = rtb.Text;
				rtb.Dispose();
			}
			catch(System.Exception e)
			{
				System.Console.WriteLine("(LEXICO) Error leyendo el archivo " + nombre);
				System.Console.WriteLine(e.Message);
				// A file that cannot be read ends the whole process with exit code 1 instead of
				// returning to the caller.
				Environment.Exit(1);
			}
		}

		//Metodo principal que inicia reconocimiento del codigo Visual LEX
		public bool iniciar()
		{
			// Carga los mensajes de error
			mensajes_error = new System.Collections.ArrayList();
			// Order matters: each message's position is the code returned by ntopciones_incluya
			// (0), ntincluya (1) and ntmas_incluya (2).
			mensajes_error.Add("Se esperaba alguno de los siguientes identificadores: incluya, $");
			mensajes_error.Add("Se esperaba alguno de los siguientes identificadores: incluya");
			mensajes_error.Add("Se esperaba alguno de los siguientes identificadores: ,, incluya, $");
			
			// instancia el objeto reconocedor lexico
			lexer = new AnalisisLexico(texto,nombre_archivo);

			int r = - 1;
			// Obtiene el primer token
			leer();
			// Pasa por alto el bloque de sinónimos que va antes de los incluya
			if (x.valor_parser == "sinónimos")
			{
				// Tokens are skipped while they can belong to the sinónimos block. The first other
				// token stays in x for ntopciones_incluya.
				do
				{
					leer();
				}
				while (x.valor_parser == "objeto_cte_caracteres" || x.valor_parser == "," || x.valor_parser == "{" || x.valor_parser == "}" || x.valor_parser == ":");
			}
			raiz = new Nodo();
			raiz.valor = "<todo>";
			r = ntopciones_incluya(raiz);
			cod_error = r;
			
			if (x.tipo == tipotoken.ninguno && r == - 1)
			{ // Todo ha salido bien y se termino el archivo.
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
