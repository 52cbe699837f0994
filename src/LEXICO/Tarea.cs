using System;
using System.Collections;
using LEXICO_compiler;

namespace LEXICO
{
	/// <summary>
	/// Use is two-step: construct with a file path and dictionary, then call iniciar. The tree in
	/// raiz is built during iniciar and stays attached to the object afterwards.
	/// </summary>
	public class Tarea
	{
		/// <summary>
		/// Current lookahead token. Methods choose their rule from its valor_parser (the token
		/// class), copy its valor_real (the source text) into leaves, and take its linea for every
		/// node they create. leer is the only place it changes.
		/// </summary>
		token x;
		public Nodo raiz;
		/// <summary>
		/// Path of the source file, set by leerArchivo. It is stored in every node and passed to
		/// the lexer, so nodes and printed errors can name the file.
		/// </summary>
		string nombre_archivo;
		/// <summary>
		/// Token source over texto. It stays null until iniciar creates it, so leer and the nt
		/// methods cannot run before iniciar has set it.
		/// </summary>
		AnalisisLexico lexer;
		/// <summary>
		/// Complete text of the source file as loaded by leerArchivo; it is given to the lexer in
		/// one piece.
		/// </summary>
		string texto;
		string[] parametros;
		/// <summary>
		/// Result of the last nttodo call as stored by iniciar: -1 for a match, otherwise the index
		/// of the message to print.
		/// </summary>
		int cod_error;
		/// <summary>
		/// Error texts indexed by code. Entry n belongs to the nt method whose default branch
		/// returns n. The list is rebuilt in index order on each iniciar call.
		/// </summary>
		ArrayList mensajes_error;

		/// <summary>
		/// Dictionary received from the caller and passed on to the lexer when iniciar creates it.
		/// </summary>
		Diccionario diccionario;

		/// <summary>
		/// Stores the dictionary and reads the file at once; no tokenizing or parsing happens until
		/// iniciar. If the file cannot be read, leerArchivo ends the process, so a returned object
		/// always has texto loaded.
		/// </summary>
		public Tarea(string _nombre_archivo, Diccionario dicc)
		{
			diccionario = dicc;
			leerArchivo(_nombre_archivo);
		}

		/// <summary>
		/// Entry rule for a whole file. It parses an optional synonym block, then zero or more
		/// include lines, then the namespaces and programs. All five accepted first keywords lead
		/// into the same three-part sequence, and the two optional parts return -1 without
		/// consuming when their keyword is absent. For example, a file starting with "clase" passes
		/// through ntopcion_sinonimos and ntopciones_incluya untouched and reaches ntresto_todo
		/// with "clase" still in x. Any other first token returns 0 without consuming anything.
		/// </summary>
		public int nttodo(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "sinónimos":
				case "incluya":
				case "espaciodenombres":
				case "clase":
				case "tarea":
					// The child node is attached before the child method runs, labelled with the
					// rule name and the lookahead's line. It stays in the tree even if that method
					// fails or matches nothing, so empty rule nodes are normal in the tree.
					res = ntopcion_sinonimos(nodo.nuevoHijo("<opcion_sinonimos>",false, x.linea, nombre_archivo) );
					// Any code other than -1 stops this sequence at once. The innermost failing
					// method's code therefore travels unchanged through every caller up to
					// iniciar.
					if(res != -1)
						return res;
					res = ntopciones_incluya(nodo.nuevoHijo("<opciones_incluya>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_todo(nodo.nuevoHijo("<resto_todo>",false, x.linea, nombre_archivo));
					return res;
				default:
					return 0;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 0;
			}
		} // fin de la función nttodo

		/// <summary>
		/// Top-level body after synonyms and includes. It chooses by lookahead whether a namespace
		/// or a run of programs comes first. Both paths then continue through ntresto_es_todo or
		/// ntresto_prog_todo, which alternate until the "$" token. Any other token returns 1.
		/// </summary>
		public int ntresto_todo(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "espaciodenombres":
					res = ntespacio_nombre(nodo.nuevoHijo("<espacio_nombre>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_es_todo(nodo.nuevoHijo("<resto_es_todo>",false, x.linea, nombre_archivo));
					return res;
				case "clase":
				case "tarea":
					// ntprograma consumes a whole run of consecutive clase and tarea blocks. What
					// follows can therefore only be a namespace or the end, which is what
					// ntresto_prog_todo accepts.
					res = ntprograma(nodo.nuevoHijo("<programa>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_prog_todo(nodo.nuevoHijo("<resto_prog_todo>",false, x.linea, nombre_archivo));
					return res;
				// 1
				default:
					return 1;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 1;
			}
		} // fin de la función ntresto_todo

		/// <summary>
		/// Continuation after a run of programs at top level: either another namespace followed by
		/// its own continuation, or "$", which ends the file. Another program cannot appear here
		/// because the preceding run already took every consecutive program.
		/// </summary>
		public int ntresto_prog_todo(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "espaciodenombres":
					res = ntespacio_nombre(nodo.nuevoHijo("<espacio_nombre>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_es_todo(nodo.nuevoHijo("<resto_es_todo>",false, x.linea, nombre_archivo));
					return res;
				// Empty alternative: "$" is not consumed, and iniciar later judges success from
				// the type of the token still in x.
				case "$":
					return res;
				// 2
				default:
					return 2;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 2;
			}
		} // fin de la función ntresto_prog_todo

		/// <summary>
		/// Continuation after a top-level namespace. It accepts a run of programs, another
		/// namespace, or "$". Because each branch recurses into a continuation rule, any mix of
		/// namespaces and program runs is accepted until "$". For example, "espaciodenombres A
		/// {...} clase B espaciodenombres C {...}" goes namespace, then programs, then namespace.
		/// </summary>
		public int ntresto_es_todo(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "clase":
				case "tarea":
					res = ntprograma(nodo.nuevoHijo("<programa>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_prog_todo(nodo.nuevoHijo("<resto_prog_todo>",false, x.linea, nombre_archivo));
					return res;
				case "espaciodenombres":
					res = ntespacio_nombre(nodo.nuevoHijo("<espacio_nombre>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_es_todo(nodo.nuevoHijo("<resto_es_todo>",false, x.linea, nombre_archivo));
					return res;
				case "$":
					return res;
				// 3
				default:
					return 3;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 3;
			}
		} // fin de la función ntresto_es_todo

		/// <summary>
		/// Parses one namespace: the keyword, a dotted name through ntnombre_instancia, "{", then a
		/// body whose closing "}" is consumed inside ntresto_espacio_nombre. Namespaces can nest
		/// through that body.
		/// </summary>
		public int ntespacio_nombre(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "espaciodenombres":
					// A terminal leaf stores the token's source text with the terminal flag set.
					// leer must follow, or the next check would see the same token again.
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntnombre_instancia(nodo.nuevoHijo("<nombre_instancia>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntempiece(nodo.nuevoHijo("<empiece>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_espacio_nombre(nodo.nuevoHijo("<resto_espacio_nombre>",false, x.linea, nombre_archivo));
					return res;
				// 4
				default:
					return 4;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 4;
			}
		} // fin de la función ntespacio_nombre

		/// <summary>
		/// Namespace body after "{". It starts with either programs or a nested namespace,
		/// continues through the matching continuation rule, and ends with nttermine consuming "}".
		/// An empty body "{ }" returns 5, because "}" is not among the accepted first tokens.
		/// </summary>
		public int ntresto_espacio_nombre(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "clase":
				case "tarea":
					res = ntprograma(nodo.nuevoHijo("<programa>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_e_s_prog(nodo.nuevoHijo("<resto_e_s_prog>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = nttermine(nodo.nuevoHijo("<termine>",false, x.linea, nombre_archivo));
					return res;
				case "espaciodenombres":
					res = ntespacio_nombre(nodo.nuevoHijo("<espacio_nombre>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_e_s_es(nodo.nuevoHijo("<resto_e_s_es>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = nttermine(nodo.nuevoHijo("<termine>",false, x.linea, nombre_archivo));
					return res;
				// 5
				default:
					return 5;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 5;
			}
		} // fin de la función ntresto_espacio_nombre

		/// <summary>
		/// Continuation after programs inside a namespace. It accepts a nested namespace, or "}"
		/// left unconsumed for the nttermine call in ntresto_espacio_nombre. It mirrors
		/// ntresto_prog_todo, with "}" in place of "$".
		/// </summary>
		public int ntresto_e_s_prog(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "espaciodenombres":
					res = ntespacio_nombre(nodo.nuevoHijo("<espacio_nombre>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_e_s_es(nodo.nuevoHijo("<resto_e_s_es>",false, x.linea, nombre_archivo));
					return res;
				case "}":
					return res;
				// 6
				default:
					return 6;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 6;
			}
		} // fin de la función ntresto_e_s_prog

		/// <summary>
		/// Continuation after a nested namespace inside a namespace. It accepts programs, another
		/// namespace, or "}". The closing brace is left for the enclosing ntresto_espacio_nombre.
		/// </summary>
		public int ntresto_e_s_es(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "clase":
				case "tarea":
					res = ntprograma(nodo.nuevoHijo("<programa>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_e_s_prog(nodo.nuevoHijo("<resto_e_s_prog>",false, x.linea, nombre_archivo));
					return res;
				case "espaciodenombres":
					res = ntespacio_nombre(nodo.nuevoHijo("<espacio_nombre>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_e_s_es(nodo.nuevoHijo("<resto_e_s_es>",false, x.linea, nombre_archivo));
					return res;
				case "}":
					return res;
				// 7
				default:
					return 7;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 7;
			}
		} // fin de la función ntresto_e_s_es

		/// <summary>
		/// Optional synonym section. If one of the keywords that may follow it is in x, the section
		/// is treated as absent and -1 is returned without consuming. Any other token returns 8.
		/// </summary>
		public int ntopcion_sinonimos(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "sinónimos":
					res = ntsinonimos(nodo.nuevoHijo("<sinonimos>",false, x.linea, nombre_archivo));
					return res;
				case "incluya":
				case "espaciodenombres":
				case "clase":
				case "tarea":
					return res;
				// 8
				default:
					return 8;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 8;
			}
		} // fin de la función ntopcion_sinonimos

		/// <summary>
		/// Parses the synonym section: the keyword leaf, an optional ":", then the pairs in braced
		/// or bare form.
		/// </summary>
		public int ntsinonimos(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "sinónimos":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntdos_puntos_opcionales(nodo.nuevoHijo("<dos_puntos_opcionales>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntnucleo_sinonimos(nodo.nuevoHijo("<nucleo_sinonimos>",false, x.linea, nombre_archivo));
					return res;
				// 9
				default:
					return 9;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 9;
			}
		} // fin de la función ntsinonimos

		/// <summary>
		/// Chooses between a braced pair list "{ ... }" and a bare list that starts directly with a
		/// character constant. The bare list ends where ntmas_parejas_claves finds a following
		/// section keyword such as "incluya".
		/// </summary>
		public int ntnucleo_sinonimos(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "{":
					res = ntempiece(nodo.nuevoHijo("<empiece>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntdiccionario_sinonimos(nodo.nuevoHijo("<diccionario_sinonimos>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = nttermine(nodo.nuevoHijo("<termine>",false, x.linea, nombre_archivo));
					return res;
				case "objeto_cte_caracteres":
					res = ntdiccionario_sinonimos(nodo.nuevoHijo("<diccionario_sinonimos>",false, x.linea, nombre_archivo));
					return res;
				// 10
				default:
					return 10;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 10;
			}
		} // fin de la función ntnucleo_sinonimos

		/// <summary>
		/// A synonym list holds at least one pair: the first is parsed here, and the rest follow
		/// one comma each.
		/// </summary>
		public int ntdiccionario_sinonimos(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "objeto_cte_caracteres":
					res = ntpareja_claves(nodo.nuevoHijo("<pareja_claves>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_parejas_claves(nodo.nuevoHijo("<mas_parejas_claves>",false, x.linea, nombre_archivo));
					return res;
				// 11
				default:
					return 11;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 11;
			}
		} // fin de la función ntdiccionario_sinonimos

		/// <summary>
		/// One synonym pair is two character-constant tokens in a row, both recorded as leaves. If
		/// the second is missing, 12 is returned after the first has already been consumed and
		/// recorded, the same code as a wrong first token.
		/// </summary>
		public int ntpareja_claves(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "objeto_cte_caracteres":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					if (x.valor_parser == "objeto_cte_caracteres")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						return res;
					}
					else {
						// 12
						return 12;
					}
				default:
					return 12;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 12;
			}
		} // fin de la función ntpareja_claves

		/// <summary>
		/// Repeats ", pair" by recursion, so each extra pair adds one nested
		/// "&lt;mas_parejas_claves&gt;" node and one level of call depth. The list ends without
		/// consuming on "}" or on a keyword that may follow a bare list. For example, '"a" "b", "c"
		/// "d" incluya' parses two pairs and stops at "incluya".
		/// </summary>
		public int ntmas_parejas_claves(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case ",":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntpareja_claves(nodo.nuevoHijo("<pareja_claves>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_parejas_claves(nodo.nuevoHijo("<mas_parejas_claves>",false, x.linea, nombre_archivo));
					return res;
				case "}":
				case "incluya":
				case "espaciodenombres":
				case "clase":
				case "tarea":
					return res;
				// 13
				default:
					return 13;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 13;
			}
		} // fin de la función ntmas_parejas_claves

		/// <summary>
		/// Wraps the program list. It also accepts tokens that can follow the list, which allows an
		/// empty list, although the rules that call it do so only when x is "clase" or "tarea".
		/// </summary>
		public int ntprograma(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "espaciodenombres":
				case "$":
				case "}":
				case "clase":
				case "tarea":
					res = ntlista_prog(nodo.nuevoHijo("<lista_prog>",false, x.linea, nombre_archivo));
					return res;
				// 14
				default:
					return 14;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 14;
			}
		} // fin de la función ntprograma

		/// <summary>
		/// Parses a run of programs. Any number of classes may come first. Once a "tarea" block is
		/// parsed, only classes may follow through ntlista_clases, so a second "tarea" in the same
		/// run returns 16. For example, "clase A clase B tarea {...} clase C" is accepted.
		/// </summary>
		public int ntlista_prog(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "clase":
					res = ntclase(nodo.nuevoHijo("<clase>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntlista_prog(nodo.nuevoHijo("<lista_prog>",false, x.linea, nombre_archivo));
					return res;
				case "tarea":
					res = nttarea(nodo.nuevoHijo("<tarea>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntlista_clases(nodo.nuevoHijo("<lista_clases>",false, x.linea, nombre_archivo));
					return res;
				case "espaciodenombres":
				case "$":
				case "}":
					return res;
				// 15
				default:
					return 15;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 15;
			}
		} // fin de la función ntlista_prog

		/// <summary>
		/// Zero or more classes after a tarea. The list ends without consuming on a namespace
		/// keyword, "$" or "}".
		/// </summary>
		public int ntlista_clases(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "clase":
					res = ntclase(nodo.nuevoHijo("<clase>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntlista_clases(nodo.nuevoHijo("<lista_clases>",false, x.linea, nombre_archivo));
					return res;
				case "espaciodenombres":
				case "$":
				case "}":
					return res;
				// 16
				default:
					return 16;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 16;
			}
		} // fin de la función ntlista_clases

		/// <summary>
		/// Parses a class header and body in fixed order: the "clase" leaf, a name, an optional
		/// kind marker, an optional parent, then the sections. A kind marker written after
		/// "derivada_de" is therefore not accepted in that position.
		/// </summary>
		public int ntclase(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "clase":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntnombre(nodo.nuevoHijo("<nombre>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntopcion_tipo_clase(nodo.nuevoHijo("<opcion_tipo_clase>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntopcion_herencia(nodo.nuevoHijo("<opcion_herencia>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntsecciones_clase(nodo.nuevoHijo("<secciones_clase>",false, x.linea, nombre_archivo));
					return res;
				// 17
				default:
					return 17;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 17;
			}
		} // fin de la función ntclase

		/// <summary>
		/// The class body may be wrapped in braces or left bare. In the bare form, the sections end
		/// at the next program, namespace, "$" or "}" without consuming it. The "}" then belongs to
		/// an enclosing namespace.
		/// </summary>
		public int ntsecciones_clase(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "{":
					res = ntempiece(nodo.nuevoHijo("<empiece>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntsecciones(nodo.nuevoHijo("<secciones>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = nttermine(nodo.nuevoHijo("<termine>",false, x.linea, nombre_archivo));
					return res;
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "}":
				case "privados":
				case "publicos":
					res = ntsecciones(nodo.nuevoHijo("<secciones>",false, x.linea, nombre_archivo));
					return res;
				// 18
				default:
					return 18;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 18;
			}
		} // fin de la función ntsecciones_clase

		/// <summary>
		/// Optional single kind marker ("es_interfaz" or "es_abstracta"), recorded as a leaf and
		/// consumed. The tokens that may follow a class name leave x untouched and count as the
		/// marker's absence.
		/// </summary>
		public int ntopcion_tipo_clase(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "es_interfaz":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "es_abstracta":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "derivada_de":
				case "{":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "}":
					return res;
				// 19
				default:
					return 19;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 19;
			}
		} // fin de la función ntopcion_tipo_clase

		/// <summary>
		/// Optional parent clause: "derivada_de" followed by one instance, either a dotted name or
		/// a character constant through ntinstancia.
		/// </summary>
		public int ntopcion_herencia(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "derivada_de":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntinstancia(nodo.nuevoHijo("<instancia>",false, x.linea, nombre_archivo));
					return res;
				case "{":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "}":
					return res;
				// 20
				default:
					return 20;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 20;
			}
		} // fin de la función ntopcion_herencia

		/// <summary>
		/// Zero or more access sections. Each one is "privados" or "publicos", an optional ":", at
		/// least one member, and then a recursive call for the next section. A section with no
		/// members, such as "publicos privados", fails with 22 from ntlista_seccion.
		/// </summary>
		public int ntsecciones(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "privados":
				case "publicos":
					res = ntproteccion(nodo.nuevoHijo("<proteccion>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntdos_puntos_opcionales(nodo.nuevoHijo("<dos_puntos_opcionales>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntlista_seccion(nodo.nuevoHijo("<lista_seccion>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntsecciones(nodo.nuevoHijo("<secciones>",false, x.linea, nombre_archivo));
					return res;
				case "}":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
					return res;
				// 21
				default:
					return 21;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 21;
			}
		} // fin de la función ntsecciones

		/// <summary>
		/// A section must hold at least one member, either an object declaration or a messages
		/// block. Further members are handled by ntmas_seccion.
		/// </summary>
		public int ntlista_seccion(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "mensajes":
					res = ntmiembro_clase(nodo.nuevoHijo("<miembro_clase>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_seccion(nodo.nuevoHijo("<mas_seccion>",false, x.linea, nombre_archivo));
					return res;
				// 22
				default:
					return 22;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 22;
			}
		} // fin de la función ntlista_seccion

		/// <summary>
		/// Further members of a section, one per recursion. The list ends without consuming on a
		/// section keyword, "}", or a token that starts a program, a namespace or "$".
		/// </summary>
		public int ntmas_seccion(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "mensajes":
					res = ntmiembro_clase(nodo.nuevoHijo("<miembro_clase>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_seccion(nodo.nuevoHijo("<mas_seccion>",false, x.linea, nombre_archivo));
					return res;
				case "privados":
				case "publicos":
				case "}":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
					return res;
				// 23
				default:
					return 23;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 23;
			}
		} // fin de la función ntmas_seccion

		/// <summary>
		/// Records the access keyword as a leaf. Only the two keywords are accepted; anything else
		/// returns 24.
		/// </summary>
		public int ntproteccion(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "privados":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "publicos":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				// 24
				default:
					return 24;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 24;
			}
		} // fin de la función ntproteccion

		/// <summary>
		/// Optional "exclusivo" or "exclusiva" marker before a message body. Its absence is
		/// recognised by "{" or by a token that starts an instruction, since the body follows
		/// directly.
		/// </summary>
		public int ntestatico(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "exclusivo":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "exclusiva":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "{":
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
					return res;
				// 25
				default:
					return 25;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 25;
			}
		} // fin de la función ntestatico

		/// <summary>
		/// One message declaration, parsed in fixed order: name, optional parameter list, optional
		/// "es_funcion" return type, optional exclusive marker, then a body. The body may be a
		/// braced block or a single instruction, because ntgrupo_acciones accepts both.
		/// </summary>
		public int ntmensaje(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "nombre":
					res = ntnombre(nodo.nuevoHijo("<nombre>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntlista_parametros_metodo(nodo.nuevoHijo("<lista_parametros_metodo>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntes_funcion(nodo.nuevoHijo("<es_funcion>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntestatico(nodo.nuevoHijo("<estatico>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntgrupo_acciones(nodo.nuevoHijo("<grupo_acciones>",false, x.linea, nombre_archivo));
					return res;
				// 26
				default:
					return 26;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 26;
			}
		} // fin de la función ntmensaje

		/// <summary>
		/// Optional return clause: "es_funcion" followed by a type name, which may be dotted and
		/// may carry comma-only brackets through ntresto_nombre_de_objeto_pars_mensaje. Its absence
		/// is recognised by the tokens that can start the marker or the body.
		/// </summary>
		public int ntes_funcion(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "es_funcion":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntnombre_instancia_funcion(nodo.nuevoHijo("<nombre_instancia_funcion>",false, x.linea, nombre_archivo));
					return res;
				case "exclusivo":
				case "exclusiva":
				case "{":
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
					return res;
				// 27
				default:
					return 27;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 27;
			}
		} // fin de la función ntes_funcion

		/// <summary>
		/// Return type of a message: a dotted name followed by optional dimension brackets such as
		/// "[,]", with no expressions inside the brackets.
		/// </summary>
		public int ntnombre_instancia_funcion(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "nombre":
					res = ntnombre_instancia(nodo.nuevoHijo("<nombre_instancia>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_nombre_de_objeto_pars_mensaje(nodo.nuevoHijo("<resto_nombre_de_objeto_pars_mensaje>",false, x.linea, nombre_archivo));
					return res;
				// 28
				default:
					return 28;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 28;
			}
		} // fin de la función ntnombre_instancia_funcion

		/// <summary>
		/// Optional parameter list. Without "(", the tokens that can start the return clause, the
		/// marker or the body count as an empty list. With "(", at least one parameter is required,
		/// so "()" fails with 32 from ntdef_parametro.
		/// </summary>
		public int ntlista_parametros_metodo(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "es_funcion":
				case "exclusivo":
				case "exclusiva":
				case "{":
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
					return res;
				case "(":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntdef_parametro(nodo.nuevoHijo("<def_parametro>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_pars_mensaje(nodo.nuevoHijo("<mas_pars_mensaje>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					// The closing parenthesis is checked only after all comma-separated parameters
					// are taken. If it is missing, 29 is returned, the same code used for a wrong
					// first token.
					if (x.valor_parser == ")")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						return res;
					}
					else {
						// 29
						return 29;
					}
				default:
					return 29;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 29;
			}
		} // fin de la función ntlista_parametros_metodo

		/// <summary>
		/// Repeats ", parameter" by recursion until ")", which is left for
		/// ntlista_parametros_metodo to consume. Any other token returns 30.
		/// </summary>
		public int ntmas_pars_mensaje(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case ",":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntdef_parametro(nodo.nuevoHijo("<def_parametro>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_pars_mensaje(nodo.nuevoHijo("<mas_pars_mensaje>",false, x.linea, nombre_archivo));
					return res;
				case ")":
					return res;
				// 30
				default:
					return 30;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 30;
			}
		} // fin de la función ntmas_pars_mensaje

		/// <summary>
		/// Optional type for a parameter: "es", then "un" or "una", then a dotted type name. If x
		/// is "," or ")" the parameter has no type.
		/// </summary>
		public int nttipo_parametro(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "es":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntun(nodo.nuevoHijo("<un>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntnombre_instancia(nodo.nuevoHijo("<nombre_instancia>",false, x.linea, nombre_archivo));
					return res;
				case ",":
				case ")":
					return res;
				// 31
				default:
					return 31;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 31;
			}
		} // fin de la función nttipo_parametro

		/// <summary>
		/// One parameter: an optional direction keyword through ntflujo, a name with optional
		/// comma-only brackets, and an optional type. For example, 'sale m[,] es una t' gives a
		/// direction leaf, the name with a two-slot bracket, and a typed tail.
		/// </summary>
		public int ntdef_parametro(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "sale":
				case "deme":
				case "doy":
				case "entra":
				case "bidireccional":
				case "nombre":
					res = ntflujo(nodo.nuevoHijo("<flujo>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntnombre_de_objeto_pars_mensaje(nodo.nuevoHijo("<nombre_de_objeto_pars_mensaje>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = nttipo_parametro(nodo.nuevoHijo("<tipo_parametro>",false, x.linea, nombre_archivo));
					return res;
				// 32
				default:
					return 32;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 32;
			}
		} // fin de la función ntdef_parametro

		/// <summary>
		/// A class member is either an object declaration, parsed by the same ntes_un used for
		/// local declarations, or a "mensajes" block of message declarations.
		/// </summary>
		public int ntmiembro_clase(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "el":
				case "objeto":
				case "los":
				case "objetos":
					res = ntes_un(nodo.nuevoHijo("<es_un>",false, x.linea, nombre_archivo));
					return res;
				case "mensajes":
					res = ntdescripcion_mensajes(nodo.nuevoHijo("<descripcion_mensajes>",false, x.linea, nombre_archivo));
					return res;
				// 33
				default:
					return 33;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 33;
			}
		} // fin de la función ntmiembro_clase

		/// <summary>
		/// Fixed token sequence: "mictlán", ".", "metnal", "(", an optional direction keyword, a
		/// character constant, ")". Every mismatch returns 34. The tokens already matched stay
		/// consumed and recorded in the tree, so the error points at the first unexpected token.
		/// </summary>
		public int ntmictlan(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "mictlán":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					if (x.valor_parser == ".")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						if (x.valor_parser == "metnal")
						{
							nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
							leer();
							if (x.valor_parser == "(")
							{
								nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
								leer();
								// ntflujo also accepts a character constant as its follow token,
								// so here the direction keyword is simply optional before the
								// required string.
								res = ntflujo(nodo.nuevoHijo("<flujo>",false, x.linea, nombre_archivo));
								if(res != -1)
									return res;
								if (x.valor_parser == "objeto_cte_caracteres")
								{
									nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
									leer();
									if (x.valor_parser == ")")
									{
										nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
										leer();
										return res;
									}
									else {
										// 34
										return 34;
									}
								}
								else {
									// 34
									return 34;
								}
							}
							else {
								// 34
								return 34;
							}
						}
						else {
							// 34
							return 34;
						}
					}
					else {
						// 34
						return 34;
					}
				default:
					return 34;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 34;
			}
		} // fin de la función ntmictlan

		/// <summary>
		/// Messages block: the "mensajes" leaf, an optional ":", then at least one message or
		/// mictlán entry.
		/// </summary>
		public int ntdescripcion_mensajes(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "mensajes":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntdos_puntos_opcionales(nodo.nuevoHijo("<dos_puntos_opcionales>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntlista_mensajes(nodo.nuevoHijo("<lista_mensajes>",false, x.linea, nombre_archivo));
					return res;
				// 35
				default:
					return 35;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 35;
			}
		} // fin de la función ntdescripcion_mensajes

		/// <summary>
		/// A messages block needs at least one entry. A name starts a normal message, and "mictlán"
		/// starts the fixed mictlán form.
		/// </summary>
		public int ntlista_mensajes(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "nombre":
					res = ntmensaje(nodo.nuevoHijo("<mensaje>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_mensajes(nodo.nuevoHijo("<mas_mensajes>",false, x.linea, nombre_archivo));
					return res;
				case "mictlán":
					res = ntmictlan(nodo.nuevoHijo("<mictlan>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_mensajes(nodo.nuevoHijo("<mas_mensajes>",false, x.linea, nombre_archivo));
					return res;
				// 36
				default:
					return 36;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 36;
			}
		} // fin de la función ntlista_mensajes

		/// <summary>
		/// Further entries, one per recursion. The block ends without consuming on any token that
		/// can follow it: the start of another member, a section keyword, "}", or the start of a
		/// program, a namespace or "$".
		/// </summary>
		public int ntmas_mensajes(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "nombre":
					res = ntmensaje(nodo.nuevoHijo("<mensaje>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_mensajes(nodo.nuevoHijo("<mas_mensajes>",false, x.linea, nombre_archivo));
					return res;
				case "mictlán":
					res = ntmictlan(nodo.nuevoHijo("<mictlan>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_mensajes(nodo.nuevoHijo("<mas_mensajes>",false, x.linea, nombre_archivo));
					return res;
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "mensajes":
				case "privados":
				case "publicos":
				case "}":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
					return res;
				// 37
				default:
					return 37;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 37;
			}
		} // fin de la función ntmas_mensajes

		/// <summary>
		/// A task is the "tarea" leaf followed by a body. Like a message body, it may be a braced
		/// block or one instruction.
		/// </summary>
		public int nttarea(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "tarea":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntgrupo_acciones(nodo.nuevoHijo("<grupo_acciones>",false, x.linea, nombre_archivo));
					return res;
				// 38
				default:
					return 38;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 38;
			}
		} // fin de la función nttarea

		/// <summary>
		/// Zero or more include lines, one per recursion. The list ends without consuming when x is
		/// a namespace, class or task keyword. Any other token returns 39.
		/// </summary>
		public int ntopciones_incluya(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "incluya":
					res = ntincluya(nodo.nuevoHijo("<incluya>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntopciones_incluya(nodo.nuevoHijo("<opciones_incluya>",false, x.linea, nombre_archivo));
					return res;
				case "espaciodenombres":
				case "clase":
				case "tarea":
					return res;
				// 39
				default:
					return 39;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 39;
			}
		} // fin de la función ntopciones_incluya

		/// <summary>
		/// One include line: "incluya" followed by at least one character constant, with more
		/// constants after commas in ntmas_incluya.
		/// </summary>
		public int ntincluya(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "incluya":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					// The first file name is required; a missing constant returns 40 after
					// "incluya" has been consumed.
					if (x.valor_parser == "objeto_cte_caracteres")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						res = ntmas_incluya(nodo.nuevoHijo("<mas_incluya>",false, x.linea, nombre_archivo));
						return res;
					}
					else {
						// 40
						return 40;
					}
				default:
					return 40;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 40;
			}
		} // fin de la función ntincluya

		/// <summary>
		/// Comma-separated extra file names. For example, 'incluya "a", "b" incluya "c"': ntincluya
		/// takes "a", this method takes ", "b"", then sees "incluya" and returns -1, so
		/// ntopciones_incluya starts a second include line.
		/// </summary>
		public int ntmas_incluya(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case ",":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					// A comma must be followed by another constant; a trailing comma returns 41.
					if (x.valor_parser == "objeto_cte_caracteres")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						res = ntmas_incluya(nodo.nuevoHijo("<mas_incluya>",false, x.linea, nombre_archivo));
						return res;
					}
					else {
						// 41
						return 41;
					}
				case "incluya":
				case "espaciodenombres":
				case "clase":
				case "tarea":
					return res;
				// 41
				default:
					return 41;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 41;
			}
		} // fin de la función ntmas_incluya

		/// <summary>
		/// Dispatches one instruction by its first token. Articles and object words start a local
		/// declaration, a name starts a call or member access used as a statement, and each keyword
		/// has its own rule. Any other token returns 42.
		/// </summary>
		public int nttipo_instruccion(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "muestre":
					res = ntmuestre(nodo.nuevoHijo("<muestre>",false, x.linea, nombre_archivo));
					return res;
				case "el":
				case "objeto":
				case "los":
				case "objetos":
					res = ntes_un(nodo.nuevoHijo("<es_un>",false, x.linea, nombre_archivo));
					return res;
				case "nombre":
					res = ntllamado(nodo.nuevoHijo("<llamado>",false, x.linea, nombre_archivo));
					return res;
				case "copie":
					res = ntcopie(nodo.nuevoHijo("<copie>",false, x.linea, nombre_archivo));
					return res;
				case "es":
					res = ntes(nodo.nuevoHijo("<es>",false, x.linea, nombre_archivo));
					return res;
				case "mientras":
					res = ntmientras(nodo.nuevoHijo("<mientras>",false, x.linea, nombre_archivo));
					return res;
				case "entre":
					res = ntentre(nodo.nuevoHijo("<entre>",false, x.linea, nombre_archivo));
					return res;
				case "variando":
					res = ntvariando(nodo.nuevoHijo("<variando>",false, x.linea, nombre_archivo));
					return res;
				case "retornar":
					res = ntretornar(nodo.nuevoHijo("<retornar>",false, x.linea, nombre_archivo));
					return res;
				case "nop":
					res = ntnop(nodo.nuevoHijo("<nop>",false, x.linea, nombre_archivo));
					return res;
				case "ensaye":
					res = ntensaye(nodo.nuevoHijo("<ensaye>",false, x.linea, nombre_archivo));
					return res;
				case "casos":
					res = ntcasos(nodo.nuevoHijo("<casos>",false, x.linea, nombre_archivo));
					return res;
				// 42
				default:
					return 42;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 42;
			}
		} // fin de la función nttipo_instruccion

		/// <summary>
		/// Case statement: "casos de" followed by a call expression, an optional ":", at least one
		/// "caso", and a required "otros" branch. The branch is required because ntmas_casos
		/// accepts only "otros" as the end of the list.
		/// </summary>
		public int ntcasos(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "casos":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					if (x.valor_parser == "de")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						// The value being tested is parsed by ntllamado, so it must start with a
						// name; a literal here returns 106.
						res = ntllamado(nodo.nuevoHijo("<llamado>",false, x.linea, nombre_archivo));
						if(res != -1)
							return res;
						res = ntdos_puntos_opcionales(nodo.nuevoHijo("<dos_puntos_opcionales>",false, x.linea, nombre_archivo));
						if(res != -1)
							return res;
						res = ntlista_casos(nodo.nuevoHijo("<lista_casos>",false, x.linea, nombre_archivo));
						if(res != -1)
							return res;
						res = ntotros_casos(nodo.nuevoHijo("<otros_casos>",false, x.linea, nombre_archivo));
						return res;
					}
					else {
						// 43
						return 43;
					}
				default:
					return 43;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 43;
			}
		} // fin de la función ntcasos

		/// <summary>
		/// At least one "caso" is required after the header; anything else returns 44.
		/// </summary>
		public int ntlista_casos(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "caso":
					res = ntcaso(nodo.nuevoHijo("<caso>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_casos(nodo.nuevoHijo("<mas_casos>",false, x.linea, nombre_archivo));
					return res;
				// 44
				default:
					return 44;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 44;
			}
		} // fin de la función ntlista_casos

		/// <summary>
		/// More cases, one per recursion. Only "otros" ends the list without consuming it, so the
		/// default branch cannot be left out.
		/// </summary>
		public int ntmas_casos(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "caso":
					res = ntcaso(nodo.nuevoHijo("<caso>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_casos(nodo.nuevoHijo("<mas_casos>",false, x.linea, nombre_archivo));
					return res;
				case "otros":
					return res;
				// 45
				default:
					return 45;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 45;
			}
		} // fin de la función ntmas_casos

		/// <summary>
		/// One case: the "caso" leaf, an expression, an optional ":", a body, and a closing
		/// "salte". If "salte" is missing, 46 is returned after the body has been parsed.
		/// </summary>
		public int ntcaso(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "caso":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntexp(nodo.nuevoHijo("<exp>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntdos_puntos_opcionales(nodo.nuevoHijo("<dos_puntos_opcionales>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntgrupo_acciones(nodo.nuevoHijo("<grupo_acciones>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					if (x.valor_parser == "salte")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						return res;
					}
					else {
						// 46
						return 46;
					}
				default:
					return 46;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 46;
			}
		} // fin de la función ntcaso

		/// <summary>
		/// Default branch: "otros", an optional ":", and a body, with no closing "salte" required.
		/// </summary>
		public int ntotros_casos(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "otros":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntdos_puntos_opcionales(nodo.nuevoHijo("<dos_puntos_opcionales>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntgrupo_acciones(nodo.nuevoHijo("<grupo_acciones>",false, x.linea, nombre_archivo));
					return res;
				// 47
				default:
					return 47;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 47;
			}
		} // fin de la función ntotros_casos

		/// <summary>
		/// Try statement: "ensaye", a braced block that cannot be written as a bare instruction,
		/// then at least one "avise" handler.
		/// </summary>
		public int ntensaye(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "ensaye":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntacciones_agrupadas(nodo.nuevoHijo("<acciones_agrupadas>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntlista_avise(nodo.nuevoHijo("<lista_avise>",false, x.linea, nombre_archivo));
					return res;
				// 48
				default:
					return 48;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 48;
			}
		} // fin de la función ntensaye

		/// <summary>
		/// At least one handler must follow the try block; anything else returns 49.
		/// </summary>
		public int ntlista_avise(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "avise":
					res = ntavise(nodo.nuevoHijo("<avise>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_avise(nodo.nuevoHijo("<mas_avise>",false, x.linea, nombre_archivo));
					return res;
				// 49
				default:
					return 49;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 49;
			}
		} // fin de la función ntlista_avise

		/// <summary>
		/// More handlers, one per recursion. The list ends without consuming on any token that can
		/// follow an instruction, including "salte", "no" and "si", because an ensaye can be the
		/// last instruction of a case or a branch.
		/// </summary>
		public int ntmas_avise(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "avise":
					res = ntavise(nodo.nuevoHijo("<avise>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_avise(nodo.nuevoHijo("<mas_avise>",false, x.linea, nombre_archivo));
					return res;
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case "}":
				case "mictlán":
				case "mensajes":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "salte":
				case "no":
				case "si":
					return res;
				// 50
				default:
					return 50;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 50;
			}
		} // fin de la función ntmas_avise

		/// <summary>
		/// One handler: "avise", an optional "(entra declaration)" header, and a braced block.
		/// </summary>
		public int ntavise(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "avise":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntresto_avise(nodo.nuevoHijo("<resto_avise>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntacciones_agrupadas(nodo.nuevoHijo("<acciones_agrupadas>",false, x.linea, nombre_archivo));
					return res;
				// 51
				default:
					return 51;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 51;
			}
		} // fin de la función ntavise

		/// <summary>
		/// Optional handler header. Only "entra" may follow "(", and then comes a single-object
		/// declaration such as "x es un t", then ")". If "{" is in x the header is absent; every
		/// other mismatch returns 52.
		/// </summary>
		public int ntresto_avise(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "(":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					if (x.valor_parser == "entra")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						res = ntdefinicion_el(nodo.nuevoHijo("<definicion_el>",false, x.linea, nombre_archivo));
						if(res != -1)
							return res;
						if (x.valor_parser == ")")
						{
							nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
							leer();
							return res;
						}
						else {
							// 52
							return 52;
						}
					}
					else {
						// 52
						return 52;
					}
				case "{":
					return res;
				// 52
				default:
					return 52;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 52;
			}
		} // fin de la función ntresto_avise

		/// <summary>
		/// Empty instruction: records the "nop" leaf and consumes it.
		/// </summary>
		public int ntnop(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "nop":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				// 53
				default:
					return 53;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 53;
			}
		} // fin de la función ntnop

		/// <summary>
		/// Braced block with at least one instruction. Unlike ntgrupo_acciones it has no
		/// single-instruction form. "{ }" fails with 42 from nttipo_instruccion.
		/// </summary>
		public int ntacciones_agrupadas(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "{":
					res = ntempiece(nodo.nuevoHijo("<empiece>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = nttipo_instruccion(nodo.nuevoHijo("<tipo_instruccion>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_instrucciones(nodo.nuevoHijo("<mas_instrucciones>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = nttermine(nodo.nuevoHijo("<termine>",false, x.linea, nombre_archivo));
					return res;
				// 54
				default:
					return 54;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 54;
			}
		} // fin de la función ntacciones_agrupadas

		/// <summary>
		/// Body that may be a braced block of one or more instructions or a single bare
		/// instruction. For example, "mientras c haga nop" and "mientras c haga { nop nop }" both
		/// reach here.
		/// </summary>
		public int ntgrupo_acciones(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "{":
					res = ntempiece(nodo.nuevoHijo("<empiece>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = nttipo_instruccion(nodo.nuevoHijo("<tipo_instruccion>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_instrucciones(nodo.nuevoHijo("<mas_instrucciones>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = nttermine(nodo.nuevoHijo("<termine>",false, x.linea, nombre_archivo));
					return res;
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
					res = nttipo_instruccion(nodo.nuevoHijo("<tipo_instruccion>",false, x.linea, nombre_archivo));
					return res;
				// 55
				default:
					return 55;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 55;
			}
		} // fin de la función ntgrupo_acciones

		/// <summary>
		/// More instructions inside a block, one per recursion, with no separator between them.
		/// Only "}" ends the list, and it is left for nttermine.
		/// </summary>
		public int ntmas_instrucciones(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
					res = nttipo_instruccion(nodo.nuevoHijo("<tipo_instruccion>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_instrucciones(nodo.nuevoHijo("<mas_instrucciones>",false, x.linea, nombre_archivo));
					return res;
				case "}":
					return res;
				// 56
				default:
					return 56;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 56;
			}
		} // fin de la función ntmas_instrucciones

		/// <summary>
		/// Consumes an opening brace as a leaf; anything else returns 57.
		/// </summary>
		public int ntempiece(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "{":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				// 57
				default:
					return 57;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 57;
			}
		} // fin de la función ntempiece

		/// <summary>
		/// Consumes a closing brace as a leaf; anything else returns 58.
		/// </summary>
		public int nttermine(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "}":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				// 58
				default:
					return 58;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 58;
			}
		} // fin de la función nttermine

		/// <summary>
		/// Conditional: "es", a condition, a required "?", then the branches. The condition goes
		/// through ntexp_condicional without the ntexp wrapper; both accept the same first tokens.
		/// </summary>
		public int ntes(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "es":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntexp_condicional(nodo.nuevoHijo("<exp_condicional>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					// The "?" is checked after the whole condition, so a missing "?" returns 59
					// with x at whatever token ended the condition.
					if (x.valor_parser == "?")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						res = ntresto_es(nodo.nuevoHijo("<resto_es>",false, x.linea, nombre_archivo));
						return res;
					}
					else {
						// 59
						return 59;
					}
				default:
					return 59;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 59;
			}
		} // fin de la función ntes

		/// <summary>
		/// Branches after "?". At least one of "no" or "si" is required, and each may appear once
		/// in either order. For example, "? no: nop si: nop" takes the "no" branch here and the
		/// "si" branch in ntresto1_es.
		/// </summary>
		public int ntresto_es(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "no":
					res = ntop_no(nodo.nuevoHijo("<op_no>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto1_es(nodo.nuevoHijo("<resto1_es>",false, x.linea, nombre_archivo));
					return res;
				case "si":
					res = ntop_si(nodo.nuevoHijo("<op_si>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto2_es(nodo.nuevoHijo("<resto2_es>",false, x.linea, nombre_archivo));
					return res;
				// 60
				default:
					return 60;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 60;
			}
		} // fin de la función ntresto_es

		/// <summary>
		/// Optional "si" branch after a leading "no" branch. If no "si" follows, the statement ends
		/// without consuming on any token that can follow an instruction.
		/// </summary>
		public int ntresto1_es(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "si":
					res = ntop_si(nodo.nuevoHijo("<op_si>",false, x.linea, nombre_archivo));
					return res;
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case "}":
				case "mictlán":
				case "mensajes":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "salte":
				case "no":
					return res;
				// 61
				default:
					return 61;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 61;
			}
		} // fin de la función ntresto1_es

		/// <summary>
		/// Optional "no" branch after a leading "si" branch. Its structure matches ntresto1_es with
		/// the two keywords swapped.
		/// </summary>
		public int ntresto2_es(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "no":
					res = ntop_no(nodo.nuevoHijo("<op_no>",false, x.linea, nombre_archivo));
					return res;
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case "}":
				case "mictlán":
				case "mensajes":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "salte":
				case "si":
					return res;
				// 62
				default:
					return 62;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 62;
			}
		} // fin de la función ntresto2_es

		/// <summary>
		/// One "si" branch: the keyword leaf, an optional ":", and a body.
		/// </summary>
		public int ntop_si(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "si":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntdos_puntos_opcionales(nodo.nuevoHijo("<dos_puntos_opcionales>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntgrupo_acciones(nodo.nuevoHijo("<grupo_acciones>",false, x.linea, nombre_archivo));
					return res;
				// 63
				default:
					return 63;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 63;
			}
		} // fin de la función ntop_si

		/// <summary>
		/// One "no" branch: the keyword leaf, an optional ":", and a body.
		/// </summary>
		public int ntop_no(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "no":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntdos_puntos_opcionales(nodo.nuevoHijo("<dos_puntos_opcionales>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntgrupo_acciones(nodo.nuevoHijo("<grupo_acciones>",false, x.linea, nombre_archivo));
					return res;
				// 64
				default:
					return 64;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 64;
			}
		} // fin de la función ntop_no

		/// <summary>
		/// Copy statement: "copie", a source expression, "en", an optional ":", and one or more
		/// targets. If "en" is missing after the expression, 65 is returned.
		/// </summary>
		public int ntcopie(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "copie":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntexp(nodo.nuevoHijo("<exp>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					if (x.valor_parser == "en")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						res = ntdos_puntos_opcionales(nodo.nuevoHijo("<dos_puntos_opcionales>",false, x.linea, nombre_archivo));
						if(res != -1)
							return res;
						res = ntlista_objetos(nodo.nuevoHijo("<lista_objetos>",false, x.linea, nombre_archivo));
						return res;
					}
					else {
						// 65
						return 65;
					}
				default:
					return 65;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 65;
			}
		} // fin de la función ntcopie

		/// <summary>
		/// Copy targets: one or more comma-separated call expressions, so a target can be an
		/// indexed or dotted chain such as "a.b[i]".
		/// </summary>
		public int ntlista_objetos(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "nombre":
					res = ntllamado(nodo.nuevoHijo("<llamado>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_lista_objetos(nodo.nuevoHijo("<mas_lista_objetos>",false, x.linea, nombre_archivo));
					return res;
				// 66
				default:
					return 66;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 66;
			}
		} // fin de la función ntlista_objetos

		/// <summary>
		/// Further targets after commas. The list ends without consuming on any token that can
		/// follow an instruction.
		/// </summary>
		public int ntmas_lista_objetos(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case ",":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntllamado(nodo.nuevoHijo("<llamado>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_lista_objetos(nodo.nuevoHijo("<mas_lista_objetos>",false, x.linea, nombre_archivo));
					return res;
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case "}":
				case "mictlán":
				case "mensajes":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "salte":
				case "no":
				case "si":
					return res;
				// 67
				default:
					return 67;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 67;
			}
		} // fin de la función ntmas_lista_objetos

		/// <summary>
		/// Loop: "mientras", a condition, a required "haga", an optional ":", and a body.
		/// </summary>
		public int ntmientras(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "mientras":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntexp_condicional(nodo.nuevoHijo("<exp_condicional>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					if (x.valor_parser == "haga")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						res = ntdos_puntos_opcionales(nodo.nuevoHijo("<dos_puntos_opcionales>",false, x.linea, nombre_archivo));
						if(res != -1)
							return res;
						res = ntgrupo_acciones(nodo.nuevoHijo("<grupo_acciones>",false, x.linea, nombre_archivo));
						return res;
					}
					else {
						// 68
						return 68;
					}
				default:
					return 68;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 68;
			}
		} // fin de la función ntmientras

		/// <summary>
		/// Counting loop: "variando", a variable with optional indices, "desde" start, "hasta" end,
		/// optional "con" step, "haga", optional ":", and a body. Bounds and step are parsed at the
		/// additive level (ntexp_ad), so a comparison is not taken there. In "hasta n &gt; 1" the
		/// "&gt;" reaches ntopcion_incremento, which returns 70.
		/// </summary>
		public int ntvariando(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "variando":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntnombre_de_objeto(nodo.nuevoHijo("<nombre_de_objeto>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					if (x.valor_parser == "desde")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						res = ntexp_ad(nodo.nuevoHijo("<exp_ad>",false, x.linea, nombre_archivo));
						if(res != -1)
							return res;
						if (x.valor_parser == "hasta")
						{
							nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
							leer();
							res = ntexp_ad(nodo.nuevoHijo("<exp_ad>",false, x.linea, nombre_archivo));
							if(res != -1)
								return res;
							res = ntopcion_incremento(nodo.nuevoHijo("<opcion_incremento>",false, x.linea, nombre_archivo));
							if(res != -1)
								return res;
							// "haga" is required after the optional step; without it 69 is
							// returned, the same code as for a wrong "desde" or "hasta".
							if (x.valor_parser == "haga")
							{
								nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
								leer();
								res = ntdos_puntos_opcionales(nodo.nuevoHijo("<dos_puntos_opcionales>",false, x.linea, nombre_archivo));
								if(res != -1)
									return res;
								res = ntgrupo_acciones(nodo.nuevoHijo("<grupo_acciones>",false, x.linea, nombre_archivo));
								return res;
							}
							else {
								// 69
								return 69;
							}
						}
						else {
							// 69
							return 69;
						}
					}
					else {
						// 69
						return 69;
					}
				default:
					return 69;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 69;
			}
		} // fin de la función ntvariando

		/// <summary>
		/// Optional step: "con" followed by an additive expression. "haga" marks its absence
		/// without being consumed; anything else returns 70.
		/// </summary>
		public int ntopcion_incremento(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "con":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntexp_ad(nodo.nuevoHijo("<exp_ad>",false, x.linea, nombre_archivo));
					return res;
				case "haga":
					return res;
				// 70
				default:
					return 70;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 70;
			}
		} // fin de la función ntopcion_incremento

		/// <summary>
		/// Input statement: "entre", an optional ":", then one or more comma-separated variables,
		/// each with optional indices.
		/// </summary>
		public int ntentre(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "entre":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntdos_puntos_opcionales(nodo.nuevoHijo("<dos_puntos_opcionales>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntnombre_de_objeto(nodo.nuevoHijo("<nombre_de_objeto>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_entre(nodo.nuevoHijo("<resto_entre>",false, x.linea, nombre_archivo));
					return res;
				// 71
				default:
					return 71;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 71;
			}
		} // fin de la función ntentre

		/// <summary>
		/// Further variables after commas. The list ends without consuming on any token that can
		/// follow an instruction.
		/// </summary>
		public int ntresto_entre(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case ",":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntnombre_de_objeto(nodo.nuevoHijo("<nombre_de_objeto>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_entre(nodo.nuevoHijo("<resto_entre>",false, x.linea, nombre_archivo));
					return res;
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case "}":
				case "mictlán":
				case "mensajes":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "salte":
				case "no":
				case "si":
					return res;
				// 72
				default:
					return 72;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 72;
			}
		} // fin de la función ntresto_entre

		/// <summary>
		/// Output statement: "muestre", an optional ":", then one or more comma-separated
		/// expressions.
		/// </summary>
		public int ntmuestre(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "muestre":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntdos_puntos_opcionales(nodo.nuevoHijo("<dos_puntos_opcionales>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_muestre(nodo.nuevoHijo("<resto_muestre>",false, x.linea, nombre_archivo));
					return res;
				// 73
				default:
					return 73;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 73;
			}
		} // fin de la función ntmuestre

		/// <summary>
		/// The first output expression is required; anything that cannot start an expression
		/// returns 74.
		/// </summary>
		public int ntresto_muestre(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "falso":
				case "verdadero":
				case "objeto_cte_cantidad":
				case "objeto_cte_caracteres":
				case "objeto_cte_cadena":
				case "nula":
				case "nulo":
				case "(":
				case "nombre":
				case "~":
				case "+":
				case "-":
					res = ntexp(nodo.nuevoHijo("<exp>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntlista_muestre(nodo.nuevoHijo("<lista_muestre>",false, x.linea, nombre_archivo));
					return res;
				// 74
				default:
					return 74;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 74;
			}
		} // fin de la función ntresto_muestre

		/// <summary>
		/// After each output expression, a comma asks for another one. Otherwise the statement ends
		/// without consuming on any token that can follow an instruction.
		/// </summary>
		public int ntlista_muestre(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case ",":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntresto_lista_muestre(nodo.nuevoHijo("<resto_lista_muestre>",false, x.linea, nombre_archivo));
					return res;
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case "}":
				case "mictlán":
				case "mensajes":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "salte":
				case "no":
				case "si":
					return res;
				// 75
				default:
					return 75;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 75;
			}
		} // fin de la función ntlista_muestre

		/// <summary>
		/// An expression is required after each comma, so a trailing comma returns 76.
		/// </summary>
		public int ntresto_lista_muestre(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "falso":
				case "verdadero":
				case "objeto_cte_cantidad":
				case "objeto_cte_caracteres":
				case "objeto_cte_cadena":
				case "nula":
				case "nulo":
				case "(":
				case "nombre":
				case "~":
				case "+":
				case "-":
					res = ntexp(nodo.nuevoHijo("<exp>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntlista_muestre(nodo.nuevoHijo("<lista_muestre>",false, x.linea, nombre_archivo));
					return res;
				// 76
				default:
					return 76;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 76;
			}
		} // fin de la función ntresto_lista_muestre

		/// <summary>
		/// Object declaration: singular "el objeto" or plural "los objetos", then the declared
		/// names and type, then an optional argument list or marker. The article is optional: if x
		/// is already "objeto", ntarticulo_el consumes nothing and leaves an empty
		/// "&lt;articulo_el&gt;" node.
		/// </summary>
		public int ntes_un(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "el":
				case "objeto":
					res = ntarticulo_el(nodo.nuevoHijo("<articulo_el>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					// After the optional article, the object word itself is required; for example
					// "el" followed by a name returns 77.
					if (x.valor_parser == "objeto")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						res = ntdefinicion_el(nodo.nuevoHijo("<definicion_el>",false, x.linea, nombre_archivo));
						if(res != -1)
							return res;
						res = ntparametros_nocrear(nodo.nuevoHijo("<parametros_nocrear>",false, x.linea, nombre_archivo));
						return res;
					}
					else {
						// 77
						return 77;
					}
				case "los":
				case "objetos":
					res = ntarticulo_los(nodo.nuevoHijo("<articulo_los>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					// Plural form: the "objetos" keyword is required here, and the names are
					// parsed by ntdefinicion_los, which uses "son" instead of "es un".
					if (x.valor_parser == "objetos")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						res = ntdefinicion_los(nodo.nuevoHijo("<definicion_los>",false, x.linea, nombre_archivo));
						if(res != -1)
							return res;
						res = ntparametros_nocrear(nodo.nuevoHijo("<parametros_nocrear>",false, x.linea, nombre_archivo));
						return res;
					}
					else {
						// 77
						return 77;
					}
				// 77
				default:
					return 77;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 77;
			}
		} // fin de la función ntes_un

		/// <summary>
		/// Optional article "el"; if x is "objeto" the article is absent and nothing is consumed.
		/// </summary>
		public int ntarticulo_el(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "el":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "objeto":
					return res;
				// 78
				default:
					return 78;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 78;
			}
		} // fin de la función ntarticulo_el

		/// <summary>
		/// Optional article "los"; if x is "objetos" the article is absent and nothing is consumed.
		/// </summary>
		public int ntarticulo_los(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "los":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "objetos":
					return res;
				// 79
				default:
					return 79;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 79;
			}
		} // fin de la función ntarticulo_los

		/// <summary>
		/// Singular declaration body: a name with optional index expressions, "es", "un" or "una",
		/// then the type as a dotted name or a character constant. A missing "es" returns 80.
		/// </summary>
		public int ntdefinicion_el(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "nombre":
					res = ntnombre_de_objeto(nodo.nuevoHijo("<nombre_de_objeto>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					if (x.valor_parser == "es")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						res = ntun(nodo.nuevoHijo("<un>",false, x.linea, nombre_archivo));
						if(res != -1)
							return res;
						res = ntinstancia(nodo.nuevoHijo("<instancia>",false, x.linea, nombre_archivo));
						return res;
					}
					else {
						// 80
						return 80;
					}
				default:
					return 80;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 80;
			}
		} // fin de la función ntdefinicion_el

		/// <summary>
		/// Plural declaration body: one or more comma-separated names, "son", then the type. For
		/// example "a, b son t" has no article before the type; a missing "son" returns 81.
		/// </summary>
		public int ntdefinicion_los(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "nombre":
					res = ntnombre_de_objeto(nodo.nuevoHijo("<nombre_de_objeto>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_objetos(nodo.nuevoHijo("<mas_objetos>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					if (x.valor_parser == "son")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						res = ntinstancia(nodo.nuevoHijo("<instancia>",false, x.linea, nombre_archivo));
						return res;
					}
					else {
						// 81
						return 81;
					}
				default:
					return 81;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 81;
			}
		} // fin de la función ntdefinicion_los

		/// <summary>
		/// Further names after commas. Only "son" ends the list without consuming; any other token
		/// returns 82.
		/// </summary>
		public int ntmas_objetos(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case ",":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntnombre_de_objeto(nodo.nuevoHijo("<nombre_de_objeto>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_objetos(nodo.nuevoHijo("<mas_objetos>",false, x.linea, nombre_archivo));
					return res;
				case "son":
					return res;
				// 82
				default:
					return 82;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 82;
			}
		} // fin de la función ntmas_objetos

		/// <summary>
		/// Indefinite article before a type, "un" or "una", recorded as a leaf; anything else
		/// returns 83.
		/// </summary>
		public int ntun(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "un":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "una":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				// 83
				default:
					return 83;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 83;
			}
		} // fin de la función ntun

		/// <summary>
		/// A type reference: either a dotted name or a character constant. The constant becomes a
		/// leaf under an "&lt;objeto_cte_caracteres&gt;" node.
		/// </summary>
		public int ntinstancia(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "nombre":
					res = ntnombre_instancia(nodo.nuevoHijo("<nombre_instancia>",false, x.linea, nombre_archivo));
					return res;
				case "objeto_cte_caracteres":
					res = ntobjeto_cte_caracteres(nodo.nuevoHijo("<objeto_cte_caracteres>",false, x.linea, nombre_archivo));
					return res;
				// 84
				default:
					return 84;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 84;
			}
		} // fin de la función ntinstancia

		/// <summary>
		/// Optional ":" used after many keywords. The accepted tokens without a colon are
		/// everything that can come next in any of those places, from "{" and instruction keywords
		/// to expression starts and "caso". If one of them is in x, nothing is consumed.
		/// </summary>
		public int ntdos_puntos_opcionales(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case ":":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "{":
				case "objeto_cte_caracteres":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "mensajes":
				case "nombre":
				case "mictlán":
				case "caso":
				case "muestre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case "falso":
				case "verdadero":
				case "objeto_cte_cantidad":
				case "objeto_cte_cadena":
				case "nula":
				case "nulo":
				case "(":
				case "~":
				case "+":
				case "-":
					return res;
				// 85
				default:
					return 85;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 85;
			}
		} // fin de la función ntdos_puntos_opcionales

		/// <summary>
		/// Top of the expression grammar. The levels, from loosest to tightest, are exp,
		/// condicional, or "|", and "&amp;", comparisons, "#", additive "+ -", multiplicative "/ *
		/// %", power "^", prefix operators, and primaries. Each binary level parses one operand and
		/// then loops through its resto method, one operator per recursion. For example, "a + b *
		/// c": ntexp_mult takes "a" and stops at "+"; ntresto_exp_ad takes "+", then ntexp_mult
		/// takes "b * c".
		/// </summary>
		public int ntexp(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "falso":
				case "verdadero":
				case "objeto_cte_cantidad":
				case "objeto_cte_caracteres":
				case "objeto_cte_cadena":
				case "nula":
				case "nulo":
				case "(":
				case "nombre":
				case "~":
				case "+":
				case "-":
					res = ntexp_condicional(nodo.nuevoHijo("<exp_condicional>",false, x.linea, nombre_archivo));
					return res;
				// 86
				default:
					return 86;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 86;
			}
		} // fin de la función ntexp

		/// <summary>
		/// Single-step wrapper that passes the same first tokens on to the "|" level; it adds only
		/// its own node to the tree.
		/// </summary>
		public int ntexp_condicional(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "falso":
				case "verdadero":
				case "objeto_cte_cantidad":
				case "objeto_cte_caracteres":
				case "objeto_cte_cadena":
				case "nula":
				case "nulo":
				case "(":
				case "nombre":
				case "~":
				case "+":
				case "-":
					res = ntexp_or(nodo.nuevoHijo("<exp_or>",false, x.linea, nombre_archivo));
					return res;
				// 87
				default:
					return 87;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 87;
			}
		} // fin de la función ntexp_condicional

		/// <summary>
		/// One or more "&amp;"-level operands joined by "|".
		/// </summary>
		public int ntexp_or(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "falso":
				case "verdadero":
				case "objeto_cte_cantidad":
				case "objeto_cte_caracteres":
				case "objeto_cte_cadena":
				case "nula":
				case "nulo":
				case "(":
				case "nombre":
				case "~":
				case "+":
				case "-":
					res = ntexp_and(nodo.nuevoHijo("<exp_and>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_exp_or(nodo.nuevoHijo("<resto_exp_or>",false, x.linea, nombre_archivo));
					return res;
				// 88
				default:
					return 88;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 88;
			}
		} // fin de la función ntexp_or

		/// <summary>
		/// Each "|" adds one operand by recursion. The loop ends without consuming on any token
		/// that can follow an expression in this grammar, such as "?", "haga", "en", ",", ")" or an
		/// instruction keyword. Any other token returns 89.
		/// </summary>
		public int ntresto_exp_or(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "|":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntexp_and(nodo.nuevoHijo("<exp_and>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_exp_or(nodo.nuevoHijo("<resto_exp_or>",false, x.linea, nombre_archivo));
					return res;
				case "?":
				case "haga":
				case ":":
				case "{":
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case "en":
				case ",":
				case "}":
				case "mictlán":
				case "mensajes":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "salte":
				case "no":
				case "si":
				case ")":
					return res;
				// 89
				default:
					return 89;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 89;
			}
		} // fin de la función ntresto_exp_or

		/// <summary>
		/// One or more comparison-level operands joined by "&amp;".
		/// </summary>
		public int ntexp_and(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "falso":
				case "verdadero":
				case "objeto_cte_cantidad":
				case "objeto_cte_caracteres":
				case "objeto_cte_cadena":
				case "nula":
				case "nulo":
				case "(":
				case "nombre":
				case "~":
				case "+":
				case "-":
					res = ntexp_igual(nodo.nuevoHijo("<exp_igual>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_exp_and(nodo.nuevoHijo("<resto_exp_and>",false, x.linea, nombre_archivo));
					return res;
				// 90
				default:
					return 90;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 90;
			}
		} // fin de la función ntexp_and

		/// <summary>
		/// Each "&amp;" adds one operand. "|" appears among the end tokens so that control returns
		/// to the "|" level above.
		/// </summary>
		public int ntresto_exp_and(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "&":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntexp_igual(nodo.nuevoHijo("<exp_igual>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_exp_and(nodo.nuevoHijo("<resto_exp_and>",false, x.linea, nombre_archivo));
					return res;
				case "|":
				case "?":
				case "haga":
				case ":":
				case "{":
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case "en":
				case ",":
				case "}":
				case "mictlán":
				case "mensajes":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "salte":
				case "no":
				case "si":
				case ")":
					return res;
				// 91
				default:
					return 91;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 91;
			}
		} // fin de la función ntresto_exp_and

		/// <summary>
		/// Comparison level: "#"-level operands joined by comparison operators.
		/// </summary>
		public int ntexp_igual(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "falso":
				case "verdadero":
				case "objeto_cte_cantidad":
				case "objeto_cte_caracteres":
				case "objeto_cte_cadena":
				case "nula":
				case "nulo":
				case "(":
				case "nombre":
				case "~":
				case "+":
				case "-":
					res = ntexp_car(nodo.nuevoHijo("<exp_car>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_exp_igual(nodo.nuevoHijo("<resto_exp_igual>",false, x.linea, nombre_archivo));
					return res;
				// 92
				default:
					return 92;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 92;
			}
		} // fin de la función ntexp_igual

		/// <summary>
		/// Comparisons repeat, so "a &lt; b = c" is accepted as a chain of three operands. "&amp;"
		/// and "|" end the chain and are handled by the levels above.
		/// </summary>
		public int ntresto_exp_igual(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case ">":
				case "<":
				case "=":
					res = ntoper_igual(nodo.nuevoHijo("<oper_igual>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntexp_car(nodo.nuevoHijo("<exp_car>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_exp_igual(nodo.nuevoHijo("<resto_exp_igual>",false, x.linea, nombre_archivo));
					return res;
				case "&":
				case "|":
				case "?":
				case "haga":
				case ":":
				case "{":
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case "en":
				case ",":
				case "}":
				case "mictlán":
				case "mensajes":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "salte":
				case "no":
				case "si":
				case ")":
					return res;
				// 93
				default:
					return 93;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 93;
			}
		} // fin de la función ntresto_exp_igual

		/// <summary>
		/// "#" level: additive operands joined by "#".
		/// </summary>
		public int ntexp_car(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "falso":
				case "verdadero":
				case "objeto_cte_cantidad":
				case "objeto_cte_caracteres":
				case "objeto_cte_cadena":
				case "nula":
				case "nulo":
				case "(":
				case "nombre":
				case "~":
				case "+":
				case "-":
					res = ntexp_ad(nodo.nuevoHijo("<exp_ad>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_exp_car(nodo.nuevoHijo("<resto_exp_car>",false, x.linea, nombre_archivo));
					return res;
				// 94
				default:
					return 94;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 94;
			}
		} // fin de la función ntexp_car

		/// <summary>
		/// Each "#" adds one additive operand. Comparison and logical operators end the loop and
		/// pass control back up.
		/// </summary>
		public int ntresto_exp_car(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "#":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntexp_ad(nodo.nuevoHijo("<exp_ad>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_exp_car(nodo.nuevoHijo("<resto_exp_car>",false, x.linea, nombre_archivo));
					return res;
				case ">":
				case "<":
				case "=":
				case "&":
				case "|":
				case "?":
				case "haga":
				case ":":
				case "{":
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case "en":
				case ",":
				case "}":
				case "mictlán":
				case "mensajes":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "salte":
				case "no":
				case "si":
				case ")":
					return res;
				// 95
				default:
					return 95;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 95;
			}
		} // fin de la función ntresto_exp_car

		/// <summary>
		/// Additive level. It is also used directly for loop bounds, steps and index expressions,
		/// which is why the resto method also ends on "hasta", "con" and "]".
		/// </summary>
		public int ntexp_ad(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "falso":
				case "verdadero":
				case "objeto_cte_cantidad":
				case "objeto_cte_caracteres":
				case "objeto_cte_cadena":
				case "nula":
				case "nulo":
				case "(":
				case "nombre":
				case "~":
				case "+":
				case "-":
					res = ntexp_mult(nodo.nuevoHijo("<exp_mult>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_exp_ad(nodo.nuevoHijo("<resto_exp_ad>",false, x.linea, nombre_archivo));
					return res;
				// 96
				default:
					return 96;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 96;
			}
		} // fin de la función ntexp_ad

		/// <summary>
		/// "+" or "-" after an operand is binary here. A second sign right after it is unary,
		/// because ntexp_mult reaches ntexp_oper. For example, "a - -b": ntoper_ad takes the first
		/// "-", and ntexp_oper takes the second as a prefix.
		/// </summary>
		public int ntresto_exp_ad(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "+":
				case "-":
					res = ntoper_ad(nodo.nuevoHijo("<oper_ad>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntexp_mult(nodo.nuevoHijo("<exp_mult>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_exp_ad(nodo.nuevoHijo("<resto_exp_ad>",false, x.linea, nombre_archivo));
					return res;
				case "hasta":
				case "con":
				case "haga":
				case "#":
				case ">":
				case "<":
				case "=":
				case "&":
				case "|":
				case "?":
				case ":":
				case "{":
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case "en":
				case ",":
				case "}":
				case "mictlán":
				case "mensajes":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "salte":
				case "no":
				case "si":
				case ")":
				case "]":
					return res;
				// 97
				default:
					return 97;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 97;
			}
		} // fin de la función ntresto_exp_ad

		/// <summary>
		/// Multiplicative level: power-level operands joined by "/", "*" or "%".
		/// </summary>
		public int ntexp_mult(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "falso":
				case "verdadero":
				case "objeto_cte_cantidad":
				case "objeto_cte_caracteres":
				case "objeto_cte_cadena":
				case "nula":
				case "nulo":
				case "(":
				case "nombre":
				case "~":
				case "+":
				case "-":
					res = ntexp_pot(nodo.nuevoHijo("<exp_pot>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_exp_mult(nodo.nuevoHijo("<resto_exp_mult>",false, x.linea, nombre_archivo));
					return res;
				// 98
				default:
					return 98;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 98;
			}
		} // fin de la función ntexp_mult

		/// <summary>
		/// Each "/", "*" or "%" adds one operand. "+" and "-" end the loop so that the additive
		/// level takes them as binary operators.
		/// </summary>
		public int ntresto_exp_mult(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "/":
				case "*":
				case "%":
					res = ntoper_mult(nodo.nuevoHijo("<oper_mult>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntexp_pot(nodo.nuevoHijo("<exp_pot>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_exp_mult(nodo.nuevoHijo("<resto_exp_mult>",false, x.linea, nombre_archivo));
					return res;
				case "+":
				case "-":
				case "hasta":
				case "con":
				case "haga":
				case "#":
				case ">":
				case "<":
				case "=":
				case "&":
				case "|":
				case "?":
				case ":":
				case "{":
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case "en":
				case ",":
				case "}":
				case "mictlán":
				case "mensajes":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "salte":
				case "no":
				case "si":
				case ")":
				case "]":
					return res;
				// 99
				default:
					return 99;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 99;
			}
		} // fin de la función ntresto_exp_mult

		/// <summary>
		/// Power level: prefix-level operands joined by "^".
		/// </summary>
		public int ntexp_pot(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "falso":
				case "verdadero":
				case "objeto_cte_cantidad":
				case "objeto_cte_caracteres":
				case "objeto_cte_cadena":
				case "nula":
				case "nulo":
				case "(":
				case "nombre":
				case "~":
				case "+":
				case "-":
					res = ntexp_oper(nodo.nuevoHijo("<exp_oper>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_exp_pot(nodo.nuevoHijo("<resto_exp_pot>",false, x.linea, nombre_archivo));
					return res;
				// 100
				default:
					return 100;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 100;
			}
		} // fin de la función ntexp_pot

		/// <summary>
		/// Each "^" adds one operand by recursion, with the same nesting as the other binary
		/// levels. Every looser operator ends the loop without being consumed.
		/// </summary>
		public int ntresto_exp_pot(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "^":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntexp_oper(nodo.nuevoHijo("<exp_oper>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_exp_pot(nodo.nuevoHijo("<resto_exp_pot>",false, x.linea, nombre_archivo));
					return res;
				case "/":
				case "*":
				case "%":
				case "+":
				case "-":
				case "hasta":
				case "con":
				case "haga":
				case "#":
				case ">":
				case "<":
				case "=":
				case "&":
				case "|":
				case "?":
				case ":":
				case "{":
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case "en":
				case ",":
				case "}":
				case "mictlán":
				case "mensajes":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "salte":
				case "no":
				case "si":
				case ")":
				case "]":
					return res;
				// 101
				default:
					return 101;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 101;
			}
		} // fin de la función ntresto_exp_pot

		/// <summary>
		/// Prefix operators "~", "+" and "-" are consumed one at a time, and each recursion nests
		/// another "&lt;exp_oper&gt;". For example, "- ~ x" gives two nested nodes above the
		/// primary. A token that cannot start an operand returns 102.
		/// </summary>
		public int ntexp_oper(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "falso":
				case "verdadero":
				case "objeto_cte_cantidad":
				case "objeto_cte_caracteres":
				case "objeto_cte_cadena":
				case "nula":
				case "nulo":
				case "(":
				case "nombre":
					res = ntexp_prim(nodo.nuevoHijo("<exp_prim>",false, x.linea, nombre_archivo));
					return res;
				case "~":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntexp_oper(nodo.nuevoHijo("<exp_oper>",false, x.linea, nombre_archivo));
					return res;
				case "+":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntexp_oper(nodo.nuevoHijo("<exp_oper>",false, x.linea, nombre_archivo));
					return res;
				case "-":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntexp_oper(nodo.nuevoHijo("<exp_oper>",false, x.linea, nombre_archivo));
					return res;
				// 102
				default:
					return 102;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 102;
			}
		} // fin de la función ntexp_oper

		/// <summary>
		/// Primary: a constant, a parenthesised expression, or a call chain that starts with a
		/// name.
		/// </summary>
		public int ntexp_prim(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "falso":
				case "verdadero":
				case "objeto_cte_cantidad":
				case "objeto_cte_caracteres":
				case "objeto_cte_cadena":
				case "nula":
				case "nulo":
					res = ntconstante(nodo.nuevoHijo("<constante>",false, x.linea, nombre_archivo));
					return res;
				case "(":
					res = ntexp_parentizada(nodo.nuevoHijo("<exp_parentizada>",false, x.linea, nombre_archivo));
					return res;
				case "nombre":
					res = ntllamado(nodo.nuevoHijo("<llamado>",false, x.linea, nombre_archivo));
					return res;
				// 103
				default:
					return 103;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 103;
			}
		} // fin de la función ntexp_prim

		/// <summary>
		/// Parenthesised expression: "(" then a full expression, then ")". A missing ")" returns
		/// 104, the same code as a wrong first token.
		/// </summary>
		public int ntexp_parentizada(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "(":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntexp(nodo.nuevoHijo("<exp>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					if (x.valor_parser == ")")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						return res;
					}
					else {
						// 104
						return 104;
					}
				default:
					return 104;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 104;
			}
		} // fin de la función ntexp_parentizada

		/// <summary>
		/// Return statement: "retornar" followed by one required expression.
		/// </summary>
		public int ntretornar(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "retornar":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntexp(nodo.nuevoHijo("<exp>",false, x.linea, nombre_archivo));
					return res;
				// 105
				default:
					return 105;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 105;
			}
		} // fin de la función ntretornar

		/// <summary>
		/// Call or access chain: a name with optional indices, optional arguments, then zero or
		/// more "." segments of the same form. For example, "a[i].b(x).c" gives three segments.
		/// </summary>
		public int ntllamado(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "nombre":
					res = ntnombre_de_objeto(nodo.nuevoHijo("<nombre_de_objeto>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntparametros_opcionales(nodo.nuevoHijo("<parametros_opcionales>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_llamado_objetos(nodo.nuevoHijo("<mas_llamado_objetos>",false, x.linea, nombre_archivo));
					return res;
				// 106
				default:
					return 106;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 106;
			}
		} // fin de la función ntllamado

		/// <summary>
		/// Each "." adds one segment by recursion. The chain ends without consuming on any token
		/// that can follow an expression or an instruction; any other token returns 107.
		/// </summary>
		public int ntmas_llamado_objetos(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case ".":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntnombre_de_objeto(nodo.nuevoHijo("<nombre_de_objeto>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntparametros_opcionales(nodo.nuevoHijo("<parametros_opcionales>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_llamado_objetos(nodo.nuevoHijo("<mas_llamado_objetos>",false, x.linea, nombre_archivo));
					return res;
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case "}":
				case "mictlán":
				case "mensajes":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "salte":
				case "no":
				case "si":
				case ":":
				case "caso":
				case ",":
				case "^":
				case "/":
				case "*":
				case "%":
				case "+":
				case "-":
				case "hasta":
				case "con":
				case "haga":
				case "#":
				case ">":
				case "<":
				case "=":
				case "&":
				case "|":
				case "?":
				case "{":
				case "en":
				case ")":
				case "]":
					return res;
				// 107
				default:
					return 107;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 107;
			}
		} // fin de la función ntmas_llamado_objetos

		/// <summary>
		/// Name in a parameter or return-type position: an identifier followed by optional brackets
		/// that hold only commas.
		/// </summary>
		public int ntnombre_de_objeto_pars_mensaje(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "nombre":
					res = ntnombre(nodo.nuevoHijo("<nombre>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_nombre_de_objeto_pars_mensaje(nodo.nuevoHijo("<resto_nombre_de_objeto_pars_mensaje>",false, x.linea, nombre_archivo));
					return res;
				// 108
				default:
					return 108;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 108;
			}
		} // fin de la función ntnombre_de_objeto_pars_mensaje

		/// <summary>
		/// Optional comma-only brackets after a declared name. For example, "[,]" records "[", ",",
		/// "]" as leaves and marks a two-slot shape with no size expressions. The follow tokens
		/// leave x untouched; a missing "]" returns 109.
		/// </summary>
		public int ntresto_nombre_de_objeto_pars_mensaje(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "exclusivo":
				case "exclusiva":
				case "{":
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case ",":
				case ")":
					return res;
				case "[":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntmas_dimensiones_pars_mensaje(nodo.nuevoHijo("<mas_dimensiones_pars_mensaje>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					if (x.valor_parser == "]")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						return res;
					}
					else {
						// 109
						return 109;
					}
				default:
					return 109;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 109;
			}
		} // fin de la función ntresto_nombre_de_objeto_pars_mensaje

		/// <summary>
		/// Any number of commas inside the brackets, one per recursion. Only "]" ends the list, and
		/// it is left for the caller to consume.
		/// </summary>
		public int ntmas_dimensiones_pars_mensaje(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case ",":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntmas_dimensiones_pars_mensaje(nodo.nuevoHijo("<mas_dimensiones_pars_mensaje>",false, x.linea, nombre_archivo));
					return res;
				case "]":
					return res;
				// 110
				default:
					return 110;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 110;
			}
		} // fin de la función ntmas_dimensiones_pars_mensaje

		/// <summary>
		/// Name in a statement or expression: an identifier followed by optional bracketed index
		/// expressions.
		/// </summary>
		public int ntnombre_de_objeto(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "nombre":
					res = ntnombre(nodo.nuevoHijo("<nombre>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntresto_nombre_de_objeto(nodo.nuevoHijo("<resto_nombre_de_objeto>",false, x.linea, nombre_archivo));
					return res;
				// 111
				default:
					return 111;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 111;
			}
		} // fin de la función ntnombre_de_objeto

		/// <summary>
		/// Optional index list "[exp, exp, ...]" with at least one additive expression inside. The
		/// long list of end tokens covers every position where a name can appear, including
		/// "desde", "son", "(" and ".". Those tokens leave x untouched, and a missing "]" returns
		/// 112.
		/// </summary>
		public int ntresto_nombre_de_objeto(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "desde":
				case ",":
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case "}":
				case "mictlán":
				case "mensajes":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "salte":
				case "no":
				case "si":
				case "son":
				case "(":
				case ".":
				case ":":
				case "caso":
				case "^":
				case "/":
				case "*":
				case "%":
				case "+":
				case "-":
				case "hasta":
				case "con":
				case "haga":
				case "#":
				case ">":
				case "<":
				case "=":
				case "&":
				case "|":
				case "?":
				case "{":
				case "en":
				case ")":
				case "]":
					return res;
				case "[":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntexp_ad(nodo.nuevoHijo("<exp_ad>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_dimensiones(nodo.nuevoHijo("<mas_dimensiones>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					if (x.valor_parser == "]")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						return res;
					}
					else {
						// 112
						return 112;
					}
				default:
					return 112;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 112;
			}
		} // fin de la función ntresto_nombre_de_objeto

		/// <summary>
		/// Further index expressions after commas. Only "]" ends the list, and it is left for
		/// ntresto_nombre_de_objeto.
		/// </summary>
		public int ntmas_dimensiones(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case ",":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntexp_ad(nodo.nuevoHijo("<exp_ad>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_dimensiones(nodo.nuevoHijo("<mas_dimensiones>",false, x.linea, nombre_archivo));
					return res;
				case "]":
					return res;
				// 113
				default:
					return 113;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 113;
			}
		} // fin de la función ntmas_dimensiones

		/// <summary>
		/// Dispatches a literal by token class to the rule that records it as a leaf.
		/// </summary>
		public int ntconstante(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "falso":
				case "verdadero":
					res = ntconstante_booleana(nodo.nuevoHijo("<constante_booleana>",false, x.linea, nombre_archivo));
					return res;
				case "objeto_cte_cantidad":
					res = ntconstante_numerica(nodo.nuevoHijo("<constante_numerica>",false, x.linea, nombre_archivo));
					return res;
				case "objeto_cte_caracteres":
					res = ntconstante_caracter(nodo.nuevoHijo("<constante_caracter>",false, x.linea, nombre_archivo));
					return res;
				case "objeto_cte_cadena":
					res = ntconstante_cadena(nodo.nuevoHijo("<constante_cadena>",false, x.linea, nombre_archivo));
					return res;
				case "nula":
				case "nulo":
					res = ntconstante_nula(nodo.nuevoHijo("<constante_nula>",false, x.linea, nombre_archivo));
					return res;
				// 114
				default:
					return 114;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 114;
			}
		} // fin de la función ntconstante

		/// <summary>
		/// Boolean literal, recorded as a leaf with its source text.
		/// </summary>
		public int ntconstante_booleana(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "falso":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "verdadero":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				// 115
				default:
					return 115;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 115;
			}
		} // fin de la función ntconstante_booleana

		/// <summary>
		/// Quantity literal, recorded as a leaf with its source text.
		/// </summary>
		public int ntconstante_numerica(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "objeto_cte_cantidad":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				// 116
				default:
					return 116;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 116;
			}
		} // fin de la función ntconstante_numerica

		/// <summary>
		/// Character-constant literal, recorded as a leaf with its source text.
		/// </summary>
		public int ntconstante_caracter(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "objeto_cte_caracteres":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				// 117
				default:
					return 117;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 117;
			}
		} // fin de la función ntconstante_caracter

		/// <summary>
		/// String literal, recorded as a leaf with its source text.
		/// </summary>
		public int ntconstante_cadena(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "objeto_cte_cadena":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				// 118
				default:
					return 118;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 118;
			}
		} // fin de la función ntconstante_cadena

		/// <summary>
		/// Null literal in either spelling, recorded as a leaf with its source text.
		/// </summary>
		public int ntconstante_nula(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "nula":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "nulo":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				// 119
				default:
					return 119;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 119;
			}
		} // fin de la función ntconstante_nula

		/// <summary>
		/// Comparison operator made of one or two tokens. "&gt;" may be followed by "=" or "&lt;",
		/// and "&lt;" may be followed by "=" or "&gt;". "=" stands alone. Each token becomes its
		/// own leaf, so "&lt;=" appears as two leaves in the tree.
		/// </summary>
		public int ntoper_igual(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case ">":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntresto1_oper_igual(nodo.nuevoHijo("<resto1_oper_igual>",false, x.linea, nombre_archivo));
					return res;
				case "<":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntresto2_oper_igual(nodo.nuevoHijo("<resto2_oper_igual>",false, x.linea, nombre_archivo));
					return res;
				case "=":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				// 120
				default:
					return 120;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 120;
			}
		} // fin de la función ntoper_igual

		/// <summary>
		/// Optional second token after "&gt;". If x can start an operand, the operator is "&gt;" by
		/// itself and nothing more is consumed.
		/// </summary>
		public int ntresto1_oper_igual(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "=":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "<":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "falso":
				case "verdadero":
				case "objeto_cte_cantidad":
				case "objeto_cte_caracteres":
				case "objeto_cte_cadena":
				case "nula":
				case "nulo":
				case "(":
				case "nombre":
				case "~":
				case "+":
				case "-":
					return res;
				// 121
				default:
					return 121;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 121;
			}
		} // fin de la función ntresto1_oper_igual

		/// <summary>
		/// Optional second token after "&lt;". If x can start an operand, the operator is "&lt;" by
		/// itself and nothing more is consumed.
		/// </summary>
		public int ntresto2_oper_igual(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "=":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case ">":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "falso":
				case "verdadero":
				case "objeto_cte_cantidad":
				case "objeto_cte_caracteres":
				case "objeto_cte_cadena":
				case "nula":
				case "nulo":
				case "(":
				case "nombre":
				case "~":
				case "+":
				case "-":
					return res;
				// 122
				default:
					return 122;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 122;
			}
		} // fin de la función ntresto2_oper_igual

		/// <summary>
		/// Additive operator, recorded as a leaf; anything else returns 123.
		/// </summary>
		public int ntoper_ad(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "+":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "-":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				// 123
				default:
					return 123;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 123;
			}
		} // fin de la función ntoper_ad

		/// <summary>
		/// Multiplicative operator, recorded as a leaf; anything else returns 124.
		/// </summary>
		public int ntoper_mult(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "/":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "*":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "%":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				// 124
				default:
					return 124;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 124;
			}
		} // fin de la función ntoper_mult

		/// <summary>
		/// What may follow a declaration: a parenthesised argument list, a single "no_crear",
		/// "exclusiva" or "exclusivo" marker, or nothing. Only one of these is taken. The wide
		/// end-token list lets a declaration close a class member, a section or an instruction
		/// without consuming the next token.
		/// </summary>
		public int ntparametros_nocrear(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "(":
					res = ntparametros(nodo.nuevoHijo("<parametros>",false, x.linea, nombre_archivo));
					return res;
				case "no_crear":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "exclusiva":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "exclusivo":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "mensajes":
				case "privados":
				case "publicos":
				case "}":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "muestre":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case "mictlán":
				case "salte":
				case "no":
				case "si":
					return res;
				// 125
				default:
					return 125;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 125;
			}
		} // fin de la función ntparametros_nocrear

		/// <summary>
		/// Argument list with at least one argument; each argument has an optional direction
		/// keyword before its expression. "()" fails with 134 from ntflujo, because ")" can neither
		/// start an expression nor be a direction.
		/// </summary>
		public int ntparametros(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "(":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntflujo(nodo.nuevoHijo("<flujo>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntexp(nodo.nuevoHijo("<exp>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_parametros(nodo.nuevoHijo("<mas_parametros>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					// The closing parenthesis is checked after the last comma-separated argument;
					// a missing ")" returns 126.
					if (x.valor_parser == ")")
					{
						nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
						leer();
						return res;
					}
					else {
						// 126
						return 126;
					}
				default:
					return 126;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 126;
			}
		} // fin de la función ntparametros

		/// <summary>
		/// Further arguments after commas, each with its own optional direction. Only ")" ends the
		/// list, and it is left for ntparametros.
		/// </summary>
		public int ntmas_parametros(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case ",":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntflujo(nodo.nuevoHijo("<flujo>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntexp(nodo.nuevoHijo("<exp>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntmas_parametros(nodo.nuevoHijo("<mas_parametros>",false, x.linea, nombre_archivo));
					return res;
				case ")":
					return res;
				// 127
				default:
					return 127;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 127;
			}
		} // fin de la función ntmas_parametros

		/// <summary>
		/// Optional argument list on a call segment. Without "(", the segment has no arguments, and
		/// every token that can follow a call leaves x untouched.
		/// </summary>
		public int ntparametros_opcionales(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "(":
					res = ntparametros(nodo.nuevoHijo("<parametros>",false, x.linea, nombre_archivo));
					return res;
				case ".":
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case "}":
				case "mictlán":
				case "mensajes":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "salte":
				case "no":
				case "si":
				case ":":
				case "caso":
				case ",":
				case "^":
				case "/":
				case "*":
				case "%":
				case "+":
				case "-":
				case "hasta":
				case "con":
				case "haga":
				case "#":
				case ">":
				case "<":
				case "=":
				case "&":
				case "|":
				case "?":
				case "{":
				case "en":
				case ")":
				case "]":
					return res;
				// 128
				default:
					return 128;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 128;
			}
		} // fin de la función ntparametros_opcionales

		/// <summary>
		/// Dotted name such as "a.b.c": the first identifier here, the rest through ntrestonombre.
		/// </summary>
		public int ntnombre_instancia(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "nombre":
					res = ntnombre(nodo.nuevoHijo("<nombre>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntrestonombre(nodo.nuevoHijo("<restonombre>",false, x.linea, nombre_archivo));
					return res;
				// 129
				default:
					return 129;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 129;
			}
		} // fin de la función ntnombre_instancia

		/// <summary>
		/// Either a "." starts another segment or the name ends. The accepted end tokens cover
		/// every place a dotted name is used: namespace headers, parent and type names, and return
		/// types.
		/// </summary>
		public int ntrestonombre(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case ".":
					res = ntmasnombre(nodo.nuevoHijo("<masnombre>",false, x.linea, nombre_archivo));
					return res;
				case "{":
				case "[":
				case "exclusivo":
				case "exclusiva":
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case ",":
				case ")":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "}":
				case "(":
				case "no_crear":
				case "mensajes":
				case "mictlán":
				case "salte":
				case "no":
				case "si":
					return res;
				// 130
				default:
					return 130;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 130;
			}
		} // fin de la función ntrestonombre

		/// <summary>
		/// One "." segment. The dot and the following identifier are both required; the dot is
		/// consumed before the identifier is checked.
		/// </summary>
		public int ntmasnombre(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case ".":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					res = ntnombre(nodo.nuevoHijo("<nombre>",false, x.linea, nombre_archivo));
					if(res != -1)
						return res;
					res = ntrestomasnombre(nodo.nuevoHijo("<restomasnombre>",false, x.linea, nombre_archivo));
					return res;
				// 131
				default:
					return 131;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 131;
			}
		} // fin de la función ntmasnombre

		/// <summary>
		/// After a segment, another "." continues the name by recursion. Otherwise the name ends on
		/// the same tokens that ntrestonombre accepts.
		/// </summary>
		public int ntrestomasnombre(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case ".":
					res = ntmasnombre(nodo.nuevoHijo("<masnombre>",false, x.linea, nombre_archivo));
					return res;
				case "{":
				case "[":
				case "exclusivo":
				case "exclusiva":
				case "muestre":
				case "el":
				case "objeto":
				case "los":
				case "objetos":
				case "nombre":
				case "copie":
				case "es":
				case "mientras":
				case "entre":
				case "variando":
				case "retornar":
				case "nop":
				case "ensaye":
				case "casos":
				case ",":
				case ")":
				case "privados":
				case "publicos":
				case "clase":
				case "tarea":
				case "espaciodenombres":
				case "$":
				case "}":
				case "(":
				case "no_crear":
				case "mensajes":
				case "mictlán":
				case "salte":
				case "no":
				case "si":
					return res;
				// 132
				default:
					return 132;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 132;
			}
		} // fin de la función ntrestomasnombre

		/// <summary>
		/// Identifier leaf. Every named construct reaches an identifier through this method;
		/// anything else returns 133.
		/// </summary>
		public int ntnombre(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "nombre":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				// 133
				default:
					return 133;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 133;
			}
		} // fin de la función ntnombre

		/// <summary>
		/// Optional direction keyword before a parameter, an argument or a mictlán string, recorded
		/// as a leaf. Its absence is recognised by any token that can start a name or an
		/// expression, which is left unconsumed.
		/// </summary>
		public int ntflujo(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "sale":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "deme":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "doy":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "entra":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "bidireccional":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				case "nombre":
				case "objeto_cte_caracteres":
				case "falso":
				case "verdadero":
				case "objeto_cte_cantidad":
				case "objeto_cte_cadena":
				case "nula":
				case "nulo":
				case "(":
				case "~":
				case "+":
				case "-":
					return res;
				// 134
				default:
					return 134;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 134;
			}
		} // fin de la función ntflujo

		/// <summary>
		/// Accepts one quantity constant and records it as a leaf. It works like
		/// ntconstante_numerica but reports code 135.
		/// </summary>
		public int ntobjetoctecantidad(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "objeto_cte_cantidad":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				// 135
				default:
					return 135;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 135;
			}
		} // fin de la función ntobjetoctecantidad

		/// <summary>
		/// Accepts one character constant as a leaf; used by ntinstancia for types written as
		/// constants.
		/// </summary>
		public int ntobjeto_cte_caracteres(Nodo nodo)
		{
			int res = -1;
			try
			{
				switch (x.valor_parser) {
				case "objeto_cte_caracteres":
					nodo.nuevoHijo( x.valor_real, true, x.linea, nombre_archivo );
					leer();
					return res;
				// 136
				default:
					return 136;
				} // fin del switch
			} catch (Exception e) {
				Console.WriteLine (e.Message);
				return 136;
			}
		} // fin de la función ntobjeto_cte_caracteres

		/// <summary>
		/// Replaces the lookahead with the lexer's next token. The previous token is dropped, so
		/// callers record it with nuevoHijo before calling this.
		/// </summary>
		private void leer()
		{
			x = lexer.proximoToken();
		}



		/// <summary>
		/// Loads the file as plain text through a RichTextBox, keeps its Text and disposes the
		/// control. Any failure prints the path and the exception message and ends the whole
		/// process with exit code 1, so control never returns to the constructor after a failed
		/// read.
		/// </summary>
		private void leerArchivo(string nombre)
		{
			try
			{
				nombre_archivo = nombre;

				System.Windows.Forms.RichTextBox rtb = new System.Windows.Forms.RichTextBox();
				rtb.LoadFile(nombre, System.Windows.Forms.RichTextBoxStreamType.PlainText);
				texto = rtb.Text;
				rtb.Dispose();
			}
			catch (Exception e)
			{
				Console.WriteLine("(LEXICO) Error leyendo el archivo " + nombre);
				Console.WriteLine(e.Message);
				Environment.Exit(1);
			}
		}

		/// <summary>
		/// Runs a full parse and reports the result. It rebuilds the message table, creates a new
		/// lexer over the stored text, reads the first token, parses from a new root, and prints
		/// one error line on failure. It returns true only when nttodo matched and the remaining
		/// token has type ninguno. Each call starts again from the beginning of the text and
		/// replaces raiz.
		/// </summary>
		public bool iniciar()
		{
			// A message's position in this list is its error code. Inserting or removing an entry
			// shifts every later code away from the numbers returned by the nt methods, so both
			// must be changed together.
			this.mensajes_error = new ArrayList ();
			// 0
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: sinónimos, incluya, espaciodenombres, clase, tarea");
			// 1
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: espaciodenombres, clase, tarea");
			// 2
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: espaciodenombres, $");
			// 3
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: clase, tarea, espaciodenombres, $");
			// 4
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: espaciodenombres");
			// 5
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: clase, tarea, espaciodenombres");
			// 6
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: espaciodenombres, }");
			// 7
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: clase, tarea, espaciodenombres, }");
			// 8
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: sinónimos, incluya, espaciodenombres, clase, tarea");
			// 9
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: sinónimos");
			// 10
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: {, objeto_cte_caracteres");
			// 11
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: objeto_cte_caracteres");
			// 12
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: objeto_cte_caracteres");
			// 13
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: ,, }, incluya, espaciodenombres, clase, tarea");
			// 14
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: espaciodenombres, $, }, clase, tarea");
			// 15
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: clase, tarea, espaciodenombres, $, }");
			// 16
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: clase, espaciodenombres, $, }");
			// 17
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: clase");
			// 18
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: {, clase, tarea, espaciodenombres, $, }, privados, publicos");
			// 19
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: es_interfaz, es_abstracta, derivada_de, {, privados, publicos, clase, tarea, espaciodenombres, $, }");
			// 20
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: derivada_de, {, privados, publicos, clase, tarea, espaciodenombres, $, }");
			// 21
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: privados, publicos, }, clase, tarea, espaciodenombres, $");
			// 22
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: el, objeto, los, objetos, mensajes");
			// 23
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: el, objeto, los, objetos, mensajes, privados, publicos, }, clase, tarea, espaciodenombres, $");
			// 24
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: privados, publicos");
			// 25
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: exclusivo, exclusiva, {, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos");
			// 26
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: nombre");
			// 27
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: es_funcion, exclusivo, exclusiva, {, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos");
			// 28
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: nombre");
			// 29
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: es_funcion, exclusivo, exclusiva, {, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, (");
			// 30
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: ,, )");
			// 31
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: es, ,, )");
			// 32
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: sale, deme, doy, entra, bidireccional, nombre");
			// 33
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: el, objeto, los, objetos, mensajes");
			// 34
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: mictlán");
			// 35
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: mensajes");
			// 36
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: nombre, mictlán");
			// 37
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: nombre, mictlán, el, objeto, los, objetos, mensajes, privados, publicos, }, clase, tarea, espaciodenombres, $");
			// 38
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: tarea");
			// 39
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: incluya, espaciodenombres, clase, tarea");
			// 40
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: incluya");
			// 41
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: ,, incluya, espaciodenombres, clase, tarea");
			// 42
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos");
			// 43
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: casos");
			// 44
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: caso");
			// 45
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: caso, otros");
			// 46
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: caso");
			// 47
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: otros");
			// 48
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: ensaye");
			// 49
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: avise");
			// 50
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: avise, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, }, mictlán, mensajes, privados, publicos, clase, tarea, espaciodenombres, $, salte, no, si");
			// 51
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: avise");
			// 52
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: (, {");
			// 53
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: nop");
			// 54
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: {");
			// 55
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: {, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos");
			// 56
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, }");
			// 57
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: {");
			// 58
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: }");
			// 59
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: es");
			// 60
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: no, si");
			// 61
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: si, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, }, mictlán, mensajes, privados, publicos, clase, tarea, espaciodenombres, $, salte, no, si");
			// 62
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: no, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, }, mictlán, mensajes, privados, publicos, clase, tarea, espaciodenombres, $, salte, no, si");
			// 63
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: si");
			// 64
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: no");
			// 65
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: copie");
			// 66
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: nombre");
			// 67
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: ,, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, }, mictlán, mensajes, privados, publicos, clase, tarea, espaciodenombres, $, salte, no, si");
			// 68
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: mientras");
			// 69
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: variando");
			// 70
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: con, haga");
			// 71
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: entre");
			// 72
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: ,, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, }, mictlán, mensajes, privados, publicos, clase, tarea, espaciodenombres, $, salte, no, si");
			// 73
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: muestre");
			// 74
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: falso, verdadero, objeto_cte_cantidad, objeto_cte_caracteres, objeto_cte_cadena, nula, nulo, (, nombre, ~, +, -");
			// 75
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: ,, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, }, mictlán, mensajes, privados, publicos, clase, tarea, espaciodenombres, $, salte, no, si");
			// 76
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: falso, verdadero, objeto_cte_cantidad, objeto_cte_caracteres, objeto_cte_cadena, nula, nulo, (, nombre, ~, +, -");
			// 77
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: el, objeto, los, objetos");
			// 78
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: el, objeto");
			// 79
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: los, objetos");
			// 80
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: nombre");
			// 81
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: nombre");
			// 82
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: ,, son");
			// 83
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: un, una");
			// 84
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: nombre, objeto_cte_caracteres");
			// 85
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: :, {, objeto_cte_caracteres, el, objeto, los, objetos, mensajes, nombre, mictlán, caso, muestre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, falso, verdadero, objeto_cte_cantidad, objeto_cte_cadena, nula, nulo, (, ~, +, -");
			// 86
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: falso, verdadero, objeto_cte_cantidad, objeto_cte_caracteres, objeto_cte_cadena, nula, nulo, (, nombre, ~, +, -");
			// 87
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: falso, verdadero, objeto_cte_cantidad, objeto_cte_caracteres, objeto_cte_cadena, nula, nulo, (, nombre, ~, +, -");
			// 88
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: falso, verdadero, objeto_cte_cantidad, objeto_cte_caracteres, objeto_cte_cadena, nula, nulo, (, nombre, ~, +, -");
			// 89
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: |, ?, haga, :, {, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, en, ,, }, mictlán, mensajes, privados, publicos, clase, tarea, espaciodenombres, $, salte, no, si, )");
			// 90
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: falso, verdadero, objeto_cte_cantidad, objeto_cte_caracteres, objeto_cte_cadena, nula, nulo, (, nombre, ~, +, -");
			// 91
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: &, |, ?, haga, :, {, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, en, ,, }, mictlán, mensajes, privados, publicos, clase, tarea, espaciodenombres, $, salte, no, si, )");
			// 92
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: falso, verdadero, objeto_cte_cantidad, objeto_cte_caracteres, objeto_cte_cadena, nula, nulo, (, nombre, ~, +, -");
			// 93
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: >, <, =, &, |, ?, haga, :, {, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, en, ,, }, mictlán, mensajes, privados, publicos, clase, tarea, espaciodenombres, $, salte, no, si, )");
			// 94
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: falso, verdadero, objeto_cte_cantidad, objeto_cte_caracteres, objeto_cte_cadena, nula, nulo, (, nombre, ~, +, -");
			// 95
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: #, >, <, =, &, |, ?, haga, :, {, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, en, ,, }, mictlán, mensajes, privados, publicos, clase, tarea, espaciodenombres, $, salte, no, si, )");
			// 96
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: falso, verdadero, objeto_cte_cantidad, objeto_cte_caracteres, objeto_cte_cadena, nula, nulo, (, nombre, ~, +, -");
			// 97
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: +, -, hasta, con, haga, #, >, <, =, &, |, ?, :, {, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, en, ,, }, mictlán, mensajes, privados, publicos, clase, tarea, espaciodenombres, $, salte, no, si, ), ]");
			// 98
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: falso, verdadero, objeto_cte_cantidad, objeto_cte_caracteres, objeto_cte_cadena, nula, nulo, (, nombre, ~, +, -");
			// 99
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: /, *, %, +, -, hasta, con, haga, #, >, <, =, &, |, ?, :, {, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, en, ,, }, mictlán, mensajes, privados, publicos, clase, tarea, espaciodenombres, $, salte, no, si, ), ]");
			// 100
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: falso, verdadero, objeto_cte_cantidad, objeto_cte_caracteres, objeto_cte_cadena, nula, nulo, (, nombre, ~, +, -");
			// 101
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: ^, /, *, %, +, -, hasta, con, haga, #, >, <, =, &, |, ?, :, {, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, en, ,, }, mictlán, mensajes, privados, publicos, clase, tarea, espaciodenombres, $, salte, no, si, ), ]");
			// 102
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: falso, verdadero, objeto_cte_cantidad, objeto_cte_caracteres, objeto_cte_cadena, nula, nulo, (, nombre, ~, +, -");
			// 103
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: falso, verdadero, objeto_cte_cantidad, objeto_cte_caracteres, objeto_cte_cadena, nula, nulo, (, nombre");
			// 104
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: (");
			// 105
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: retornar");
			// 106
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: nombre");
			// 107
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: ., muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, }, mictlán, mensajes, privados, publicos, clase, tarea, espaciodenombres, $, salte, no, si, :, caso, ,, ^, /, *, %, +, -, hasta, con, haga, #, >, <, =, &, |, ?, {, en, ), ]");
			// 108
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: nombre");
			// 109
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: exclusivo, exclusiva, {, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, ,, ), [");
			// 110
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: ,, ]");
			// 111
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: nombre");
			// 112
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: desde, ,, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, }, mictlán, mensajes, privados, publicos, clase, tarea, espaciodenombres, $, salte, no, si, son, (, ., :, caso, ^, /, *, %, +, -, hasta, con, haga, #, >, <, =, &, |, ?, {, en, ), ], [");
			// 113
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: ,, ]");
			// 114
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: falso, verdadero, objeto_cte_cantidad, objeto_cte_caracteres, objeto_cte_cadena, nula, nulo");
			// 115
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: falso, verdadero");
			// 116
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: objeto_cte_cantidad");
			// 117
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: objeto_cte_caracteres");
			// 118
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: objeto_cte_cadena");
			// 119
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: nula, nulo");
			// 120
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: >, <, =");
			// 121
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: =, <, falso, verdadero, objeto_cte_cantidad, objeto_cte_caracteres, objeto_cte_cadena, nula, nulo, (, nombre, ~, +, -");
			// 122
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: =, >, falso, verdadero, objeto_cte_cantidad, objeto_cte_caracteres, objeto_cte_cadena, nula, nulo, (, nombre, ~, +, -");
			// 123
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: +, -");
			// 124
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: /, *, %");
			// 125
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: (, no_crear, exclusiva, exclusivo, el, objeto, los, objetos, mensajes, privados, publicos, }, clase, tarea, espaciodenombres, $, muestre, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, mictlán, salte, no, si");
			// 126
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: (");
			// 127
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: ,, )");
			// 128
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: (, ., muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, }, mictlán, mensajes, privados, publicos, clase, tarea, espaciodenombres, $, salte, no, si, :, caso, ,, ^, /, *, %, +, -, hasta, con, haga, #, >, <, =, &, |, ?, {, en, ), ]");
			// 129
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: nombre");
			// 130
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: ., {, [, exclusivo, exclusiva, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, ,, ), privados, publicos, clase, tarea, espaciodenombres, $, }, (, no_crear, mensajes, mictlán, salte, no, si");
			// 131
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: .");
			// 132
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: ., {, [, exclusivo, exclusiva, muestre, el, objeto, los, objetos, nombre, copie, es, mientras, entre, variando, retornar, nop, ensaye, casos, ,, ), privados, publicos, clase, tarea, espaciodenombres, $, }, (, no_crear, mensajes, mictlán, salte, no, si");
			// 133
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: nombre");
			// 134
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: sale, deme, doy, entra, bidireccional, nombre, objeto_cte_caracteres, falso, verdadero, objeto_cte_cantidad, objeto_cte_cadena, nula, nulo, (, ~, +, -");
			// 135
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: objeto_cte_cantidad");
			// 136
			this.mensajes_error.Add ("Se esperaba alguno de los siguientes identificadores: objeto_cte_caracteres");
			// The lexer is created here rather than in the constructor, so each call to iniciar
			// tokenizes the text again from the start.
			lexer = new AnalisisLexico(texto, nombre_archivo,diccionario);
			int r = -1;
			// Loads the first token into x, because nttodo reads x.valor_parser immediately.
			leer();
			raiz = new Nodo ();
			// The root's label is set directly instead of through nuevoHijo, since the root has no
			// parent.
			raiz.valor = "<todo>";
			r = nttodo (raiz);
			cod_error = r;
			// Success needs both conditions: the grammar matched (r is -1) and the token left in x
			// has type ninguno. A match with some other token left falls to the last branch.
			if (x.tipo == tipotoken.ninguno && r == -1) {
				return true;
			} else if (cod_error != -1) {
				// Codes run from 0 to 136 and the table has 137 entries, so any code returned by
				// an nt method is a valid index. The message names the unexpected token's text and
				// line.
				string mensaje = (string)mensajes_error[cod_error];
				Console.WriteLine ("(LEXICO) Error # " + cod_error + ": No se esperaba \"" + x.valor_real + "\" en la línea " + x.linea + " en " + nombre_archivo + ". " + mensaje);
			} else {
				// Reached when nttodo returned -1 but the token left in x is not of type ninguno.
				// The message names that token and its line but has no code or expected-token
				// list.
				Console.WriteLine ("(LEXICO) Error: No se esperaba \"" + x.valor_real + "\" en la línea " + x.linea + " en " + nombre_archivo);
			}
			return false;
		} // fin de la función iniciar

		
	}

}
