/*
 * Compiles a program written as .lx source files into a .NET assembly by turning its syntax tree
 * into a CodeDom compile unit. iniciar drives the run in this order: it gathers included .lx files
 * and assemblies, builds an optional synonym dictionary, parses every .lx file into one tree, and
 * loads the referenced assemblies into a type index. It then walks the tree twice: primera_pasada
 * records class signatures in tabla_clases so later code can refer to them, and recorrer_todo
 * emits namespaces, classes, members and statements. Finally generarEjecutable compiles the unit
 * with the C# provider. The walkers share ArrayList stacks whose top is the last element:
 * pila_instrucciones is the block that receives generated code, pila_buffer holds the text being
 * built, pila_contexto tells each recursive walker which construct encloses it, and tabla_objetos
 * with pila_cuantos_objetos tracks which declared objects are in scope; fatal errors go through
 * errorSalida, which ends the process.
 */
using System;
using System.IO;
using System.CodeDom;
using System.Reflection;
using System.Collections;
using System.CodeDom.Compiler;
using Reconocedor;
using Microsoft.CSharp;

namespace LEXICO
{
	public class GeneradorEnsamblado
	{
		//Banderas
		private Tipo		nodo_reconocido_actual;
		/// <summary>
		/// Stack of ContenedorInstrucciones. The top entry is the block that agregarInstruccion,
		/// agregar_instruccion and agregarCiclo write into; the bottom entry is the compile unit.
		/// Every push must be matched by desapilarContenedorInstrucciones, because
		/// generarEjecutable reads the top entry as the compile unit.
		/// </summary>
		private ArrayList	pila_instrucciones;
		/// <summary>
		/// Stack of TipoContexto values that tells the recursive walkers which construct they are
		/// inside. An empty stack reads as TipoContexto.tarea through ultimoContexto and
		/// desapilarContexto.
		/// </summary>
		private ArrayList	pila_contexto;
		/// <summary>
		/// Nombre_de_objeto descriptors under construction. A &lt;nombre_de_objeto&gt; node pushes
		/// one, its &lt;nombre&gt; and "[" children fill it, and the closing step of the same node
		/// removes it.
		/// </summary>
		private ArrayList	pila_objetos;
		/// <summary>
		/// Text stack. A nested construct pushes "", appends its C# text with agregar_a_buffer,
		/// then pops it and appends the result to the enclosing entry.
		/// </summary>
		private ArrayList	pila_buffer;
		/// <summary>
		/// Type names read from declarations. agregar_es_un pops the newest one as the type of
		/// every object in pila_objetos_definiciones.
		/// </summary>
		private ArrayList	pila_instancias;
		/// <summary>
		/// Constructor-argument text from the last &lt;parametros_nocrear&gt; node. That branch
		/// clears the list before adding, so it holds at most one entry, which agregar_es_un reads.
		/// </summary>
		private ArrayList	pila_parametros;
		/// <summary>
		/// Expression texts collected for muestre and entre statements, and by recorrer_llamado for
		/// &lt;exp&gt; nodes. The statement branch that uses them clears the list.
		/// </summary>
		private ArrayList	pila_expresiones;
		/// <summary>
		/// Objects named in the current declaration. recorrer_nombre_de_objeto fills it in es_un
		/// context and limpiarObjetos_es_un clears it.
		/// </summary>
		private ArrayList	pila_objetos_definiciones;
		private ArrayList	pila_incluidos;
		/// <summary>
		/// Assemblies to reference. existeEnsamblado keeps them unique by comparing full path
		/// strings, ignoring case.
		/// </summary>
		private ArrayList	pila_ensamblados;
		/// <summary>
		/// Stack of name chains. Each entry is the list of Nombre_de_objeto segments of one dotted
		/// call, so a call nested inside an argument gets its own chain.
		/// </summary>
		private ArrayList	pila_llamado;
		/// <summary>
		/// Namespaces searched in list order by existeClase for unqualified names. Program
		/// namespaces are appended after the fixed defaults.
		/// </summary>
		private ArrayList	pila_using;
		/// <summary>
		/// Include names as written, in discovery order. reconocer_incluya resolves them in
		/// batches, using its own index to skip names already handled.
		/// </summary>
		private ArrayList	pila_incluya;
		/// <summary>
		/// Parallel to pila_instrucciones. For each open block it holds how many entries at the end
		/// of tabla_objetos belong to that block; they are removed when the block closes.
		/// </summary>
		private ArrayList	pila_cuantos_objetos;
		/// <summary>
		/// Target objects of an entre statement, index-aligned with pila_expresiones.
		/// </summary>
		private ArrayList	pila_entre;
		private ArrayList	pila_variando;
		/// <summary>
		/// Argument texts captured by recorrer_parametros while a manejador, publicar or
		/// agregarcontrol call is being translated.
		/// </summary>
		private ArrayList	pila_argumentos_manejador;
		/// <summary>
		/// Classes whose first base type name ends with "form". These are the candidates that
		/// generarEjecutable can give a Main.
		/// </summary>
		private ArrayList	pila_clases_form;
		/// <summary>
		/// Full paths of the .lx files to parse, with the compile target first. existe_archivo_lx
		/// keeps them unique.
		/// </summary>
		private ArrayList	pila_archivos_lx;
		private ArrayList	pila_archivos_ensamblados;
        /// <summary>
        /// Stack of lists of text lengths, one list per call being translated. Each entry is the
        /// length of the text written for one chain segment; it is used to cut that text back out
        /// when a static method is found.
        /// </summary>
        private ArrayList   pila_longitud_llamado;
        /// <summary>
        /// ParejaSinonimos collected from all files. When the list is not empty, iniciar builds
        /// diccionario from it.
        /// </summary>
        private ArrayList   pila_sinonimos;
        /// <summary>
        /// Namespace names. iniciar pushes the default namespace at the bottom, and each
        /// &lt;espacio_nombre&gt; node pushes and pops its own name around its body.
        /// </summary>
        private ArrayList   pila_espacionombres;
        /// <summary>
        /// Element-creating loops produced by array declarations at class level.
        /// agregar_ciclos_clase moves them into the class constructors and empties the list.
        /// </summary>
        private ArrayList   ciclos_clase;

		/// <summary>
		/// Flat list of the declared objects in scope, in declaration order. Nested blocks append
		/// to the end and remove their own entries when they close, so the newest scope is always
		/// the tail.
		/// </summary>
		private ArrayList	tabla_objetos;

		/// <summary>
		/// Set by evaluarLlamado when the segment just resolved is a method, so an empty parameter
		/// list is written as "()". Any parameter list clears it.
		/// </summary>
		private bool		bandera_mensaje;
		/// <summary>
		/// Set by error and errorSalida. Once it is set, generarEjecutable returns without
		/// compiling.
		/// </summary>
		private bool		paso_por_error;
		private bool		estamos_en_es;
		/// <summary>
		/// True while a call chain began with a namespace prefix. evaluarLlamado then appends each
		/// following segment to espacio_actual until it names a class.
		/// </summary>
		private bool        en_espacio;
		/// <summary>
		/// Selects the mobile variants: the Entre class from claseEntreMovil, a Main without
		/// visual-style calls, and the -nostdlib compiler option.
		/// </summary>
		public  bool		es_movil=true;

		//Información de salida
		public  string		ruta_ensamblados;
		/// <summary>
		/// Directory that analizar_archivo_incluya uses for relative include names.
		/// </summary>
		public  string		path_local;
		public  string		parent_windir;
		/// <summary>
		/// Base directory of the framework folder from which the basic-classes dll and MsCorlib.dll
		/// are referenced.
		/// </summary>
		public  string		windir;
		private StreamWriter	archivo_sal;
		/// <summary>
		/// When true, every message from mostrarnl is also written to archivo_sal. Only
		/// poner_salida_por_archivo sets it.
		/// </summary>
		private bool		escribir_en_archivo;
		public  string		nombre_archivo_salida;
		/// <summary>
		/// C# text of the source expression of the current copie statement. recorrer_copie reads it
		/// when it builds the assignment.
		/// </summary>
		private string		lado_derecho_copie="";
		/// <summary>
		/// contador_while numbers the dummy variable of each mientras loop, so nested or repeated
		/// loops in one method declare different names.
		/// </summary>
		private int			contador_while,contador_variando_bool,contador_etiquetas;
		/// <summary>
		/// Suffix for the local EventHandler variables emitted by publicar. It grows after each
		/// use, so two publishes in one method do not redeclare the same local.
		/// </summary>
		private int			contador_handler;

		//Controles
		private Visibilidad		visibilidad_seccion;
		/// <summary>
		/// miembros while class members are walked, metodo inside a method body. It decides whether
		/// a declaration becomes a field with visibility or a local, and whether exclusivo objects
		/// are allowed.
		/// </summary>
		private ContextoMiembro	contexto_seccion_actual;
        private bool            estamos_en_NS_defecto=false;
        /// <summary>
        /// Name of the namespace for code outside any &lt;espacio_nombre&gt;; poner_nombre_archivo
        /// builds it.
        /// </summary>
        private string          nombre_NS_defecto;			
        private Mensaje         mensaje_actual;
        private string          espacio_actual;
        private string          NS_actual="";
		private Clase			clase_actual;
        public  string          nombre_archivo_generado="";
        /// <summary>
        /// Name of the class that should hold Main. generarEjecutable replaces it with the
        /// namespace-qualified name and passes that as /main.
        /// </summary>
        public  string          contiene_main="";
		/// <summary>
		/// Set by evaluarLlamado when a call on the current class names manejador. The flags
		/// publicar and agregarcontrol work the same way; the &lt;llamado&gt; branch of
		/// recorrer_todo reads and clears all three.
		/// </summary>
		private bool			es_manejador=false;
		private bool			es_publicar=false;
		/// <summary>
		/// Set when a chain ends in tamaño. recorrer_copie then turns an assignment to it into a
		/// reallocation of the array in ultimo_arreglo_tamaño.
		/// </summary>
		private bool			es_tamaño=false;
		private Nombre_de_objeto	ultimo_arreglo_tamaño;
		private bool			es_agregarcontrol=false;
		public  TipoAplicacion tipo_aplicacion_compilar=TipoAplicacion.ejecutable;
		private string archivo_actual="";
		private string nombre_archivo_compilar="";
		private string				version_compilador="Versión: 2009/05/21. .Net Versión 2.0";

		/// <summary>
		/// Set when a &lt;tarea&gt; block produced Main. generarEjecutable then does not need a
		/// form class as the entry point.
		/// </summary>
		private bool				pasamos_por_tarea;
		/// <summary>
		/// Line of the node being translated. evaluarLlamado and agregar_es_un use it in their
		/// messages, since they have no node at hand.
		/// </summary>
		private int					linea_actual;
		/// <summary>
		/// When true, generarEjecutable also writes the generated C# source next to the .lx file.
		/// </summary>
		public bool					equivalente_cs=false;
		/// <summary>
		/// Set when a call resolves to method Uku_Pacha on a class whose name ends with Xibalbá.
		/// The call's string argument is then emitted verbatim as a statement instead of the call
		/// itself.
		/// </summary>
		private bool		es_xibalbá_uku_pacha;
        private string      instrucciones_xibalbá = "";
		/// <summary>
		/// Cleared when a referenced non-platform assembly already contains the JALBETRO.Cantidad
		/// type. Otherwise iniciar generates the basic classes into the compile unit.
		/// </summary>
		public  bool				agregar_clases_basicas=true;
		
		//Árbol sintáctico
		public  Nodo raiz_arbol;

		//Clases a trabajar
		private ArrayList tabla_clases;
		/// <summary>
		/// Index of the types in the loaded assemblies. existeClase and evaluarLlamado query it.
		/// </summary>
		private LectorEnsamblados lector = new LectorEnsamblados();
        /// <summary>
        /// Built only when synonyms exist; otherwise it is still null when it is passed to each
        /// Tarea.
        /// </summary>
        private Diccionario       diccionario;

		/// <summary>
		/// Normalizes the source path and sets the default namespace name. ruta_ensamblados starts
		/// empty; callers set it, path_local and windir before iniciar.
		/// </summary>
		public GeneradorEnsamblado(string nombre_archivo)
		{
			poner_nombre_archivo(nombre_archivo);
			ruta_ensamblados="";
			pila_instrucciones=new ArrayList();
			pila_contexto=new ArrayList();
			pila_objetos=new ArrayList();
			pila_buffer=new ArrayList();
			pila_instancias=new ArrayList();
			pila_parametros=new ArrayList();
			pila_expresiones=new ArrayList();
			pila_objetos_definiciones=new ArrayList();
			tabla_objetos=new ArrayList();
			pila_llamado=new ArrayList();
			pila_incluidos=new ArrayList();
			pila_using=new ArrayList();
			pila_incluya=new ArrayList();
			pila_cuantos_objetos=new ArrayList();
			pila_entre=new ArrayList();
			pila_variando=new ArrayList();
			pila_ensamblados=new ArrayList();
			pila_argumentos_manejador=new ArrayList();
			pila_clases_form=new ArrayList();
			pila_archivos_lx=new ArrayList();
			pila_archivos_ensamblados=new ArrayList();
			tabla_clases=new ArrayList();
			pila_longitud_llamado=new ArrayList();
            pila_sinonimos=new ArrayList();
            pila_espacionombres=new ArrayList();
            ciclos_clase=new ArrayList();

        }

		/// <summary>
		/// Takes effect only if called before iniciar, which is where the writer is opened.
		/// </summary>
		public void poner_salida_por_archivo(string _nombre)
		{
			nombre_archivo_salida=_nombre;
			escribir_en_archivo=true;
		}

		/// <summary>
		/// Stores the full path and derives the default namespace name by cutting the last three
		/// characters of the file name, which assumes a ".lx" extension. Example: "hola.lx" gives
		/// "EN" + "hola" = "ENhola".
		/// </summary>
		public void poner_nombre_archivo(string _nombre)
		{
			nombre_archivo_compilar=_nombre;
			System.IO.FileInfo f=new System.IO.FileInfo(nombre_archivo_compilar);
			nombre_archivo_compilar=f.FullName;
			nombre_NS_defecto="EN"+f.Name.Substring(0,f.Name.Length-3);
			Nombre n=new Nombre(nombre_NS_defecto);
			// When Nombre.reconocer on the derived name does not return -1, the fixed name
			// EN_lexico is used instead.
			if (n.reconocer()!=-1)
			{
				nombre_NS_defecto="EN_lexico";
			} 
		}

		/// <summary>
		/// Turns single "=" comparisons into "==" and maps the "&lt;&gt;" forms to "!=". The first
		/// Replace doubles every "=", so compound operators must be folded back afterwards, which
		/// makes the order of these steps matter. Examples: "a&gt;=b" becomes "a&gt;==b" and then
		/// "a&gt;=b"; "x=3" becomes "x==3"; "a=&lt;b" becomes "a==&lt;b" and then "a&lt;=b"; "a&lt;
		/// &gt;b" becomes "a!=b".
		/// </summary>
		private string preparar_expresion(string buffer)
		{
			string buf=buffer.Replace("=","==");
			buf=buf.Replace(">==",">=");
			buf=buf.Replace("<==","<=");
			buf=buf.Replace("==>",">=");
			buf=buf.Replace("==<","<=");
			buf=buf.Replace("<>","!=");
			buf=buf.Replace("< >","!=");
			buf=buf.Replace("><","!=");
			buf=buf.Replace("> <","!=");
			return buf;
		}

		/// <summary>
		/// Looks the file up in its directory, ignoring case. It returns the directory entry with
		/// its on-disk spelling, or null when no name matches.
		/// </summary>
		private System.IO.FileInfo existeEnNet(string archivo)
		{
			System.IO.FileInfo fi;
			fi=new System.IO.FileInfo(archivo);
			System.IO.DirectoryInfo di=fi.Directory;
			System.IO.FileInfo[] fis=di.GetFiles();
			for (int i=0;i<fis.Length;i++)
			{
				if (fis[i].Name.ToLower()==fi.Name.ToLower())
				{
					return fis[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Compares the full path string with each Ensamblado.Nombre, ignoring case.
		/// </summary>
		private bool existeEnsamblado(ArrayList pila,string nombre)
		{
			for (int i=0;i<pila.Count;i++)
			{
				Ensamblado e=(Ensamblado)pila[i];
				if (e.Nombre.ToLower()==nombre.ToLower())
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Unlike existeEnsamblado, this comparison is exact and case-sensitive.
		/// </summary>
		private bool existe_archivo_lx(string archivo)
		{
			for (int i=0;i<pila_archivos_lx.Count;i++)
			{
				string a=(string)pila_archivos_lx[i];
				if (a.Equals(archivo))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Resolves an include name in three places, in order: as given, under path_local, and
		/// under ruta_ensamblados. A later hit overwrites an earlier one, so ruta_ensamblados wins,
		/// and only a hit there marks the assembly as platform. Example: "util.lx" present only
		/// under path_local gives its full path there.
		/// </summary>
		private string analizar_archivo_incluya(string archivo)
		{
			string final="";
			bool encontro=false;
			bool plataforma=false;
			//Primero: Absoluto
			if (System.IO.File.Exists(archivo))
			{
				System.IO.FileInfo fi=new System.IO.FileInfo(archivo);
				final=fi.FullName;
				encontro=true;
			}
			//Segundo: Relativo
			if (System.IO.File.Exists(path_local+"/"+archivo))
			{
				System.IO.FileInfo fi=new System.IO.FileInfo(path_local+"/"+archivo);
				final=fi.FullName;
				encontro=true;
			}
			if (System.IO.File.Exists(ruta_ensamblados+"/"+archivo))
			{
				System.IO.FileInfo fi=new System.IO.FileInfo(ruta_ensamblados+"/"+archivo);
				final=fi.FullName;
				plataforma=true;
				encontro=true;
			}
			// A missing file ends the process, so the code below only runs with a found path.
			if (!encontro)
			{
				errorSalida("No existe el archivo "+archivo,null);
			}
			if (encontro)
			{
				bool valido=false;
				System.IO.FileInfo fi=new System.IO.FileInfo(final);
				// A .lx path is queued for parsing once. reconocer_incluya detects a new one
				// because pila_archivos_lx grows.
				if (fi.Extension.ToLower()==".lx")
				{
					if (!existe_archivo_lx(final))
					{
						pila_archivos_lx.Add(final);
					}
					valido=true;
				}
				// A .dll or .exe becomes an Ensamblado unless the same path is already listed. Any
				// other extension ends the process.
				if (fi.Extension.ToLower()==".dll" || fi.Extension.ToLower()==".exe")
				{
					if (!existeEnsamblado(pila_ensamblados,final))
					{
						Ensamblado e=new Ensamblado(final);
						e.es_plataforma=plataforma;
						pila_ensamblados.Add(e);
					}
					valido=true;
				}
				if (!valido)
				{
					errorSalida("El archivo "+archivo+" no es válido.",null);
				}
			}
			// Backslashes in the returned path are turned into "/".
			final=final.Replace("\\","/");
			return final;
		}

		/// <summary>
		/// Collects the transitive closure of includes, breadth-first. Each round parses the queued
		/// .lx files for include and synonym directives, then resolves only the include names added
		/// since the previous round, starting at index ultimo. The .lx files that were new to
		/// pila_archivos_lx form the next round. The loop ends when a round adds no .lx file, so
		/// cyclic includes stop. Example: main includes a.lx and b.dll; round one registers both
		/// and queues a.lx; if a.lx includes main again, nothing new is queued and the loop stops.
		/// </summary>
		private void reconocer_incluya()
		{
			ArrayList temporal=new ArrayList();
			temporal.Add(nombre_archivo_compilar);
			// The compile target goes first, so it becomes child 0 of raiz_arbol.
			pila_archivos_lx.Add(nombre_archivo_compilar);
			int ultimo=0;
			bool sigue=true;
			while(sigue)
			{
				for (int k=0;k<temporal.Count;k++)
				{
					string archivo=(string)temporal[k];
					System.IO.FileInfo f=new System.IO.FileInfo(archivo);
					Incluya i=new Incluya(archivo);
					i.iniciar();
					recorrer_incluya(i.raiz);
					Sinonimos s=new Sinonimos(archivo);
					s.iniciar();
					recorrer_sinonimos(s.raiz);
				}
				temporal.Clear();
				for (int k=ultimo;k<pila_incluya.Count;k++)
				{
					string archivo=(string)pila_incluya[k];
					int leidos=pila_archivos_lx.Count;
					string ruta=analizar_archivo_incluya(archivo);
					System.IO.FileInfo i=new System.IO.FileInfo(ruta);
					// Compares the list size before and after resolution to tell a newly added .lx
					// file from one already seen.
					if (i.Extension.ToLower()==".lx" && pila_archivos_lx.Count>leidos)
					{
						temporal.Add(i.FullName);
					}
				}
				ultimo=pila_incluya.Count;
				if (temporal.Count==0)
				{
					sigue=false;
				}
			}
		}

		/// <summary>
		/// Parses every collected .lx file with the synonym dictionary and ends the process with
		/// code 1 on the first failed parse. The root's empty valor matches no branch of
		/// primera_pasada or recorrer_todo, so both just visit its children.
		/// </summary>
		private void generar_arbol_sintactico()
		{
			raiz_arbol=new Nodo();
			raiz_arbol.valor="";
			for (int i=0;i<pila_archivos_lx.Count;i++)
			{
				string archivo=(string)pila_archivos_lx[i];
				mostrarnl(archivo);
				Tarea tar=new Tarea(archivo,diccionario);
				if (!tar.iniciar())
				{
					System.Environment.Exit(1);
				}
				raiz_arbol.hijos.Add(tar.raiz);
			}
		}

		/// <summary>
		/// Runs the whole compilation. The order matters because each stage uses the results of the
		/// one before: includes must be known before parsing, synonyms before the dictionary,
		/// assemblies before type lookups, and the first pass before the second. Any exception ends
		/// the process through errorSalida.
		/// </summary>
		public void iniciar()
		{
			try
			{
				if (escribir_en_archivo)
				{
					archivo_sal=new StreamWriter(nombre_archivo_salida);
				}
				nombre_archivo_compilar=nombre_archivo_compilar.Replace("\\","/");
				ruta_ensamblados=ruta_ensamblados.Replace("\\","/");
				mostrarnl(version_compilador);
				mostrarnl(ruta_ensamblados);
				reconocer_incluya();

                //Creación de diccionario
                if (pila_sinonimos.Count > 0)
                {
                    //Instanciación de léxico
                    LEXICO_compiler.AnalisisLexico lex = new LEXICO_compiler.AnalisisLexico();
                    // The dictionary starts from the lexer's keyword list, and each synonym pair
                    // is added as an extra meaning.
                    diccionario = new Diccionario(lex.palabras_claves);
                    for (int i = 0; i < pila_sinonimos.Count; i++)
                    {
                        ParejaSinonimos p = (ParejaSinonimos)pila_sinonimos[i];
                        diccionario.AgregarSignificado(p.palabra, p.significado);
                    }
                }
				generar_arbol_sintactico();
				for (int i=0;i<pila_ensamblados.Count;i++)
				{
					Ensamblado e=(Ensamblado)pila_ensamblados[i];
					mostrarnl("Cargando: "+e.Nombre);
					// Assemblies found in ruta_ensamblados are only indexed. Others are also
					// loaded to check for the basic-classes type; when it is present the basic
					// classes are not generated, so the unit does not define them a second time.
					if (e.es_plataforma)
					{
						lector.cargar(e.Nombre);
					}
					else
					{
						lector.cargar(e.Nombre);
						if (Assembly.LoadFile(e.Nombre).GetType("JALBETRO.Cantidad")!=null)
						{
							agregar_clases_basicas=false;
						}
					}
				}
				// These defaults come first in the search order that existeClase uses for
				// unqualified names; the program's namespaces are appended later.
				pila_using.Add("System");
				pila_using.Add("System.Drawing");
				pila_using.Add("System.Windows.Forms");
				pila_using.Add("System.IO");
				pila_using.Add("System.Collections");
				pila_using.Add("System.Xml");
				pila_using.Add("JALBETRO");
				//JALBETRO
				if (!existeEnsamblado(pila_ensamblados,windir+"/Microsoft.NET/Framework/v2.0.50727/JALBETRO.dll"))
				{
					Ensamblado jalbetro=new Ensamblado(windir+"/Microsoft.NET/Framework/v2.0.50727/JALBETRO.dll");
					lector.cargar(jalbetro.Nombre);
					mostrarnl("Cargando: JALBETRO.dll");
					pila_ensamblados.Add(jalbetro);
				}
				if (!existeEnsamblado(pila_ensamblados,ruta_ensamblados+"/System.Drawing.dll"))
				{
					Ensamblado sd=new Ensamblado(ruta_ensamblados+"/System.Drawing.dll");
					lector.cargar(sd.Nombre);
					mostrarnl("Cargando: System.Drawing.dll");
					pila_ensamblados.Add(sd);
				}
				if (!existeEnsamblado(pila_ensamblados,windir+"/Microsoft.NET/Framework/v2.0.50727/MsCorlib.dll"))
				{
					Ensamblado scorl=new Ensamblado(windir+"/Microsoft.NET/Framework/v2.0.50727/MsCorlib.dll");
					lector.cargar(scorl.Nombre);
					mostrarnl("Cargando: MsCorlib.dll");
					pila_ensamblados.Add(scorl);
				}
				if (!existeEnsamblado(pila_ensamblados,ruta_ensamblados+"/System.dll"))
				{
					Ensamblado s=new Ensamblado(ruta_ensamblados+"/System.dll");
					lector.cargar(s.Nombre);
					mostrarnl("Cargando: System.dll");
					pila_ensamblados.Add(s);
				}
				if (!existeEnsamblado(pila_ensamblados,ruta_ensamblados+"/System.Windows.Forms.dll"))
				{
					Ensamblado s=new Ensamblado(ruta_ensamblados+"/System.Windows.Forms.dll");
					lector.cargar(s.Nombre);
					mostrarnl("Cargando: System.Windows.Forms.dll");
					pila_ensamblados.Add(s);
				}
                if (!existeEnsamblado(pila_ensamblados, ruta_ensamblados + "/System.Xml.dll"))
                {
                    Ensamblado s = new Ensamblado(ruta_ensamblados + "/System.Xml.dll");
                    lector.cargar(s.Nombre);
                    mostrarnl("Cargando: System.Xml.dll");
                    pila_ensamblados.Add(s);
                }
				// The default namespace sits at the bottom of pila_espacionombres, so
				// ultimo_espacionombres has a value for code outside any <espacio_nombre>.
				pila_espacionombres.Add(nombre_NS_defecto);
				// Called once, after all assemblies are loaded and before the first type lookup in
				// primera_pasada.
				lector.ordenar();
				primera_pasada(raiz_arbol);
				// NS_actual is reset between the passes because both passes set it while walking.
				NS_actual="";

				ContenedorInstrucciones cont=new ContenedorInstrucciones();
				CodeCompileUnit	unidad_codigo=new CodeCompileUnit();
				cont.contenedor=unidad_codigo;
				cont.tipo=TipoContenedor.todo;
				
				apilarContenedorInstrucciones(cont);
				// agregarEspacioNombres pushes the basic namespace as a block; it is popped at
				// once because only its generated types are wanted.
				if (agregar_clases_basicas)
				{
					agregarEspacioNombres("JALBETRO",true);
                    desapilarContenedorInstrucciones();
				}
				recorrer_todo(raiz_arbol);
				generarEjecutable();
				if (escribir_en_archivo)
				{
					archivo_sal.Close();
				}
			}
			catch (Exception e)
			{
				errorSalida("Se ha producido un error inesperado. El proceso debe terminar.",e);
			}
		}
       
        private string ultimo_espacionombres()
        {
            return (string)pila_espacionombres[pila_espacionombres.Count - 1];
        }

        private void apilar_espacionombres(string espacio)
        {
            pila_espacionombres.Add(espacio);
        }

        private string desapilar_espacionombres()
        {
            string esp = (string)pila_espacionombres[pila_espacionombres.Count - 1];
            pila_espacionombres.RemoveAt(pila_espacionombres.Count - 1);
            return esp;
        }
        
		//Funciones de apilación y desapilación
		private Nombre_de_objeto existeObjeto(Nombre_de_objeto objeto, out bool en_tabla)
		{
			//Buscando en la tabla de objetos actuales
			for (int i=0;i<tabla_objetos.Count;i++)
			{
				// Declared objects are matched first, with Nombre_de_objeto.comparar. A hit
				// returns the stored descriptor with en_tabla true.
				Nombre_de_objeto a=(Nombre_de_objeto)tabla_objetos[i];
				if (Nombre_de_objeto.comparar(objeto,a))
				{
					en_tabla=true;
					return a;
				}
			}
			//Revisando en la llamada actual desde Atributos
			Tipo     tipo_clase=existeClase(clase_actual.nombre);
			if (tipo_clase!=null)
			{
				//Revisando propiedades
				Atributo? att=Tipo.existePropiedad(tipo_clase,objeto.nombre);
				if (att!=null)
				{
					Nombre_de_objeto a=new Nombre_de_objeto();
					a.nombre=att.Value.nombre;
					a.dimensiones=new ArrayList();
					a.tipo=existeClase(att.Value.tipo);
					for (int i=0;i<att.Value.dimensiones;i++)
					{
						a.dimensiones.Add(0);
					}
					a.es_arreglo=att.Value.es_arreglo;
					en_tabla=false;
					return a;
				}
				else
				{
					en_tabla=false;
					return null;
				}
			}
			en_tabla=false;
			return null;
		}
		/// <summary>
		/// Every block push also opens an object counter, so objects declared inside the block
		/// leave tabla_objetos when the block is popped.
		/// </summary>
		private void apilarContenedorInstrucciones(ContenedorInstrucciones cont)
		{
			apilarContadorObjetos();
			pila_instrucciones.Add(cont);
		}

		/// <summary>
		/// Must follow each tabla_objetos.Add. Without it the object would stay visible after its
		/// block closes.
		/// </summary>
		private void nuevoObjeto()
		{
			int cuantos=(int)pila_cuantos_objetos[pila_cuantos_objetos.Count-1];
			cuantos++;
			pila_cuantos_objetos[pila_cuantos_objetos.Count-1]=cuantos;
		}

		private void apilarContadorObjetos()
		{
			pila_cuantos_objetos.Add(0);
		}

		/// <summary>
		/// Pops the top block and removes the objects counted for it from the end of tabla_objetos.
		/// Example: a method with two parameters and one local counted 3, so the last 3 entries go.
		/// On an empty stack nothing changes.
		/// </summary>
		private void desapilarContenedorInstrucciones()
		{
			if (pila_instrucciones.Count>0)
			{
				pila_instrucciones.RemoveAt(pila_instrucciones.Count-1);
				int cuantos=(int)pila_cuantos_objetos[pila_cuantos_objetos.Count-1];
				for (int i=0;i<cuantos;i++)
				{
					tabla_objetos.RemoveAt(tabla_objetos.Count-1);
				}
				pila_cuantos_objetos.RemoveAt(pila_cuantos_objetos.Count-1);
			}
		}

		/// <summary>
		/// Does the same object cleanup without removing the block. It is paired with
		/// apilarContadorObjetos when a condition switches from its true branch to its false
		/// branch, so objects declared in one branch are not visible in the other.
		/// </summary>
		private void desapilarContadorObjetos()
		{
			int cuantos=(int)pila_cuantos_objetos[pila_cuantos_objetos.Count-1];
			for (int i=0;i<cuantos;i++)
			{
				tabla_objetos.RemoveAt(tabla_objetos.Count-1);
			}
			pila_cuantos_objetos.RemoveAt(pila_cuantos_objetos.Count-1);
		}

		private void desapilar_objeto()
		{
			pila_objetos.RemoveAt(pila_objetos.Count-1);
		}

		private void apilarBuffer(string buffer)
		{
			pila_buffer.Add(buffer);
		}

		/// <summary>
		/// On an empty stack the exception is printed and "" is returned instead of failing.
		/// </summary>
		private string desapilarBuffer()
		{
			string ultimo="";
			try
			{
				ultimo=pila_buffer[pila_buffer.Count-1].ToString();
				pila_buffer.RemoveAt(pila_buffer.Count-1);
				return ultimo;
			}
			catch (Exception e)
			{
				mostrarnl(e.Message+"."+e.StackTrace);
			}
			return ultimo;
		}

		/// <summary>
		/// Reads the top text without removing it; returns "" on an empty stack.
		/// </summary>
		private string ultimo_buffer()
		{
			string ultimo="";
			try
			{
				ultimo=pila_buffer[pila_buffer.Count-1].ToString();
				return ultimo;
			}
			catch (Exception e)
			{
				mostrarnl(e.Message+"."+e.StackTrace);
			}
			return ultimo;
		}

		/// <summary>
		/// Appends to the top entry. Unlike desapilarBuffer there is no guard, so an empty stack
		/// throws.
		/// </summary>
		private void agregar_a_buffer(string dato)
		{
			string ultimo=pila_buffer[pila_buffer.Count-1].ToString();
			ultimo+=dato;
			pila_buffer[pila_buffer.Count-1]=ultimo;
		}

		private void apilarVariando(Variando var)
		{
			pila_variando.Add(var);
		}

		private void apilarContexto(TipoContexto contexto)
		{
			pila_contexto.Add(contexto);
		}

		private Variando desapilarVariando()
		{
			Variando ultimo=(Variando)pila_variando[pila_variando.Count-1];
			pila_variando.RemoveAt(pila_variando.Count-1);
			return ultimo;
		}

		/// <summary>
		/// Returns TipoContexto.tarea when the stack is empty.
		/// </summary>
		private TipoContexto desapilarContexto()
		{
			TipoContexto ultimo=TipoContexto.tarea;
			if (pila_contexto.Count>0)
			{
				ultimo=(TipoContexto)pila_contexto[pila_contexto.Count-1];
				pila_contexto.RemoveAt(pila_contexto.Count-1);
			}
			return ultimo;
		}

		private void apilarInstancia(string nombre)
		{
			pila_instancias.Add(nombre);
		}

		/// <summary>
		/// Returns "" when no type name is stacked.
		/// </summary>
		private string desapilarInstancia()
		{
			string ultimo="";
			if (pila_instancias.Count>0)
			{
				ultimo=(string)pila_instancias[pila_instancias.Count-1];
				pila_instancias.RemoveAt(pila_instancias.Count-1);
			}
			return ultimo;
		}

		//Funciones privadas de reconocimiento
		private void recorrer_hijos(Nodo nodo)
		{
			for (int i=0;i<nodo.hijos.Count;i++)
			{
				Nodo a=(Nodo)nodo.hijos[i];
				recorrer_todo(a);
			}
		}

		/// <summary>
		/// Continues the first pass on every child, in order.
		/// </summary>
		private void recorrer_hijos_primera_pasada(Nodo nodo)
		{
			for (int i=0;i<nodo.hijos.Count;i++)
			{
				Nodo a=(Nodo)nodo.hijos[i];
				primera_pasada(a);
			}
		}

		/// <summary>
		/// Peek counterpart of desapilarContexto, with the same tarea default.
		/// </summary>
		private TipoContexto ultimoContexto()
		{
			TipoContexto ultimo=TipoContexto.tarea;
			if (pila_contexto.Count>0)
			{
				ultimo=(TipoContexto)pila_contexto[pila_contexto.Count-1];
			}
			return ultimo;
		}


		/// <summary>
		/// Maps the singular and plural basic type names to one class name, ignoring case; any
		/// other name is left as it is. Example: "Cantidades" becomes "JALBETRO.cantidad".
		/// </summary>
		private void es_clase_basica(ref string nombre_clase)
		{
			switch (nombre_clase.ToLower())
			{
				case "cantidad":
					nombre_clase="JALBETRO.cantidad";
					break;
				case "cantidades":
					nombre_clase="JALBETRO.cantidad";
					break;
				case "caracteres":
					nombre_clase="JALBETRO.caracter";
					break;
				case "caracter":
					nombre_clase="JALBETRO.caracter";
					break;
			}
		}

		/// <summary>
		/// Splits a dotted name at its last dot. Example: "System.Windows.Forms.Form" gives
		/// ["System.Windows.Forms", "Form"], and "Form" gives ["", "Form"].
		/// </summary>
		private static string[] descomponer_ns(string nombre)
		{
			string[] total,final;
			total=nombre.Split('.');
			final=new string[2];
			final[0]="";
			final[1]=nombre;
			if (total.Length>1)
			{
				for (int i=0;i<total.Length-1;i++)
				{
					final[0]+=total[i];
					if (i<total.Length-2)
					{
						final[0]+=".";
					}
				}
				final[1]=total[total.Length-1];
			}
			return final;
		}

		/// <summary>
		/// Resolves a class name to a Tipo, or returns null when nothing matches. A qualified name
		/// is searched in the loaded assemblies, then among the program classes, ignoring case. An
		/// unqualified name is tried against each namespace of pila_using in order, program classes
		/// before assemblies, and the first match wins. Basic names are mapped first and then
		/// contain a dot, so they always take the qualified path.
		/// </summary>
		private Tipo existeClase(string nombre_clase)
		{
			string _nombre_clase=nombre_clase;
			es_clase_basica(ref _nombre_clase);
			string[] nombre_descomponer=descomponer_ns(_nombre_clase);
			Tipo clase=null;

			if (nombre_descomponer[0].Length>0)
			{
				clase=lector.existeClase(nombre_descomponer[1],nombre_descomponer[0]);
				if (clase==null)
				{
					for (int i=0;i<tabla_clases.Count;i++)
					{
						Tipo t=(Tipo)tabla_clases[i];
						if (t.NS.ToLower()+"."+t.nombre.ToLower()==nombre_descomponer[0].ToLower()+"."+nombre_descomponer[1].ToLower())
						{
							return t;
						}
					}
				}
			}
			else
			{
				for (int i=0;i<pila_using.Count;i++)
				{
					string ns=(string)pila_using[i];
					for (int k=0;k<tabla_clases.Count;k++)
					{
						Tipo t=(Tipo)tabla_clases[k];
						if (t.NS.ToLower()+"."+t.nombre.ToLower()==ns.ToLower()+"."+nombre_clase.ToLower())
						{
							return t;
						}
					}
					clase=lector.existeClase(nombre_clase,ns);
					if (clase!=null)
					{
						break;
					}
				}
			}
			return clase;
		}

		/// <summary>
		/// Builds the error-message suffix from the node's line and file.
		/// </summary>
		private string ubicacion(Nodo nodo)
		{
			return " en la línea "+nodo.linea.ToString()+" en "+nodo.nombre_archivo;
		}

		/// <summary>
		/// First-pass handling of an event declaration. Each declared name becomes a Mensaje
		/// flagged as an event, with parameters (System.Object enviador, System.EventArgs e),
		/// stored on the current Tipo and on the tabla_clases entries of that name. A parameter
		/// list or an array ends the process, and the declaration state is cleared afterwards.
		/// </summary>
		private void procesar_eventos(Nodo nodo)
		{
			if (pila_parametros.Count>0)
			{
				string par=(string)pila_parametros[pila_parametros.Count-1];
				if (par.Trim().Length>0)
				{
					errorSalida("La definición de eventos no requieren parámetros, "+ubicacion(nodo),null);
				}
			}
			for (int i=0;i<pila_objetos_definiciones.Count;i++)
			{
				Nombre_de_objeto obj=(Nombre_de_objeto)pila_objetos_definiciones[i];
				string inst=(string)pila_instancias[pila_instancias.Count-1];
				//Altera la tabla de Tipos
				if (obj.es_arreglo)
				{
					errorSalida("No puede definirse un evento como un arreglo, "+ubicacion(nodo),null);
				}
				Mensaje evento=new Mensaje();
				evento.nombre=obj.nombre;
				evento.es_evento=true;
				evento.parametros=new ArrayList();
				Parametro par1=new Parametro();
				par1.nombre_par="enviador";
				par1.tipo_par="System.Object";
				evento.parametros.Add(par1);
				Parametro par2=new Parametro();
				par2.nombre_par="e";
				par2.tipo_par="System.EventArgs";
				evento.parametros.Add(par2);
				nodo_reconocido_actual.eventos.Add(evento);
				agregar_evento(nodo_reconocido_actual,evento);
			}
			limpiarObjetos_es_un();
			pila_buffer.Clear();
		}

		/// <summary>
		/// Matches classes by simple name only, so every same-named class in tabla_clases receives
		/// the attribute, whatever its namespace.
		/// </summary>
		private void agregar_atributo(Tipo clase,Atributo atributo)
		{
			for (int i=0;i<tabla_clases.Count;i++)
			{
				Tipo t=(Tipo)tabla_clases[i];
				if (t.nombre==clase.nombre)
				{
					t.propiedades.Add(atributo);
				}
			}
		}

		/// <summary>
		/// Same name-only matching as agregar_atributo, for events.
		/// </summary>
		private void agregar_evento(Tipo clase,Mensaje evento)
		{
			for (int i=0;i<tabla_clases.Count;i++)
			{
				Tipo t=(Tipo)tabla_clases[i];
				if (t.nombre==clase.nombre)
				{
					t.eventos.Add(evento);
				}
			}
		}

		/// <summary>
		/// Same name-only matching as agregar_atributo, for methods.
		/// </summary>
		private void agregar_metodo(Tipo clase,Mensaje metodo)
		{
			for (int i=0;i<tabla_clases.Count;i++)
			{
				Tipo t=(Tipo)tabla_clases[i];
				if (t.nombre==clase.nombre)
				{
					t.metodos.Add(metodo);
				}
			}	
		}

		/// <summary>
		/// Same name-only matching as agregar_atributo, for constructors.
		/// </summary>
		private void agregar_constructor(Tipo clase,Mensaje constructor)
		{
			for (int i=0;i<tabla_clases.Count;i++)
			{
				Tipo t=(Tipo)tabla_clases[i];
				if (t.nombre==clase.nombre)
				{
					t.constructores.Add(constructor);
				}
			}	
		}

		/// <summary>
		/// Second-pass handling of an event declaration. It emits one class member per declared
		/// name, such as "public event EventHandler name"; en_metodo visibility gives no modifier.
		/// The errors are the same as in procesar_eventos.
		/// </summary>
		private void procesar_eventos_segunda_pasada(Nodo nodo)
		{
			if (pila_parametros.Count>0)
			{
				string par=(string)pila_parametros[pila_parametros.Count-1];
				if (par.Trim().Length>0)
				{
					errorSalida("La definición de eventos no requieren parámetros, "+ubicacion(nodo),null);
				}
			}
			for (int i=0;i<pila_objetos_definiciones.Count;i++)
			{
				Nombre_de_objeto obj=(Nombre_de_objeto)pila_objetos_definiciones[i];
				string inst=(string)pila_instancias[pila_instancias.Count-1];
				//Amplicación del control
				if (obj.es_arreglo)
				{
					errorSalida("No puede definirse un evento como un arreglo,"+ubicacion(nodo),null);
				}
				string prot="";
				switch (visibilidad_seccion)
				{
					case Visibilidad.privado:
						prot="private ";
						break;
					case Visibilidad.publico:
						prot="public ";
						break;
				}
				prot=prot+"event EventHandler "+obj.nombre;
				agregarInstruccion(prot);
			}
			limpiarObjetos_es_un();
			pila_buffer.Clear();
		}

		/// <summary>
		/// Collects signatures only (classes, fields, events, methods and constructors) into
		/// tabla_clases, so the second pass can resolve members declared later in the files. For
		/// &lt;mensaje&gt; the children are 0 identifier, 1 parameters, 2 return type and 3
		/// exclusive marker. For &lt;clase&gt; they are 1 name, 2 kind, 3 inheritance and 4 body.
		/// </summary>
		private void primera_pasada(Nodo nodo)
		{
			try
			{
				if (nodo.valor.Equals("<mensaje>"))
				{
					mensaje_actual=new Mensaje();
					Nodo id=(Nodo)nodo.hijos[0];
					Nodo nom=(Nodo)id.hijos[0];
					mensaje_actual.nombre=nom.valor;
					//Recorrer los parámetros
					Nodo pars=(Nodo)nodo.hijos[1];
					mensaje_actual.parametros=new ArrayList();
					if (pars.hijos.Count>0)
					{
						recorrer_parametros_mensaje(pars);
					}
					mensaje_actual.visibilidad=visibilidad_seccion;
					//Recorrer la portabilidad
					Nodo por=(Nodo)nodo.hijos[2];
					mensaje_actual.tipo_retorno="";
					if (por.hijos.Count>0)
					{
						Nodo tipo_portable=(Nodo)por.hijos[1];
						mensaje_actual.tipo_retorno=recorrer(tipo_portable,"").Replace("\""," ").Trim();
						// Basic type names are replaced by their class names, so return types
						// compare the same way as in the second pass.
						if (mensaje_actual.tipo_retorno.ToLower().Equals("cantidad") || mensaje_actual.tipo_retorno.ToLower().Equals("cantidades") || mensaje_actual.tipo_retorno.ToLower().Equals("caracter")|| mensaje_actual.tipo_retorno.ToLower().Equals("caracteres"))
						{
                            es_clase_basica(ref mensaje_actual.tipo_retorno);
						}
					}
					//Recorrer si es exclusivo
					Nodo exl=(Nodo)nodo.hijos[3];
					if (exl.hijos.Count>0)
					{
						mensaje_actual.es_exclusivo=true;
					}
					else
					{
						mensaje_actual.es_exclusivo=false;
					}
					mensaje_actual.es_constructor=false;
					// A method named like its class, ignoring case, is a constructor. It takes the
					// class's spelling and may be neither exclusive nor typed.
					if (mensaje_actual.nombre.ToLower() == nodo_reconocido_actual.nombre.ToLower())
					{
						mensaje_actual.nombre=nodo_reconocido_actual.nombre;
						mensaje_actual.es_constructor=true;

						if (mensaje_actual.es_exclusivo)
						{
							errorSalida("No puede definirse un constructor de la clase "+nodo_reconocido_actual.nombre+" como exclusivo, "+ubicacion(nodo),null);
							return;
						}
						if (mensaje_actual.tipo_retorno.Length>0)
						{
							errorSalida("Un constructor no puede retornar un tipo, "+ubicacion(nodo),null);
							return;
						}
						nodo_reconocido_actual.constructores.Add(mensaje_actual);
						contexto_seccion_actual=ContextoMiembro.metodo;
					}
					else
					{
						nodo_reconocido_actual.metodos.Add(mensaje_actual);
					}
					agregar_metodo(nodo_reconocido_actual,mensaje_actual);
					contexto_seccion_actual=ContextoMiembro.miembros;
				}
				else if (nodo.valor.Equals("<programa>"))
				{
                    // A file root takes the namespace on top of pila_espacionombres and makes it
                    // searchable for unqualified names.
                    NS_actual = ultimo_espacionombres();
                    pila_using.Add(NS_actual);
                    if (NS_actual == nombre_NS_defecto)
                    {
                        estamos_en_NS_defecto = true;
                    }
					recorrer_hijos_primera_pasada(nodo);
                    estamos_en_NS_defecto = false;
				}
				else if (nodo.valor.Equals("<espacio_nombre>"))
				{
                    // Child 1 is the namespace name and child 3 its body. The name is also added
                    // to pila_using, so classes in it resolve unqualified.
                    Nodo nom1 = (Nodo)nodo.hijos[1];
                    NS_actual = recorrer(nom1, "");
                    apilar_espacionombres(NS_actual);
                    pila_using.Add(NS_actual);
					nodo=(Nodo)nodo.hijos[3];
					recorrer_hijos_primera_pasada(nodo);
					NS_actual="";
					desapilar_espacionombres();
				}
				else if (nodo.valor.Equals("<tarea>"))
				{
					// Main is built only in the second pass.
					;
				}
				else if (nodo.valor.Equals("<clase>"))
				{
					contexto_seccion_actual=ContextoMiembro.miembros;
					Nodo nom=(Nodo)nodo.hijos[1];
					nom=(Nodo)nom.hijos[0];
					string nombre_clase=nom.valor;
					clase_actual=new Clase();
					clase_actual.nombre=nombre_clase;
					clase_actual.NS=ultimo_espacionombres();
					// A class may not share the name of the namespace it is declared in, ignoring
					// case.
					if (clase_actual.nombre.ToLower() == NS_actual.ToLower())
					{
						errorSalida("No puede declarar una clase con el mismo nombre del espacio de nombres que la contiene, "+ubicacion(nodo),null);
						return;
					}
					TipoClase tipo_clase=TipoClase.normal;
					Nodo opcion_tipo=(Nodo)nodo.hijos[2];
					if (opcion_tipo.hijos.Count>0)
					{
						Nodo tipo=(Nodo)opcion_tipo.hijos[0];
						switch (tipo.valor)
						{
							case "es_interfaz":
								tipo_clase=TipoClase.interfaz;
								break;
							case "es_abstracta":
								tipo_clase=TipoClase.abstracta;
								break;
						}
					}
					clase_actual.atributo=tipo_clase;
					clase_actual.herencia="";
					Nodo opcion_herencia=(Nodo)nodo.hijos[3];
					if (opcion_herencia.hijos.Count>0)
					{
						Nodo nom_padre=(Nodo)opcion_herencia.hijos[1];
						clase_actual.herencia=recorrer(nom_padre,"").Replace("\""," ").Trim();
					}
					nodo_reconocido_actual=new Tipo();
					nodo_reconocido_actual.nombre=nombre_clase;
					nodo_reconocido_actual.es_clase=true;
					nodo_reconocido_actual.NS=NS_actual;
					// The parent must already be known. A program class declared later is not yet
					// in tabla_clases, and the inherited name then stays as written.
					Tipo padre=existeClase(clase_actual.herencia);
					if (padre!=null)
					{
						clase_actual.herencia=padre.NS+"."+padre.nombre;
						LectorEnsamblados.herencia(ref nodo_reconocido_actual,padre);
					}
					tabla_clases.Add(nodo_reconocido_actual);
				
					nodo=(Nodo)nodo.hijos[4];
					recorrer_hijos_primera_pasada(nodo);
				}
				else if (nodo.valor.Equals("<es_un>"))
				{
					// Children are walked in es_un context, so each <nombre_de_objeto> fills
					// pila_objetos_definiciones and <nombre_instancia> stacks the type name.
					apilarContexto(TipoContexto.es_un);
					recorrer_hijos_primera_pasada(nodo);
					desapilarContexto();

					if (contexto_seccion_actual==ContextoMiembro.miembros)
					{

						string inst=(string)pila_instancias[pila_instancias.Count-1];
						//Altera la tabla de Tipos
						if (inst.ToLower()=="evento" || inst.ToLower()=="eventos")
						{
							procesar_eventos(nodo);
							return;
						}
						for (int i=0;i<pila_objetos_definiciones.Count;i++)
						{
							Nombre_de_objeto obj=(Nombre_de_objeto)pila_objetos_definiciones[i];
							Tipo clase=existeClase(inst.Trim());
							Atributo att=new Atributo();
							att.es_arreglo=obj.es_arreglo;
							att.es_exclusivo=obj.estatico;
							att.visibilidad=visibilidad_seccion;
							att.nombre=obj.nombre;
							// An unresolved type keeps its text, while a resolved one is stored
							// namespace-qualified. Example: "Form" resolved through pila_using
							// becomes "System.Windows.Forms.Form".
							if (clase==null)
							{
								att.tipo=inst;
							}
							else
							{
								att.tipo=clase.NS+"."+clase.nombre;
							}
							nodo_reconocido_actual.propiedades.Add(att);
							agregar_atributo(nodo_reconocido_actual,att);
						}
					}
					limpiarObjetos_es_un();
					pila_buffer.Clear();
				}
				else if (nodo.valor.Equals("<proteccion>"))
				{
					// The word privados selects private; any other word selects public.
					Nodo p=(Nodo)nodo.hijos[0];
					if (p.valor.Equals("privados"))
					{
						visibilidad_seccion=Visibilidad.privado;
					}
					else
					{
						visibilidad_seccion=Visibilidad.publico;
					}
				}
				else if (nodo.valor.Equals("<parametros_nocrear>"))
				{
					// A single child no_crear declares objects without constructing them.
					// exclusivo or exclusiva declares them static and unconstructed, and is an
					// error inside a method. Anything else is a constructor argument list, stored
					// as the only entry of pila_parametros.
					bool esta_bien=false;
					if (nodo.hijos.Count==1)
					{
						Nodo cr=(Nodo)nodo.hijos[0];
						if (cr.valor=="no_crear")
						{
							esta_bien=true;
							for (int i=0;i<pila_objetos_definiciones.Count;i++)
							{
								Nombre_de_objeto no=(Nombre_de_objeto)pila_objetos_definiciones[i];
								no.construir=false;
							}
						}
						if (cr.valor=="exclusivo" || cr.valor=="exclusiva")
						{
							if (contexto_seccion_actual==ContextoMiembro.metodo)
							{
								error("No se pueden definir objetos esclusivos en el contexto actual. "+ubicacion(nodo));
							}
							esta_bien=true;
							for (int i=0;i<pila_objetos_definiciones.Count;i++)
							{
								Nombre_de_objeto no=(Nombre_de_objeto)pila_objetos_definiciones[i];
								no.construir=false;
								no.estatico=true;
							}
						}
					}
					if (!esta_bien)
					{
						apilarBuffer("");
						recorrer_parametros(nodo);
						string par=desapilarBuffer();
						pila_parametros.Clear();
						pila_parametros.Add(par);
					}
				}
				else
				{
					// Other nodes are walked generically. A name met in es_un context is handed to
					// recorrer_nombre_de_objeto, and a type name is stacked for the declaration.
					if (pila_contexto.Count>0)
					{
						TipoContexto con=(TipoContexto)pila_contexto[pila_contexto.Count-1];
						if (nodo.valor=="<nombre_de_objeto>" && con==TipoContexto.es_un)
						{
							recorrer_nombre_de_objeto(nodo);
							return;
						}
						else if (nodo.valor=="<nombre_instancia>")
						{
							string ins=recorrer(nodo,"");
							apilarInstancia(ins);
						}
					}
					recorrer_hijos_primera_pasada(nodo);
				}
			}
			catch (Exception e)
			{
				mostrarnl(e.Message+" "+e.StackTrace);
				errorSalida("Se ha producido un error inesperado. El proceso debe terminar.",e);
			}
		}

		/// <summary>
		/// Converts source escapes for verbatim C#: \" becomes ", a tab becomes three spaces, and a
		/// newline becomes Environment.NewLine. Example: the characters a\"b become a"b.
		/// </summary>
		private string reemplazar_car_escape(string texto)
		{
			string final=texto;
			final=final.Replace("'","'");
			final=final.Replace("\\\"","\"");
			final=final.Replace("\t","   ");
			final=final.Replace("\n",Environment.NewLine);
			return final;
		}

		/// <summary>
		/// Second pass: emits CodeDom for each node into the block on top of pila_instrucciones.
		/// Branches that return walk their own children. &lt;es&gt; and &lt;mientras&gt; push a
		/// block, move nodo to their body and fall through to the generic walk at the end, where
		/// the block is closed. Any exception prints its trace and ends the process.
		/// </summary>
		private void recorrer_todo(Nodo nodo)
		{
			try
			{
				linea_actual=nodo.linea;
				Nodo valor_recibido=nodo;
                #region Codigo Escrito en C#
                if (nodo.valor.Equals("<mictlan>"))
				{
					// Child 4 is an optional flow word, which must be sale or doy. Child 5 is the
					// raw code token; its first and last characters are delimiters and are cut off
					// before the text is inserted as a class member.
					Nodo flujo0=(Nodo)nodo.hijos[4];
					if (flujo0.hijos.Count>0)
					{
						Nodo flujo=(Nodo)flujo0.hijos[0];
						if (flujo.valor.ToLower()!="sale" && flujo.valor.ToLower()!="doy")
						{
							errorSalida("Se espera flujo de salida, "+ubicacion(nodo),null);
						}
					}
					Nodo codigo=(Nodo)nodo.hijos[5];
					string cod=codigo.valor.Trim();
					cod=cod.Remove(0,1);
					cod=cod.Remove(cod.Length-1,1);
					agregar_miembro(new CodeSnippetTypeMember(reemplazar_car_escape(cod)));
                    return;
				}
				else if (nodo.valor.Equals("<ensaye>"))
				{
					// Child 1 is the protected body and child 2 the handlers. Each avise pushes
					// and pops its own block, so the try block is back on top when it is read and
					// attached to the enclosing block.
					ContenedorInstrucciones cont=new ContenedorInstrucciones();
					CodeTryCatchFinallyStatement tryc=new CodeTryCatchFinallyStatement();
					cont.contenedor=tryc;
					cont.tipo=TipoContenedor.ensaye;
					apilarContenedorInstrucciones(cont);
					Nodo codigo=(Nodo)nodo.hijos[1];
					recorrer_todo(codigo);
					Nodo codigo2=(Nodo)nodo.hijos[2];
					recorrer_todo(codigo2);
					cont=(ContenedorInstrucciones)pila_instrucciones[pila_instrucciones.Count-1];
					desapilarContenedorInstrucciones();

					agregar_try((CodeTryCatchFinallyStatement)cont.contenedor);
					return;
				}
				else if (nodo.valor.Equals("<avise>"))
				{
					// Child 2 of the optional declaration gives the exception variable: its child
					// 0 is the name and child 3 the type. Without a declaration the catch clause
					// has no variable and no exception type set.
					string nombre="";
					string tipo="";
					Nodo despues_de=(Nodo)nodo.hijos[1];
					Nodo cuerpo=(Nodo)nodo.hijos[2];
					bool con_variable=false;
					if (despues_de.hijos.Count>0)
					{
						Nodo declaracion=(Nodo)despues_de.hijos[2];
						Nodo nom=(Nodo)declaracion.hijos[0];
						Nodo tip=(Nodo)declaracion.hijos[3];
						nombre=recorrer(nom,"");
						tipo=recorrer(tip,"");
						con_variable=true;
					}
					CodeCatchClause ccc=new CodeCatchClause();
					if (con_variable)
					{
						ccc.LocalName=nombre;
						ccc.CatchExceptionType=new CodeTypeReference(tipo);
					}
					ContenedorInstrucciones cont=new ContenedorInstrucciones();
					cont.contenedor=ccc;
					cont.tipo=TipoContenedor.avise;
					apilarContenedorInstrucciones(cont);
					if (con_variable)
					{
						// The variable is registered in the catch block's scope, so it leaves
						// tabla_objetos when the block closes. An unknown type ends the process.
						Tipo tipo_clase=existeClase(tipo);
						if (tipo_clase!=null)
						{
							Nombre_de_objeto obj=new Nombre_de_objeto();
							obj.dimensiones=new ArrayList();
							obj.es_arreglo=false;
							obj.estatico=false;
							obj.nombre=nombre;
							obj.tipo=tipo_clase;
							obj.visibilidad=Visibilidad.en_metodo;
							tabla_objetos.Add(obj);
							nuevoObjeto();
						}
						else
						{
							errorSalida("No existe el tipo de objeto "+tipo+", "+ubicacion(nodo),null);
						}
					}
					recorrer_todo(cuerpo);
					// After the body the catch block is popped. The block below must be the
					// enclosing try, and the clause is added to its handlers.
					cont=(ContenedorInstrucciones)pila_instrucciones[pila_instrucciones.Count-1];
					desapilarContenedorInstrucciones();
					ContenedorInstrucciones cont0=(ContenedorInstrucciones)pila_instrucciones[pila_instrucciones.Count-1];
					CodeTryCatchFinallyStatement tryc=(CodeTryCatchFinallyStatement)cont0.contenedor;
					tryc.CatchClauses.Add((CodeCatchClause)cont.contenedor);
					return;
				}
				else if (nodo.valor.Equals("<mensaje>"))
				{
					// Second-pass method. It builds a CodeMemberMethod or a CodeConstructor,
					// declares the parameters as objects in the method's scope, walks the body
					// from child 4 and closes the block.
					mensaje_actual=new Mensaje();
					Nodo id=(Nodo)nodo.hijos[0];
					Nodo nom=(Nodo)id.hijos[0];
					mensaje_actual.nombre=nom.valor;
					//Recorrer los parámetros
					Nodo pars=(Nodo)nodo.hijos[1];
					mensaje_actual.parametros=new ArrayList();
					if (pars.hijos.Count>0)
					{
						recorrer_parametros_mensaje(pars);
					}
					CodeMemberMethod met=new CodeMemberMethod();
					mensaje_actual.visibilidad=visibilidad_seccion;
					met.Name=mensaje_actual.nombre;
					if (visibilidad_seccion==Visibilidad.privado)
					{
						met.Attributes=MemberAttributes.Private;
					}
					else
					{
						met.Attributes=MemberAttributes.Public;
					}
					ArrayList variables_param=new ArrayList();
					for (int i=0;i<mensaje_actual.parametros.Count;i++)
					{
						Parametro a=(Parametro)mensaje_actual.parametros[i];
						// A parameter named like a property of the class takes the property's
						// type. After the body, a statement copies the property into the
						// parameter.
						Atributo? att=Tipo.existePropiedad(clase_actual.tipo,a.nombre_par);
						if (att!=null)
						{
							a.tipo_par=att.Value.tipo;
							switch (a.tipo_par.ToLower())
							{
								case "caracteres":
									a.tipo_par="JALBETRO.Caracter";
									break;
								case "cantidades":
									a.tipo_par="JALBETRO.Cantidad";
									break;
								case "cantidad":
									a.tipo_par="JALBETRO.Cantidad";
									break;
								case "caracter":
									a.tipo_par="JALBETRO.Caracter";
									break;
							}
						}
						string tipo_par=a.tipo_par;
						if (tipo_par.ToLower().Equals("cantidad") || tipo_par.ToLower().Equals("caracter") || tipo_par.ToLower().Equals("caracteres") || tipo_par.ToLower().Equals("cantidades"))
						{
							es_clase_basica(ref tipo_par);
						}
						Tipo clase=existeClase(tipo_par);
						if (clase!=null)
						{
							// An array parameter's name still carries its bracket text, which is
							// cut off; the rank comes from the counted dimensions. Example:
							// dimensiones 2 gives one comma, so the type is written NS.T[,].
							int pos_corchete=a.nombre_par.IndexOf("[");
							string dim="";
							if (pos_corchete>=0)
							{
								dim="["+new string(',',a.dimensiones-1)+"]";
								a.nombre_par=a.nombre_par.Remove(pos_corchete,a.nombre_par.Length-pos_corchete);
							}
							CodeParameterDeclarationExpression par=new CodeParameterDeclarationExpression(new CodeTypeReference(clase.NS+"."+clase.nombre+dim),a.nombre_par);
							par.Direction=a.flujo;
							met.Parameters.Add(par);
						}
						else
						{
							// An unknown parameter type ends the process.
							errorSalida("No existe el tipo "+tipo_par+" "+ubicacion(nodo),null);
							return;
						}
						Nombre_de_objeto obj=new Nombre_de_objeto();
						obj.nombre=a.nombre_par;
						obj.tipo=clase;
						obj.es_arreglo=a.es_arreglo;
						if (a.es_arreglo)
						{
							a.dimensiones=a.dimensiones-1;
							obj.dimensiones=new ArrayList();
							for (int l=0;l<a.dimensiones;l++)
							{
								obj.dimensiones.Add("0");
							}
						}
						variables_param.Add(obj);
					}
					Nodo por=(Nodo)nodo.hijos[2];
					mensaje_actual.tipo_retorno="";
					if (por.hijos.Count>0)
					{
						Nodo tipo_portable=(Nodo)por.hijos[1];
						string tipo_retorno=recorrer(tipo_portable,"").Replace("\""," ").Trim();
						if (tipo_retorno.ToLower().Equals("cantidad") || tipo_retorno.ToLower().Equals("cantidades") || tipo_retorno.ToLower().Equals("caracter") || tipo_retorno.ToLower().Equals("caracteres"))
						{
							es_clase_basica(ref tipo_retorno);
						}
						// An unknown return type is still written exactly as given.
						Tipo retorno=existeClase(tipo_retorno);
						if (retorno!=null)
						{
							met.ReturnType=new CodeTypeReference(retorno.NS+"."+retorno.nombre);
							mensaje_actual.tipo_retorno=met.ReturnType.ToString();
						}
						else
						{
							met.ReturnType=new CodeTypeReference(tipo_retorno);
							mensaje_actual.tipo_retorno=met.ReturnType.ToString();
						}
					}
					Nodo exl=(Nodo)nodo.hijos[3];
					
					// The exclusive marker makes the method static.
					if (exl.hijos.Count>0)
					{
						met.Attributes=met.Attributes | MemberAttributes.Static;
					}

					mensaje_actual.es_constructor=false;
					// A constructor gets the method's parameters and attributes, and the
					// constructor itself becomes the body's block.
					if (mensaje_actual.nombre.ToLower() == nodo_reconocido_actual.nombre.ToLower())
					{
                        
						mensaje_actual.nombre=nodo_reconocido_actual.nombre;
						mensaje_actual.es_constructor=true;

						if (mensaje_actual.es_exclusivo)
						{
							errorSalida("No puede definirse un constructor de la clase "+nodo_reconocido_actual.nombre+" como exclusivo, "+ubicacion(nodo),null);
							return;
						}
						if (mensaje_actual.tipo_retorno.Length>0)
						{
							errorSalida("Un constructor no puede retornar un tipo, "+ubicacion(nodo),null);
							return;
						}
						CodeConstructor cc=new CodeConstructor();
						for(int a=0;a<met.Parameters.Count;a++)
						{
							cc.Parameters.Add(met.Parameters[a]);
						}
						cc.Attributes=met.Attributes;
						agregarConstructor(cc);
						contexto_seccion_actual=ContextoMiembro.metodo;
						ContenedorInstrucciones cont=new ContenedorInstrucciones();
						cont.contenedor=cc;
						cont.tipo=TipoContenedor.metodo;
						
						apilarContenedorInstrucciones(cont);

					}
					else
					{
						agregarMetodo(met);
						contexto_seccion_actual=ContextoMiembro.metodo;
						ContenedorInstrucciones cont=new ContenedorInstrucciones();
						cont.contenedor=met;
						cont.tipo=TipoContenedor.metodo;
						apilarContenedorInstrucciones(cont);
					}
					// Parameters enter the scope of the new block, so they are dropped when it
					// closes. An out parameter of type Cantidad or Caracter first gets a new
					// object, because C# requires out parameters to be assigned. Example: an out
					// Cantidad named total starts with total = new NS.Cantidad(0).
					for (int i=0;i<variables_param.Count;i++)
					{
						Nombre_de_objeto a=(Nombre_de_objeto)variables_param[i];
						tabla_objetos.Add(a);
						nuevoObjeto();
						//Un parámetro de salida empieza con el valor de un objeto nuevo
						if (((Parametro)mensaje_actual.parametros[i]).flujo==FieldDirection.Out && !a.es_arreglo)
						{
							switch (a.tipo.nombre.ToLower())
							{
								case "cantidad":
									agregarInstruccion(a.nombre+" = new "+a.tipo.NS+"."+a.tipo.nombre+"(0)");
									break;
								case "caracter":
									agregarInstruccion(a.nombre+" = new "+a.tipo.NS+"."+a.tipo.nombre+"(\"\")");
									break;
							}
						}
					}
					nodo=(Nodo)nodo.hijos[4];
					recorrer_hijos(nodo);
					// This runs after the body, so these copies are the last statements of the
					// method.
					for (int i=0;i<mensaje_actual.parametros.Count;i++)
					{
						Parametro a=(Parametro)mensaje_actual.parametros[i];
						Atributo? att=Tipo.existePropiedad(clase_actual.tipo,a.nombre_par);
						if (att!=null)
						{
							agregarInstruccion(a.nombre_par+" = this."+att.Value.nombre);
						}
					}
					desapilarContenedorInstrucciones();
					contexto_seccion_actual=ContextoMiembro.miembros;
					return;
				}	
				else if (nodo.valor.Equals("<programa>"))
				{
                    // The default-namespace block is opened only when the file's namespace is the
                    // default one. Classes under an <espacio_nombre> use the block that node
                    // opens.
                    NS_actual=ultimo_espacionombres();
					if (NS_actual==nombre_NS_defecto)
					{
                        agregarEspacioNombres(nombre_NS_defecto, false);
						estamos_en_NS_defecto=true;
					}
					recorrer_hijos(nodo);
                    if (estamos_en_NS_defecto)
                    {
                        desapilarContenedorInstrucciones();
                    }
					NS_actual="";
					estamos_en_NS_defecto=false;
					return;
				}
				else if (nodo.valor.Equals("<espacio_nombre>"))
				{
                    // The namespace is pushed on both stacks before its body and popped from both
                    // after it.
                    Nodo nom1 = (Nodo)nodo.hijos[1];
                    string nstemp = recorrer(nom1, "");
                    apilar_espacionombres(nstemp);
					agregarEspacioNombres(nstemp,false);
					NS_actual=nstemp;
					nodo=(Nodo)nodo.hijos[3];
					recorrer_hijos(nodo);
					desapilarContenedorInstrucciones();
					desapilar_espacionombres();
					NS_actual="";
					return;
				}
				else if (nodo.valor.Equals("<clase>"))
				{
					// The Tipo registered in the first pass is looked up by namespace and name and
					// becomes clase_actual.tipo, so member lookups in the body see every declared
					// member.
					contexto_seccion_actual=ContextoMiembro.miembros;
					Nodo nom=(Nodo)nodo.hijos[1];
					nom=(Nodo)nom.hijos[0];
					string nombre_clase=nom.valor;
					clase_actual=new Clase();
					clase_actual.nombre=nombre_clase;
					clase_actual.NS=ultimo_espacionombres();
					TipoClase tipo_clase=TipoClase.normal;
					Nodo opcion_tipo=(Nodo)nodo.hijos[2];
					if (opcion_tipo.hijos.Count>0)
					{
						Nodo tipo=(Nodo)opcion_tipo.hijos[0];
						switch (tipo.valor)
						{
							case "es_interfaz":
								tipo_clase=TipoClase.interfaz;
								break;
							case "es_abstracta":
								tipo_clase=TipoClase.abstracta;
								break;
						}
					}

					nodo_reconocido_actual=existeClase(clase_actual.NS+"."+clase_actual.nombre);
					clase_actual.tipo=nodo_reconocido_actual;
					string herencia="";
					Nodo opcion_herencia=(Nodo)nodo.hijos[3];
					if (opcion_herencia.hijos.Count>0)
					{
						Nodo nom_padre=(Nodo)opcion_herencia.hijos[1];
						herencia=recorrer(nom_padre,"").Replace("\""," ").Trim();
						Tipo padre=existeClase(herencia);
						if (padre!=null)
						{
							clase_actual.herencia=padre.NS+"."+padre.nombre;
							LectorEnsamblados.herencia(ref clase_actual.tipo,padre);
							herencia=clase_actual.herencia;
						}
					}
					// agregarClase needs a namespace on top and pushes the class block. After the
					// body, class-level array loops are moved into the constructors, which needs
					// the class block still on top, and then the block is closed.
					agregarClase(nombre_clase,herencia,tipo_clase);
					nodo=(Nodo)nodo.hijos[4];
					recorrer_hijos(nodo);
					agregar_ciclos_clase((CodeTypeDeclaration)((ContenedorInstrucciones)pila_instrucciones[pila_instrucciones.Count-1]).contenedor);
					desapilarContenedorInstrucciones();
					return;
				}
				else if (nodo.valor.Equals("<retornar>"))
				{
					// Child 1 is the returned expression.
					Nodo exp=(Nodo)nodo.hijos[1];
					apilarBuffer("");
					recorrer_expresion(exp);
					string expresion=desapilarBuffer();
					agregarInstruccion("return "+expresion);
					return;
				}
				else if (nodo.valor.Equals("<tarea>"))
				{
					//Creando la clase contenedora del Main
					contexto_seccion_actual=ContextoMiembro.metodo;
					pasamos_por_tarea=true;
					clase_actual=new Clase();
					clase_actual.nombre="Tarea";
					clase_actual.NS=NS_actual;
					agregarClase("Tarea","",TipoClase.normal);
					//Creando el método Main
					CodeMemberMethod cmm=new CodeMemberMethod();
					cmm.Attributes=MemberAttributes.Public | MemberAttributes.Static;
					cmm.Name="Main";
					cmm.Parameters.Add(new CodeParameterDeclarationExpression(new CodeTypeReference("String[]"),"args"));
                    agregarMetodo(cmm);
                    // Main opens with a fixed message box before any translated statement.
                    CodeSnippetStatement saludo = new CodeSnippetStatement("MessageBox.Show(\"Lexico V3.0\\n\\nhttp://www.sitio.example\");");
                    cmm.Statements.Add(saludo);
					contexto_seccion_actual=ContextoMiembro.metodo;
					ContenedorInstrucciones cont=new ContenedorInstrucciones();
					cont.contenedor=cmm;
					cont.tipo=TipoContenedor.metodo;
					apilarContenedorInstrucciones(cont);
					recorrer_hijos(nodo);
					desapilarContenedorInstrucciones();
					desapilarContenedorInstrucciones();
					contexto_seccion_actual=ContextoMiembro.miembros;
					return;
				}
				else if (nodo.valor.Equals("<es_un>"))
				{
					// Declarations in the second pass. Fields are recorded again on the current
					// Tipo; then agregar_es_un emits the declarations and the declaration state is
					// cleared.
					apilarContexto(TipoContexto.es_un);
					recorrer_hijos(nodo);
					desapilarContexto();
					if (contexto_seccion_actual==ContextoMiembro.miembros)
					{
						string inst=(string)pila_instancias[pila_instancias.Count-1];
						//Altera la tabla de Tipos
						if (inst.ToLower()=="evento" || inst.ToLower()=="eventos")
						{
							procesar_eventos_segunda_pasada(nodo);
							return;
						}
						Tipo clase=null;
						for (int i=0;i<pila_objetos_definiciones.Count;i++)
						{
							Nombre_de_objeto obj=(Nombre_de_objeto)pila_objetos_definiciones[i];
							clase=existeClase(inst);
							Atributo att=new Atributo();
							att.es_arreglo=obj.es_arreglo;
							att.es_exclusivo=obj.estatico;
							att.visibilidad=visibilidad_seccion;
							att.nombre=obj.nombre;
							if (clase==null)
							{
								att.tipo=inst;
							}
							else
							{
								att.tipo=clase.NS+"."+clase.nombre;
							}
							nodo_reconocido_actual.propiedades.Add(att);
						}
					}
					linea_actual=nodo.linea;
					archivo_actual=nodo.nombre_archivo;
					agregar_es_un();
					limpiarObjetos_es_un();
					pila_buffer.Clear();
					return;
				}
				else if (nodo.valor.Equals("<nop>"))
				{
					return;
				}
				else if (nodo.valor.Equals("<copie>"))
				{
					// The source expression in child 1 is rendered first, because recorrer_copie
					// needs its text when it builds the assignment to the target in child 4.
					apilarBuffer("");
					recorrer_expresion((Nodo)nodo.hijos[1]);
					lado_derecho_copie=desapilarBuffer();
					recorrer_copie((Nodo)nodo.hijos[4]);
					return;
				}
				else if (nodo.valor.Equals("<entre>"))
				{
					// Each input target gets a read from Entre.Dialogo_entre, labelled with the
					// object's name. Cantidad and Caracter values are updated through .set, except
					// a whole array, which is assigned; other types are assigned. Example: a
					// cantidad x gives x.set(Entre.Dialogo_entre("x")); an element v[(int)(1)]
					// also uses .set; an object y of another type gives y =
					// Entre.Dialogo_entre("y").
					apilarContexto(TipoContexto.entre);
					recorrer_entre(nodo);
					desapilarContexto();
					for (int i=0;i<pila_expresiones.Count;i++)
					{
						string expresion1=(string)pila_expresiones[i];
						string final=expresion1;
						Nombre_de_objeto a=(Nombre_de_objeto)pila_entre[i];
						if (a.tipo.nombre.ToLower()=="caracter" || a.tipo.nombre.ToLower()=="cantidad")
						{
							if (a.es_arreglo && expresion1.Trim().EndsWith("]"))
							{
								final=final+".set(Entre.Dialogo_entre(\""+a.nombre+"\"))";
							}
							else if (a.es_arreglo)
							{
								final=final+" = Entre.Dialogo_entre(\""+a.nombre+"\")";
							}
							else
							{
								final=final+".set(Entre.Dialogo_entre(\""+a.nombre+"\"))";
							}
						}
						else
						{
							final=final+" = Entre.Dialogo_entre(\""+a.nombre+"\")";
						}
						agregarInstruccion(final);
					}
					pila_expresiones.Clear();
					pila_entre.Clear();
					return;
				}
				else if (nodo.valor.Equals("<muestre>"))
				{
					// recorrer_muestre collects the expressions, and agregar_muestre joins them
					// into one MessageBox.Show call.
					apilarContexto(TipoContexto.muestre);
					recorrer_muestre(nodo);
					desapilarContexto();
					agregar_muestre();
					return;
				}
				else if (nodo.valor.Equals("<casos>"))
				{
					// The selector in child 2 is rendered once as text; child 4 is a right-nested
					// list of cases and child 5 the remaining block. Each case becomes an if whose
					// else branch receives the next case. Example: cases 1 and 2 on x give if
					// ((x)==(1)) {…} else if ((x)==(2)) {…} else {remaining}. The selector text is
					// repeated in each condition.
					Nodo expresion=(Nodo)nodo.hijos[2];
					configurarLlamado();
					recorrer_llamado(expresion);
					finalizarLlamado();
					string expr=desapilarBuffer();
					//Cada caso es una condición cuyo no lleva el caso siguiente, y otros el último
					int cuantos=0;
					for (Nodo bloques=(Nodo)nodo.hijos[4];bloques.hijos.Count>0;bloques=(Nodo)bloques.hijos[1])
					{
						Nodo caso=(Nodo)bloques.hijos[0];
						apilarBuffer("");
						apilarContexto(TipoContexto.es);
						recorrer_expresion((Nodo)caso.hijos[1]);
						desapilarContexto();
						CodeConditionStatement ccs=new CodeConditionStatement();
						ccs.Condition=new CodeSnippetExpression("("+expr+")==("+desapilarBuffer()+")");
						agregar_instruccion(ccs);
						ContenedorInstrucciones cont=new ContenedorInstrucciones();
						cont.contenedor=ccs;
						cont.tipo=TipoContenedor.es_si;
						apilarContenedorInstrucciones(cont);
						recorrer_todo((Nodo)caso.hijos[3]);
						// Switching the open block to its false branch resets the object scope, so
						// objects declared in one case are not visible in the next.
						desapilarContadorObjetos();
						apilarContadorObjetos();
						cont.tipo=TipoContenedor.es_no;
						pila_instrucciones[pila_instrucciones.Count-1]=cont;
						cuantos++;
					}
					Nodo bloque_otros=(Nodo)nodo.hijos[5];
					recorrer_todo(bloque_otros);
					// One pop per case closes the nested conditions from the innermost out.
					for (;cuantos>0;cuantos--)
					{
						desapilarContenedorInstrucciones();
					}
					return;
				}
				else if (nodo.valor.Equals("<variando>"))
				{
					// Builds for (counter = start; counter <= end; counter = counter + step) from
					// children 1, 3 and 5 and the optional step in child 6. The end is inclusive
					// and the test is <=, so a loop whose start is above its end runs zero times,
					// even with a negative step.
					string paso="";
					apilarBuffer("");
					apilarContexto(TipoContexto.variando);
					estamos_en_es=true;
					recorrer_nombre_de_objeto((Nodo)nodo.hijos[1]);
					estamos_en_es=false;
					desapilarContexto();
					string temporal=desapilarBuffer();
					apilarBuffer("");
					apilarContexto(TipoContexto.variando);
					estamos_en_es=true;
					recorrer_expresion((Nodo)nodo.hijos[3]);
					estamos_en_es=false;
					desapilarContexto();
					string expresion=desapilarBuffer();
					apilarBuffer("");
					apilarContexto(TipoContexto.variando);
					estamos_en_es=true;
					recorrer_expresion((Nodo)nodo.hijos[5]);
					estamos_en_es=false;
					desapilarContexto();
					string expresion_hasta=desapilarBuffer();
					//Si existe paso
					int salto_selec=5;
					if (((Nodo)nodo.hijos[6]).valor=="<opcion_incremento>")
					{
						apilarBuffer("");
						apilarContexto(TipoContexto.variando);
						estamos_en_es=true;
						recorrer_expresion((Nodo)nodo.hijos[6]);
						estamos_en_es=false;
						desapilarContexto();
						paso=desapilarBuffer();
						salto_selec++;
						// The step text begins with the text of child 6's first child, which is
						// cut off. An empty step becomes 1.
						if (paso.Length>0)
                        {
                            paso = paso.Remove(0, ((Nodo)((Nodo)nodo.hijos[6]).hijos[0]).valor.Length);
                        }
					}
					else
					{
						paso="1";
					}
					if (paso.Length==0)
					{
						paso="1";
					}
					
					CodeIterationStatement cic=new CodeIterationStatement();
					cic.InitStatement=new CodeAssignStatement(new CodeSnippetExpression(temporal),new CodeSnippetExpression(expresion));
					cic.TestExpression=new CodeSnippetExpression(temporal+" <= "+expresion_hasta);
					cic.IncrementStatement=new CodeAssignStatement(new CodeSnippetExpression(temporal),new CodeSnippetExpression(temporal+" + "+paso));
					agregarCiclo(cic);
					ContenedorInstrucciones cont=new ContenedorInstrucciones();
					cont.contenedor=cic;
					cont.tipo=TipoContenedor.mientras;
					apilarContenedorInstrucciones(cont);
					// The body is child 8 without a step and child 9 with one.
					nodo=(Nodo)nodo.hijos[salto_selec+3];
                    recorrer_hijos(nodo);
					desapilarContenedorInstrucciones();
					return;
				}
				else if (nodo.valor.Equals("<mientras>"))
				{
					// Child 1 is the condition and child 4 the body. The loop is a for with a
					// dummy int whose name is numbered by contador_while, so nested loops in one
					// method do not declare the same variable.
					apilarBuffer("");
					apilarContexto(TipoContexto.mientras);
					estamos_en_es=true;
					recorrer_expresion((Nodo)nodo.hijos[1]);
					estamos_en_es=false;
					desapilarContexto();
					string expresion=desapilarBuffer();
					contador_while++;
					string nombre_var="var_cic_while_while"+contador_while.ToString();
					CodeVariableDeclarationStatement cvar=new CodeVariableDeclarationStatement(typeof(int),nombre_var);
					cvar.InitExpression=new CodeSnippetExpression("0");
					CodeIterationStatement cic=new CodeIterationStatement();
					cic.InitStatement=cvar;
					cic.TestExpression=new CodeSnippetExpression(expresion);
					cic.IncrementStatement=new CodeAssignStatement(new CodeSnippetExpression(nombre_var),new CodeSnippetExpression("0"));
					cic.Statements.Add(new CodeSnippetExpression(nombre_var+" = "+nombre_var+" + "+nombre_var));
					agregar_instruccion(cic);
					ContenedorInstrucciones cont=new ContenedorInstrucciones();
					cont.contenedor=cic;
					cont.tipo=TipoContenedor.mientras;
					apilarContenedorInstrucciones(cont);
					// The block stays open; the generic walk below visits the body and then closes
					// it.
					nodo=(Nodo)nodo.hijos[4];
				}
				if (nodo.valor.Equals("<es>"))
				{
					apilarBuffer("");
					apilarContexto(TipoContexto.es);
					recorrer_expresion((Nodo)nodo.hijos[1]);
					desapilarContexto();
					string expresion=desapilarBuffer();
					CodeConditionStatement ccs=new CodeConditionStatement();
					ccs.Condition=new CodeSnippetExpression(expresion);
					agregar_instruccion(ccs);
					ContenedorInstrucciones cont=new ContenedorInstrucciones();
					cont.contenedor=ccs;
					
					apilarContenedorInstrucciones(cont);
					pila_expresiones.Clear();
					nodo=(Nodo)nodo.hijos[3];
				}
				// Marker nodes: they reset the object scope and point the open condition at its
				// true or false branch, so each branch has its own declared objects.
				if (nodo.valor.ToLower().Equals("si"))
				{
					desapilarContadorObjetos();
					apilarContadorObjetos();
					ContenedorInstrucciones cont=(ContenedorInstrucciones)pila_instrucciones[pila_instrucciones.Count-1];
					cont.tipo=TipoContenedor.es_si;
					pila_instrucciones[pila_instrucciones.Count-1]=cont;
				}
				else if (nodo.valor.ToLower().Equals("no"))
				{
					desapilarContadorObjetos();
					apilarContadorObjetos();
					ContenedorInstrucciones cont=(ContenedorInstrucciones)pila_instrucciones[pila_instrucciones.Count-1];
					cont.tipo=TipoContenedor.es_no;
					pila_instrucciones[pila_instrucciones.Count-1]=cont;
				}
				else if (nodo.valor.Equals("<proteccion>"))
				{
					Nodo p=(Nodo)nodo.hijos[0];
					if (p.valor.Equals("privados"))
					{
						visibilidad_seccion=Visibilidad.privado;
					}
					else
					{
						visibilidad_seccion=Visibilidad.publico;
					}
					return;
				}
				else if (nodo.valor.Equals("<parametros_nocrear>"))
				{
					// Same as in the first pass; here the flags reach the descriptors that
					// agregar_es_un reads.
					bool esta_bien=false;
					if (nodo.hijos.Count==1)
					{
						Nodo cr=(Nodo)nodo.hijos[0];
						if (cr.valor=="no_crear")
						{
							esta_bien=true;
							for (int i=0;i<pila_objetos_definiciones.Count;i++)
							{
								Nombre_de_objeto no=(Nombre_de_objeto)pila_objetos_definiciones[i];
								no.construir=false;
							}
						}
						if (cr.valor=="exclusivo" || cr.valor=="exclusiva")
						{
							if (contexto_seccion_actual==ContextoMiembro.metodo)
							{
								error("No se pueden definir objetos exclusivos en el contexto actual. "+ubicacion(nodo));
							}
							esta_bien=true;
							for (int i=0;i<pila_objetos_definiciones.Count;i++)
							{
								Nombre_de_objeto no=(Nombre_de_objeto)pila_objetos_definiciones[i];
								no.construir=false;
								no.estatico=true;
							}
						}
					}
					if (!esta_bien)
					{
						apilarBuffer("");
						recorrer_parametros(nodo);
						string par=desapilarBuffer();
						pila_parametros.Clear();
						pila_parametros.Add(par);
					}
					return;
				}
				else if (nodo.valor.Equals("<llamado>"))
				{
					// A call statement. recorrer_llamado writes its text and may set one of the
					// special flags, each of which selects a different output below.
					es_xibalbá_uku_pacha=false;
					configurarLlamado();
					recorrer_llamado(nodo);
					finalizarLlamado();
					if (es_xibalbá_uku_pacha)
					{
						// The call's own text is discarded. The single argument must be a string
						// literal, and its content becomes the statement. Example: the quoted
						// argument "Console.Beep()" emits Console.Beep(). The loop looks for the
						// first quote after position 0 that is not preceded by a backslash; a
						// missing one ends the process.
						desapilarBuffer();
						es_xibalbá_uku_pacha=false;
						if (instrucciones_xibalbá.Length>2)
						{
							bool escape=true;
							int desde=1,ultimo=-1;
							instrucciones_xibalbá=reemplazar_car_escape(instrucciones_xibalbá.Trim());
							if (!instrucciones_xibalbá.StartsWith("\""))
							{
								errorSalida("El parámetro en Uku_Pacha no es una constante de carecteres, "+ubicacion(nodo),null);
							}
							do 
							{
								ultimo=instrucciones_xibalbá.IndexOf('"',desde);
								if (ultimo==-1)
								{
									errorSalida("El parámetro en Uku_Pacha no es una constante de carecteres, "+ubicacion(nodo),null);
								}
								// desde starts at 1, so ultimo is at least 1 and ultimo-1 is a
								// valid index.
								if (!instrucciones_xibalbá[ultimo-1].Equals('\\'))
								{
									escape=false;
								}
								desde=ultimo+1;
							}
							while (escape==true);
							
							if (!instrucciones_xibalbá.EndsWith("\""))
							{
								errorSalida("El parámetro en Uku_Pacha no es una constante de carecteres, "+ubicacion(nodo),null);
							}
							instrucciones_xibalbá=instrucciones_xibalbá.Remove(0,1);
							instrucciones_xibalbá=instrucciones_xibalbá.Remove(instrucciones_xibalbá.Length-1,1);
							
							agregarInstruccion(instrucciones_xibalbá);
							return;
						}
					}
					// Needs two arguments, with quotes stripped: "object.Event" and a method of
					// the current class. The object is either the class itself, written "this", or
					// a declared object whose type has the event; names are corrected to their
					// declared spelling. Example: "boton.Click" with "alPulsar" emits boton.Click
					// += alPulsar.
					if (es_manejador)
					{
						es_manejador=false;
						if (pila_argumentos_manejador.Count==2)
						{
							//A fuerza
							string nom_evento=(string)pila_argumentos_manejador[0];
							string nom_metodo=(string)pila_argumentos_manejador[1];
							nom_evento=nom_evento.Replace("\""," ").Trim();
							nom_metodo=nom_metodo.Replace("\""," ").Trim();
							int punto_evento=nom_evento.IndexOf(".");
							// The dot must be neither the first nor the last character.
							if (punto_evento>0 && punto_evento<nom_evento.Length-1)
							{
								string nomb_objeto=nom_evento.Substring(0,punto_evento);
								int tam_ev=(nom_evento.Length-punto_evento)-1;
								string nom_evento_final=nom_evento.Substring(punto_evento+1,tam_ev);
								//Verificación del método
								Tipo tipo_this=clase_actual.tipo;
								Mensaje? metodo=Tipo.existeMetodo(tipo_this,nom_metodo);
								if (metodo!=null)
								{
									nom_metodo=metodo.Value.nombre;
								}
								else
								{
									errorSalida("No existe el método "+nom_metodo+", "+ubicacion(nodo),null);
									return;
								}
								//Verificación del evento
								if (nomb_objeto.ToLower()==clase_actual.nombre.ToLower() || nomb_objeto=="this")
								{
									nomb_objeto="this";
									Mensaje? evento=Tipo.existeEvento(tipo_this,nom_evento_final);
									if (evento!=null)
									{
										nom_evento_final=evento.Value.nombre;
									}
									else
									{
										errorSalida("No existe el evento "+nom_evento_final+" del objeto "+tipo_this.nombre+", "+ubicacion(nodo),null);
										return;
									}
								}
								else
								{
									Nombre_de_objeto no1=new Nombre_de_objeto();
									no1.nombre=nomb_objeto;
									bool est1;
									Nombre_de_objeto no=existeObjeto(no1,out est1);
									if (no!=null)
									{
										nomb_objeto=no.nombre;
										Mensaje? evento=Tipo.existeEvento(no.tipo,nom_evento_final);
										if (evento==null)
										{
											errorSalida("No existe el evento "+nom_evento_final+" del objeto "+no.nombre+", "+ubicacion(nodo),null);
											return;
										}
										nom_evento_final=evento.Value.nombre;
									}
									else
									{
										errorSalida("No existe el objeto "+nomb_objeto+", "+ubicacion(nodo),null);
										return;
									}
								}
								string final=nomb_objeto+"."+nom_evento_final+" += "+nom_metodo;
								agregarInstruccion(final);
								es_manejador=false;
								pila_argumentos_manejador.Clear();
							}
							else
							{
								errorSalida("El primer argumento de manejador requiere el objeto y la referencia al evento que se desea controlar, "+ubicacion(nodo),null);
							}
						}
						else
						{
							errorSalida("Manejador requiere dos parámetros constantes de caracteres, el primero define el evento a controlar, y el segundo el método asociado a dicho evento, "+ubicacion(nodo),null);
						}
						return;
					}
					// Needs an event of the current class and a declared object passed as the
					// event data. The event is copied into a numbered local and invoked only when
					// not null. Example with counter 0: EventHandler ln_ev_lx3_e_a_0 = Cambio,
					// then if (ln_ev_lx3_e_a_0!=null) ln_ev_lx3_e_a_0(this, datos).
					if (es_publicar)
					{
						es_publicar=false;
						if (pila_argumentos_manejador.Count==2)
						{
							string nombre_evento=(string)pila_argumentos_manejador[0];
							string nombre_objeto=(string)pila_argumentos_manejador[1];
							Tipo tipo_this=clase_actual.tipo;
							Mensaje? evento=Tipo.existeEvento(tipo_this,nombre_evento);
							if (evento!=null)
							{
								nombre_evento=evento.Value.nombre;
							}
							else
							{
								errorSalida("No existe el evento "+nombre_evento+", "+ubicacion(nodo),null);
								return;
							}
							Nombre_de_objeto obj=new Nombre_de_objeto();
							obj.nombre=nombre_objeto;
							bool en_tabla=false;
							Nombre_de_objeto evobj=existeObjeto(obj,out en_tabla);
							if (evobj!=null && en_tabla==true)
							{
								agregarInstruccion("EventHandler ln_ev_lx3_e_a_"+contador_handler.ToString()+" = "+nombre_evento);
								string final="if (ln_ev_lx3_e_a_"+contador_handler.ToString()+"!=null) ln_ev_lx3_e_a_"+contador_handler.ToString()+"(this, "+evobj.nombre+")";
								agregarInstruccion(final);
								contador_handler++;
								es_publicar=false;
								pila_argumentos_manejador.Clear();
							}
							else
							{
							    errorSalida("No existe el objeto "+nombre_objeto+","+ubicacion(nodo),null);
							}
						}
						else
						{
							errorSalida("Publicar requiere dos parámetros, el nombre del evento y el objeto con la información del evento (hereda de System.EventArgs,"+ubicacion(nodo),null);
						}
						return;
					}
					// Needs one argument naming an object, and the current class's resolved base
					// must be exactly System.Windows.Forms.Form. The output is
					// this.Controls.Add(object).
					if (es_agregarcontrol)
					{
						es_agregarcontrol=false;
						if (pila_argumentos_manejador.Count==1)
						{
							string nombre_arg=(string)pila_argumentos_manejador[0];
							nombre_arg=nombre_arg.Replace("\""," ").Trim();
							Nombre_de_objeto ob=new Nombre_de_objeto();
							ob.nombre=nombre_arg;
							bool est;
							Nombre_de_objeto lector=existeObjeto(ob,out est);
							pila_argumentos_manejador.Clear();
							if (lector!=null)
							{
								if (clase_actual.herencia=="System.Windows.Forms.Form")
								{
									agregarInstruccion("this.Controls.Add("+lector.nombre+")");
									return;
								}
								else
								{
									errorSalida("No puede agregarse un control en este contexto, "+ubicacion(nodo),null);
									return;
								}
							}
							else
							{
								errorSalida("No existe el objeto "+nombre_arg+", "+ubicacion(nodo),null);
								return;
							}
						}
					}
					// An ordinary call statement. A bare "this" is rejected, since it is not a
					// statement.
					string buffer_final=desapilarBuffer();
					if (buffer_final.ToLower().Trim()=="this")
					{
						errorSalida("Se espera . "+ubicacion(nodo),null);
						return;
					}
					agregarInstruccion(buffer_final);
					return;
				}
				else if (pila_contexto.Count>0)
				{
					TipoContexto con=(TipoContexto)pila_contexto[pila_contexto.Count-1];
					if (nodo.valor=="<nombre_de_objeto>" && con==TipoContexto.es_un)
					{
						recorrer_nombre_de_objeto(nodo);
						return;
					}
					else if (nodo.valor=="<instancia>")
					{
						string ins=recorrer(nodo,"");
						ins=ins.Replace("\""," ").Trim();
						apilarInstancia(ins);
					}
				}
                #endregion
				// Generic walk. The blocks that <es> and <mientras> left open are closed after
				// their bodies; <variando> closes its own block before returning.
				recorrer_hijos(nodo);
				if (valor_recibido.valor.Equals("<es>") || valor_recibido.valor.Equals("<mientras>") || valor_recibido.valor.Equals("<variando>")) 
				{
					desapilarContenedorInstrucciones();
				}
			}
			catch (Exception e)
			{
				mostrarnl(e.Message+" "+e.StackTrace);
				errorSalida("Se ha producido un error inesperado. El proceso debe terminar.",e);
			}
		}

		/// <summary>
		/// Builds mensaje_actual.parametros from a parameter subtree. &lt;def_parametro&gt; appends
		/// a new Parametro, and later nodes edit the last one: each edit reads it, changes it and
		/// stores it back into the list.
		/// </summary>
		private void recorrer_parametros_mensaje(Nodo nodo)
		{
			if (nodo.valor.Equals("<def_parametro>"))
			{
				Parametro par=new Parametro();
				par.es_arreglo=false;
				par.dimensiones=0;
				mensaje_actual.parametros.Add(par);
			}
			if (nodo.valor.Equals("<mas_dimensiones_pars_mensaje>"))
			{
				Parametro par=(Parametro)mensaje_actual.parametros[mensaje_actual.parametros.Count-1];
				par.dimensiones=par.dimensiones+1;
				mensaje_actual.parametros[mensaje_actual.parametros.Count-1]=par;
			}
			// sale and doy mean Out, entra and deme mean In, and bidireccional means Ref. With no
			// word the parameter is Out.
			if (nodo.valor.Equals("<flujo>"))
			{
				Parametro par=(Parametro)mensaje_actual.parametros[mensaje_actual.parametros.Count-1];
				if (nodo.hijos.Count>0)
				{
					Nodo flujo=(Nodo)nodo.hijos[0];
					switch (flujo.valor)
					{
						case "sale":
							par.flujo=System.CodeDom.FieldDirection.Out;
							break;
						case "doy":
							par.flujo=System.CodeDom.FieldDirection.Out;
							break;
						case "entra":
							par.flujo=System.CodeDom.FieldDirection.In;
							break;
						case "bidireccional":
							par.flujo=System.CodeDom.FieldDirection.Ref;
							break;
						case "deme":
							par.flujo=System.CodeDom.FieldDirection.In;
							break;
					}
				}
				else
				{
					par.flujo=System.CodeDom.FieldDirection.Out;
				}
				mensaje_actual.parametros[mensaje_actual.parametros.Count-1]=par;
				return;
			}
			if (nodo.valor.Equals("<nombre_de_objeto_pars_mensaje>"))
			{
				// The name is read in variando context, so recorrer_nombre_de_objeto writes it to
				// the buffer without checking that it exists. A non-empty child 1 marks an array.
				apilarBuffer("");
				apilarContexto(TipoContexto.variando);
				estamos_en_es=true;
				recorrer_nombre_de_objeto(nodo);
				estamos_en_es=false;
				desapilarContexto();
				string nombre=desapilarBuffer();
				Parametro par=(Parametro)mensaje_actual.parametros[mensaje_actual.parametros.Count-1];
				par.nombre_par=nombre;
				nodo=(Nodo)nodo.hijos[1];
				if (nodo.hijos.Count>0)
				{
					par.es_arreglo=true;
				}
				mensaje_actual.parametros[mensaje_actual.parametros.Count-1]=par;
			}
			if (nodo.valor.Equals("<tipo_parametro>"))
			{
				Parametro par=(Parametro)mensaje_actual.parametros[mensaje_actual.parametros.Count-1];
				// Child 2 holds the type; without one the parameter is System.Object.
				if (nodo.hijos.Count>0)
				{
					Nodo hijo=(Nodo)nodo.hijos[2];
					par.tipo_par=recorrer(hijo,"").Replace("\""," ").Trim();
				}
				else
				{
					par.tipo_par="System.Object";
				}
				mensaje_actual.parametros[mensaje_actual.parametros.Count-1]=par;
				return;
			}
			for (int i=0;i<nodo.hijos.Count;i++)
			{
				Nodo uno=(Nodo)nodo.hijos[i];
				recorrer_parametros_mensaje(uno);
			}
		}

		/// <summary>
		/// Every node whose value starts with a quote is an include name; the quotes become spaces
		/// and are trimmed. Example: the quoted "lib/util.lx" gives lib/util.lx. The children of
		/// such a node are not visited.
		/// </summary>
		private void recorrer_incluya(Nodo nodo)
		{
			//Limpiando el árbol en comillas
			if (nodo.valor.StartsWith("\""))
			{
				string archivo=nodo.valor.Replace("\""," ").Trim();
				pila_incluya.Add(archivo);
                return;
			}
			for (int i=0;i<nodo.hijos.Count;i++)
			{
			    Nodo hijo=(Nodo)nodo.hijos[i];
			    recorrer_incluya(hijo);
			}
		}

        /// <summary>
        /// Each &lt;pareja_claves&gt; gives a word in child 0 and its meaning in child 1, both
        /// without quotes.
        /// </summary>
        private void recorrer_sinonimos(Nodo nodo)
        {
            if (nodo.valor.Equals("<pareja_claves>"))
            {
                Nodo primero = (Nodo)nodo.hijos[0];
                Nodo segundo = (Nodo)nodo.hijos[1];
                ParejaSinonimos ps = new ParejaSinonimos();
                ps.palabra = primero.valor.Replace("\"", " ").Trim();
                ps.significado = segundo.valor.Replace("\"", " ").Trim();
                pila_sinonimos.Add(ps);
            }
            for (int i = 0; i < nodo.hijos.Count; i++)
            {
                Nodo hijo = (Nodo)nodo.hijos[i];
                recorrer_sinonimos(hijo);
            }
        }

		private void apilarContadorLlamado(ArrayList arreglo)
		{
			pila_longitud_llamado.Add(arreglo);
		}
		
		private ArrayList desapilarContadorLlamado()
		{
			ArrayList ultimo=(ArrayList)pila_longitud_llamado[pila_longitud_llamado.Count-1];
			pila_longitud_llamado.RemoveAt(pila_longitud_llamado.Count-1);
			return ultimo;
		}

		/// <summary>
		/// Opens a call by pushing the llamado context, an empty name chain, an empty length list
		/// and an empty buffer, and resets namespace mode. finalizarLlamado pops the first three;
		/// the caller pops the buffer to get the call text.
		/// </summary>
		private void configurarLlamado()
		{
			//Defino que estoy en la variable llamado
			apilarContexto(TipoContexto.llamado);
			apilarLlamado(new ArrayList());
			apilarContadorLlamado(new ArrayList());
			apilarBuffer("");
			espacio_actual="";
			en_espacio=false;
		}

		/// <summary>
		/// Length of the text written for the most recent chain segment.
		/// </summary>
		private int ultima_longitud_llamado()
		{
			ArrayList longitud=(ArrayList)pila_longitud_llamado[pila_longitud_llamado.Count-1];
			return (int)longitud[longitud.Count-1];
		}

		private void apilar_longitud_llamado(int longitud)
		{
			ArrayList base_llam=(ArrayList)pila_longitud_llamado[pila_longitud_llamado.Count-1];
			base_llam.Add(longitud);
		}

		private void finalizarLlamado()
		{

			// Needs at least one segment in the chain; it is read before the chain is popped.
			ArrayList lla=ultimoLlamado();
			Nombre_de_objeto evaluar=(Nombre_de_objeto)lla[lla.Count-1];
			desapilarLlamado();
			desapilarContexto();
			desapilarContadorLlamado();
		}
		
		/// <summary>
		/// Folds powers left to right into Math.Pow; child 1 is the exponent and child 2 the rest.
		/// Example: with base a and exponents b then c, "a" becomes "Math.Pow(a, b)" and then
		/// "Math.Pow(Math.Pow(a, b), c)".
		/// </summary>
		private void recorrer_potencia(Nodo nodo,ref string instruccion)
		{
            
			if (nodo.valor.Equals("<resto_exp_pot>"))
			{
				if (nodo.hijos.Count>0)
				{
					instruccion="Math.Pow("+instruccion;
					Nodo exp=(Nodo)nodo.hijos[1];
					apilarBuffer("");
					recorrer_expresion(exp);
					string expresion=desapilarBuffer();
					instruccion=instruccion+", "+expresion+")";
					Nodo resto=(Nodo)nodo.hijos[2];
					recorrer_potencia(resto,ref instruccion);
				}
			}
		}

		/// <summary>
		/// Appends the C# text of an expression subtree to the top buffer. &lt;exp&gt; and
		/// &lt;nombre_de_objeto&gt; push a context that is popped when the same node finishes.
		/// Terminals inside a llamado context are skipped because recorrer_llamado writes them.
		/// </summary>
		private void recorrer_expresion(Nodo nodo)
		{
			if (nodo.valor.Equals("<nombre>"))
			{
				Nombre_de_objeto no=(Nombre_de_objeto)pila_objetos[pila_objetos.Count-1];
				no.nombre=recorrer(nodo,"");
				return;
			}

			else if (nodo.valor.Equals("<oper_igual>"))
			{
				// Comparisons: preparar_expresion turns "=" into "==" and the "<>" forms into
				// "!=".
				string val=recorrer(nodo,"");
				val=preparar_expresion(val);
				agregar_a_buffer(val);
				return;
			}
			else if (nodo.valor.Equals("<exp_pot>"))
			{
				Nodo hijo1=(Nodo)nodo.hijos[0];
				Nodo hijo2=(Nodo)nodo.hijos[1];
				// Only an expression with an exponent is handled here; otherwise its children are
				// walked normally.
				if (hijo2.hijos.Count>0)
				{
					apilarBuffer("");
					recorrer_expresion(hijo1);
					string temp=desapilarBuffer();
					recorrer_potencia(hijo2,ref temp);
					agregar_a_buffer(temp);
					return;
				}
			}
			else if (nodo.valor.Equals("["))
			{
				Nombre_de_objeto no=(Nombre_de_objeto)pila_objetos[pila_objetos.Count-1];
				no.dimensiones=new ArrayList();
				no.es_arreglo=true;
				return;
			}
			
			else if (nodo.valor.Equals("<exp>"))
			{
				apilarContexto(TipoContexto.expresion);
			}

			else if (nodo.valor.Equals("<nombre_de_objeto>"))
			{
				Nombre_de_objeto no=new Nombre_de_objeto();
				pila_objetos.Add(no);
				apilarContexto(TipoContexto.nombre_de_objeto);
				apilarBuffer("");
			}
			
			//Manejo de parámetros en expresiones. Ej: x=y+z+(1*2)
			else if (nodo.valor.Equals("<parametros>"))
			{
				apilarBuffer("");
				recorrer_parametros(nodo);
				string parametros=desapilarBuffer();
				agregar_a_buffer("("+parametros+")");
				return;
			}
			
			else if (nodo.valor.Equals("<llamado>"))
			{
				//Defino que estoy en la variable llamado
				configurarLlamado();
				recorrer_llamado(nodo);
				finalizarLlamado();
				string dato=desapilarBuffer();
				agregar_a_buffer(dato);
				return;
			}
				
			else if (nodo.terminal && nodo.valor!="]" && nodo.valor!=",")
			{
				TipoContexto tc=(TipoContexto)pila_contexto[pila_contexto.Count-1];

				if (tc!=TipoContexto.llamado)
				{
					switch (nodo.valor)
					{
						case "muestre":
							break;
						case "#":
							agregar_a_buffer("+\"\"+");
							break;
						case "+":
						case "-":
							agregar_a_buffer(" "+nodo.valor);
							break;
						case "&":
							agregar_a_buffer("&&");
							break;
						case "|":
							agregar_a_buffer("||");
							break;
						case "~":
							agregar_a_buffer("!");
							break;
						case "falso":
							agregar_a_buffer("false");
							break;
						case "verdadero":
							agregar_a_buffer("true");
							break;
						case "nulo":
							agregar_a_buffer("null");
							break;
						case "nula":
							agregar_a_buffer("null");
							break;
						default:
							agregar_a_buffer(nodo.valor);
							break;
					}
				}
			}

			//recorrido()
			for (int i=0;i<nodo.hijos.Count;i++)
			{
				Nodo hijo=(Nodo)nodo.hijos[i];
				recorrer_expresion(hijo);
			}


			//Fin de las configuraciones
			TipoContexto con=(TipoContexto)pila_contexto[pila_contexto.Count-1];
			if (nodo.valor.Equals("<nombre_de_objeto>") && con==TipoContexto.nombre_de_objeto)
			{
				Nombre_de_objeto no=(Nombre_de_objeto)pila_objetos[pila_objetos.Count-1];
				agregar_a_buffer(no.nombre);
				if (no.es_arreglo)
				{
					agregar_a_buffer("[");
					for (int i=0;i<no.dimensiones.Count;i++)
					{
						agregar_a_buffer(no.dimensiones[i].ToString());
						if (i<no.dimensiones.Count-1)
						{
							agregar_a_buffer(",");
						}
					}
					agregar_a_buffer("]");
				}
                bool en_tabla;
                Nombre_de_objeto objeto = existeObjeto(no, out en_tabla);
				string buffer_nombre=desapilarBuffer();
				agregar_a_buffer(buffer_nombre);
				desapilarContexto();
				pila_objetos.RemoveAt(pila_objetos.Count-1);
			}
			if (nodo.valor.Equals("<exp>"))
			{
				desapilarContexto();
			}
		}

		private void recorrer_casos(Nodo nodo)
		{

		}

		/// <summary>
		/// Each top expression is rendered and wrapped as "(expr).ToString()"; its subtree is not
		/// walked again.
		/// </summary>
		private void recorrer_muestre(Nodo nodo)
		{
			if (nodo.valor.Equals("<exp>"))
			{
				apilarBuffer("");
				recorrer_expresion(nodo);
				string pila=desapilarBuffer();
				pila_expresiones.Add("("+pila+").ToString()");
				return;
			}
			for (int i=0;i<nodo.hijos.Count;i++)
			{
				Nodo hijo=(Nodo)nodo.hijos[i];
				recorrer_muestre(hijo);
			}
		}

		/// <summary>
		/// Finds the target call and builds the assignment from lado_derecho_copie. A target ending
		/// in tamaño reallocates the array instead: v = new NS.T[(int)rhs], followed by a loop that
		/// creates every element as the declaration does. Example: copying 5 into the tamaño of a
		/// Cantidad array v gives v = new NS.Cantidad[(int)5] and then v[var_cic_next_lex0] = new
		/// NS.Cantidad(0) for each index.
		/// </summary>
		private void recorrer_copie(Nodo nodo)
		{
			if (nodo.valor.Equals("<llamado>"))
			{
				string lado_izq="";
				apilarBuffer("");
				configurarLlamado();
				recorrer_llamado(nodo);
				ArrayList lla=ultimoLlamado();
				Nombre_de_objeto evaluar=(Nombre_de_objeto)lla[lla.Count-1];
				finalizarLlamado();
				lado_izq=desapilarBuffer();
				if (lado_izq.EndsWith(".Length") && es_tamaño)
				{
					es_tamaño=false;
					string instancia=ultimo_arreglo_tamaño.tipo.NS+"."+ultimo_arreglo_tamaño.tipo.nombre;
					lado_izq=ultimo_arreglo_tamaño.nombre+" = new "+instancia+"[(int)"+lado_derecho_copie+"]";
					agregarInstruccion(lado_izq);
					//Crea sus elementos como lo hace la definición
					CodeIterationStatement cic=new CodeIterationStatement();
					cic.InitStatement=new CodeAssignStatement(new CodeSnippetExpression("int var_cic_next_lex0"),new CodeSnippetExpression("0"));
					cic.TestExpression=new CodeSnippetExpression("var_cic_next_lex0 < "+ultimo_arreglo_tamaño.nombre+".Length");
					cic.IncrementStatement=new CodeAssignStatement(new CodeSnippetExpression("var_cic_next_lex0"),new CodeSnippetExpression("var_cic_next_lex0 + 1"));
					string nuevo="()";
					if (instancia.ToLower()=="jalbetro.cantidad")
					{
						nuevo="(0)";
					}
					else if (instancia.ToLower()=="jalbetro.caracter")
					{
						nuevo="(\"\")";
					}
					cic.Statements.Add(new CodeSnippetExpression(ultimo_arreglo_tamaño.nombre+"[var_cic_next_lex0] = new "+instancia+nuevo));
					agregarCiclo(cic);
					return;
				}
				// For a single-name target found among the declared objects, the declared
				// descriptor, with its type, replaces the chain entry.
				bool en_tabla=false;
				Nombre_de_objeto noo=existeObjeto(evaluar,out en_tabla);
				if (noo!=null && lla.Count==1)
				{
					if (en_tabla)
					{
						evaluar=noo;
					}
				}
				string final="";
				bool usa_set=false;
				if (noo!=null)
				{
					// Cantidad and Caracter targets are updated with .set(rhs) unless a whole
					// array is assigned. Other types get a cast to their type, except for a whole
					// array. An unknown target gets a plain assignment. Example: a cantidad x
					// gives x.set(y+1); a Form f gives f = (System.Windows.Forms.Form)(g).
					if (evaluar.tipo.nombre.ToLower()=="cantidad" || evaluar.tipo.nombre.ToLower()=="caracter")
					{
						if (evaluar.es_arreglo)
						{
							if (lado_izq.Trim().EndsWith("]"))
							{
								final=".set("+lado_derecho_copie+")";
								usa_set=true;
							}
							else
							{
								final=lado_derecho_copie;
							}
						}
						else
						{
							final=".set("+lado_derecho_copie+")";
							usa_set=true;
						}
					}
					else
					{
						if (evaluar.es_arreglo)
						{
							if (lado_izq.Trim().EndsWith("]"))
							{
								final="("+evaluar.tipo.NS+"."+evaluar.tipo.nombre+")("+lado_derecho_copie+")";
							}
							else
							{
								final=lado_derecho_copie;
							}
						}
						else
						{
							final="("+evaluar.tipo.NS+"."+evaluar.tipo.nombre+")("+lado_derecho_copie+")";
						}
					}
				}
				else
				{
					final=lado_derecho_copie;
				}
				if (usa_set)
				{
					agregarInstruccion(lado_izq+final);
				}
				else
				{
					agregarInstruccion(lado_izq+" = "+final);
				}
				return;
			}
			for (int i=0;i<nodo.hijos.Count;i++)
			{
				Nodo hijo=(Nodo)nodo.hijos[i];
				recorrer_copie(hijo);
			}
		}

		/// <summary>
		/// Renders the targets of an entre statement. A completed name directly under the entre
		/// context adds its text to pila_expresiones and its declared object to pila_entre. Names
		/// nested elsewhere are written into the enclosing buffer.
		/// </summary>
		private void recorrer_entre(Nodo nodo)
		{
			//Defición de objetos

			if (nodo.valor.Equals("<nombre>"))
			{
				Nombre_de_objeto no=(Nombre_de_objeto)pila_objetos[pila_objetos.Count-1];
				no.nombre=recorrer(nodo,"");
				return;
			}
			
			//Manejo de llamados en expresiones. Ej: x=y.z.r+1
			else if (nodo.valor.Equals("<llamado>"))
			{
				//Defino que estoy en la variable llamado
				configurarLlamado();
				recorrer_llamado(nodo);
				finalizarLlamado();
				string dato=desapilarBuffer();
				agregar_a_buffer(dato);
				return;
			}
			
			//Convertimos el arreglo en tipo arreglo con el [] en lugar del <orrayy>
			//Ej: <x, 1> = [x, 1]
			else if (nodo.valor.Equals("["))
			{
				Nombre_de_objeto no=(Nombre_de_objeto)pila_objetos[pila_objetos.Count-1];
				no.dimensiones=new ArrayList();
				no.es_arreglo=true;
				return;
			}
			
			//Caso que aparezca una nueva expresión dentro de la primera.
			//Ej: y=1+(5 2)   Aquí aparece la nueva expresión que es 5 2
			else if (nodo.valor.Equals("<exp>"))
			{
				apilarBuffer("");
				recorrer_expresion(nodo);
				string dato=desapilarBuffer();
				agregar_a_buffer(dato);
				return;
			}
				
			else if (nodo.valor.Equals("<exp_ad>"))
			{
				apilarBuffer("");
				recorrer_expresion(nodo);
				TipoContexto con=ultimoContexto();
				string dato=desapilarBuffer();
				if (con==TipoContexto.nombre_de_objeto)
				{
					Nombre_de_objeto no=(Nombre_de_objeto)pila_objetos[pila_objetos.Count-1];
					no.dimensiones.Add("(int)("+dato+")");
				}
				else
				{
					agregar_a_buffer(dato);
				}
				return;
			}
			
			else if (nodo.valor.Equals("<nombre_de_objeto>"))
			{
				Nombre_de_objeto no=new Nombre_de_objeto();
				pila_objetos.Add(no);
				apilarContexto(TipoContexto.nombre_de_objeto);
				apilarBuffer("");
			}
			
			//recorrido()
			for (int i=0;i<nodo.hijos.Count;i++)
			{
				Nodo hijo=(Nodo)nodo.hijos[i];
				recorrer_entre(hijo);
			}


			//Fin de las configuraciones
			TipoContexto con1=(TipoContexto)pila_contexto[pila_contexto.Count-1];
			if (nodo.valor.Equals("<nombre_de_objeto>") && con1==TipoContexto.nombre_de_objeto)
			{
				Nombre_de_objeto no=(Nombre_de_objeto)pila_objetos[pila_objetos.Count-1];
				agregar_a_buffer(no.nombre);
				if (no.es_arreglo)
				{
					agregar_a_buffer("[");
					for (int i=0;i<no.dimensiones.Count;i++)
					{
						agregar_a_buffer(no.dimensiones[i].ToString());
						if (i<no.dimensiones.Count-1)
						{
							agregar_a_buffer(",");
						}
					}
					agregar_a_buffer("]");
				}
				bool en_tabla=false;
				Nombre_de_objeto noo=existeObjeto(no,out en_tabla);
				//Verificar si noo es null
				if (noo==null)
				{
					// Reported without stopping, so later errors can still be listed; compilation
					// is then skipped.
					error("El objeto "+no.nombre+" no existe, "+ubicacion(nodo));
				}
				string buff=desapilarBuffer();
				desapilarContexto();
				con1=ultimoContexto();
				if (con1==TipoContexto.entre)
				{
					pila_expresiones.Add(buff);
					pila_entre.Add(noo);
				}
				else
				{
					agregar_a_buffer(buff);
				}
				pila_objetos.RemoveAt(pila_objetos.Count-1);
			}
		}

		/// <summary>
		/// Reads a name with its indices. In es_un context the descriptor joins
		/// pila_objetos_definiciones, and a name already in tabla_objetos is an error. Otherwise
		/// the text goes to the buffer, after a check that the object exists; method parameter
		/// names skip that check because they are declared only later.
		/// </summary>
		private void recorrer_nombre_de_objeto(Nodo nodo)
		{
			//Definición de objetos

			if (nodo.valor.Equals("<nombre>"))
			{
				Nombre_de_objeto no=(Nombre_de_objeto)pila_objetos[pila_objetos.Count-1];
				no.nombre=recorrer(nodo,"");
				return;
			}
			
			else if (nodo.valor.Equals("<exp>"))
			{
				apilarBuffer("");
				recorrer_expresion(nodo);
				string dato=desapilarBuffer();
				agregar_a_buffer(dato);
				return;
			}
			
			else if (nodo.valor.Equals("<exp_ad>"))
			{
				apilarBuffer("");
				recorrer_expresion(nodo);
				TipoContexto con=ultimoContexto();
				string dato=desapilarBuffer();
				if (con==TipoContexto.nombre_de_objeto)
				{
					Nombre_de_objeto no=(Nombre_de_objeto)pila_objetos[pila_objetos.Count-1];
					// In a declaration these dimensions become the array sizes that agregar_es_un
					// uses. Example: m[3,4] gives the dimensions (int)(3) and (int)(4).
					no.dimensiones.Add("(int)("+dato+")");
				}
				else
				{
					agregar_a_buffer(dato);
				}
				return;
			}
			
			else if (nodo.valor.Equals("["))
			{
				Nombre_de_objeto no=(Nombre_de_objeto)pila_objetos[pila_objetos.Count-1];
				no.dimensiones=new ArrayList();
				no.es_arreglo=true;
				return;
			}
			
			else if (nodo.valor.Equals("<nombre_de_objeto>") || nodo.valor.Equals("<nombre_de_objeto_pars_mensaje>"))
			{
				Nombre_de_objeto no=new Nombre_de_objeto();
				pila_objetos.Add(no);
				apilarBuffer("");
				apilarContexto(TipoContexto.nombre_de_objeto);
			}
			
			//recorrido()
			for (int i=0;i<nodo.hijos.Count;i++)
			{
				Nodo hijo=(Nodo)nodo.hijos[i];
				recorrer_nombre_de_objeto(hijo);
			}


			//Fin de las configuraciones
			if (nodo.valor.Equals("<nombre_de_objeto>") || nodo.valor.Equals("<nombre_de_objeto_pars_mensaje>"))
			{
				TipoContexto con=(TipoContexto)pila_contexto[pila_contexto.Count-1];
				if (con==TipoContexto.nombre_de_objeto)
				{
					Nombre_de_objeto no=(Nombre_de_objeto)pila_objetos[pila_objetos.Count-1];
					string nombre_cadena=no.nombre;
					if (no.es_arreglo)
					{
						nombre_cadena=nombre_cadena+"[";
						for (int i=0;i<no.dimensiones.Count;i++)
						{
							nombre_cadena=nombre_cadena+no.dimensiones[i].ToString();
							if (i<no.dimensiones.Count-1)
							{
								nombre_cadena=nombre_cadena+",";
							}
						}
						nombre_cadena=nombre_cadena+"]";
					}
					pila_objetos.RemoveAt(pila_objetos.Count-1);
					desapilarContexto();
					TipoContexto con2=ultimoContexto();
					if (con2==TipoContexto.es_un)
					{
						pila_objetos_definiciones.Add(no);
						bool en_tabla=false;
						Nombre_de_objeto noo=existeObjeto(no,out en_tabla);
						if (en_tabla)
						{
							error("El objeto "+no.nombre+" ya fue definido. "+ubicacion(nodo));
						}
					}
					else
					{
						if (!nodo.valor.Equals("<nombre_de_objeto_pars_mensaje>"))
						{
							bool en_tabla=false;
							Nombre_de_objeto noo=existeObjeto(no,out en_tabla);
							//Verificar si noo es null
							if (noo==null)
							{
								error("El objeto "+no.nombre+" no ha sido definido. "+ubicacion(nodo));
							}
						}
						agregar_a_buffer(nombre_cadena);
					}
				}
			}
		}

		/// <summary>
		/// Translates a dotted call. Each &lt;nombre_de_objeto&gt; directly under the llamado or
		/// mas_llamado_objetos context is added to the chain and resolved at once by
		/// evaluarLlamado, which writes that segment's text. Names in other positions, such as
		/// indices, are written as plain text.
		/// </summary>
		private void recorrer_llamado(Nodo nodo)
		{
			//Definición de objetos

			if (nodo.valor.Equals("<nombre>"))
			{
				Nombre_de_objeto no=(Nombre_de_objeto)pila_objetos[pila_objetos.Count-1];
				no.nombre=recorrer(nodo,"");
				return;
			}
			
			//Convertimos el arreglo en tipo arreglo con el [] en lugar del <orrayy>
			//Ej: <x, 1> = [x, 1]
			else if (nodo.valor.Equals("["))
			{
				Nombre_de_objeto no=(Nombre_de_objeto)pila_objetos[pila_objetos.Count-1];
				no.dimensiones=new ArrayList();
				no.es_arreglo=true;
				return;
			}
			
			//Caso que aparezca una nueva expresión dentro de la primera.
			//Ej: y=1+(5 2)   Aquí aparece la nueva expresión que es 5 2
			else if (nodo.valor.Equals("<exp>"))
			{
				// Expressions met here go to pila_expresiones instead of the buffer.
				apilarContexto(TipoContexto.expresion);
				apilarBuffer("");
				recorrer_expresion(nodo);
				string dato=desapilarBuffer();
				pila_expresiones.Add(dato);
				return;
			}
				
			else if (nodo.valor.Equals("<exp_ad>"))
			{
				apilarContexto(TipoContexto.expresion_aritmetica);
				apilarBuffer("");
				recorrer_expresion(nodo);
				desapilarContexto();
				string dato=desapilarBuffer();
				TipoContexto con=ultimoContexto();
				if (con==TipoContexto.nombre_de_objeto)
				{
					Nombre_de_objeto no=(Nombre_de_objeto)pila_objetos[pila_objetos.Count-1];
					no.dimensiones.Add("(int)("+dato+")");
				}
				else
				{
					agregar_a_buffer(dato);
				}
			}
			else if (nodo.valor.Equals("<nombre_de_objeto>"))
			{
				Nombre_de_objeto no=new Nombre_de_objeto();
				pila_objetos.Add(no);
				apilarBuffer("");
				apilarContexto(TipoContexto.nombre_de_objeto);
			}
			else if (nodo.valor.Equals("<mas_llamado_objetos>"))
			{
				// "." terminals are written only in this context, and they separate the chain
				// segments in the output.
				apilarContexto(TipoContexto.mas_llamado_objetos);
			}

			if (nodo.terminal && nodo.valor!="]" && nodo.valor!=",")
			{
				TipoContexto con=(TipoContexto)pila_contexto[pila_contexto.Count-1];
				if (con!=TipoContexto.llamado)
				{
					switch (nodo.valor)
					{
						
						// Here "#" becomes a plain "+".
						case "#":
							agregar_a_buffer("+");
							break;
						case ".":
							if (con==TipoContexto.mas_llamado_objetos)
							{
								agregar_a_buffer(nodo.valor);
							}
							break;
						default:
							agregar_a_buffer(nodo.valor);
							break;
					}
				}
			}
			//recorrido()
			for (int i=0;i<nodo.hijos.Count;i++)
			{
				Nodo hijo=(Nodo)nodo.hijos[i];
				// An empty argument list after a method writes "()", except for manejador and
				// publicar, which take no call text. A non-empty list is written in parentheses
				// and, for Uku_Pacha, also kept as the statement text.
				if (hijo.valor.Equals("<parametros_opcionales>"))
				{
					if (hijo.hijos.Count==0)
					{	 
						if (es_xibalbá_uku_pacha==true)
						{
							errorSalida("El método Uku_Pacha de la clase Xibalbá requiere una cadena de caracteres con las instrucciones a agregar, "+ubicacion(nodo),null);
						}
						if (bandera_mensaje==true)
						{
							if (!es_manejador && !es_publicar)
							{
								agregar_a_buffer("()");
							}
						}
					}
					else
					{
						
						apilarBuffer("");
						recorrer_parametros(hijo);
						string par=desapilarBuffer();
						agregar_a_buffer("("+par+")");
						if (es_xibalbá_uku_pacha==true)
						{
							instrucciones_xibalbá=par;
						}
						pila_parametros.Clear();
					}
					bandera_mensaje=false;
				}
				else if (hijo.valor.Equals("<llamado>"))
				{
					//Defino que estoy en la variable llamado
					configurarLlamado();
					recorrer_llamado(hijo);
					finalizarLlamado();
					string dato=desapilarBuffer();
					agregar_a_buffer(dato);
				}
				else
				{
					recorrer_llamado(hijo);
				}
			}
			//Fin de las configuraciones
			TipoContexto con2=(TipoContexto)pila_contexto[pila_contexto.Count-1];
			// Closing a name inside a chain: evaluarLlamado resolves it, and its own buffer is
			// discarded because evaluarLlamado writes to the call buffer. Elsewhere the name and
			// its indices are written as text.
			if (nodo.valor.Equals("<nombre_de_objeto>") && con2==TipoContexto.nombre_de_objeto)
			{
				Nombre_de_objeto no=(Nombre_de_objeto)pila_objetos[pila_objetos.Count-1];
				desapilarContexto();
				TipoContexto con3=ultimoContexto();
				if (con3==TipoContexto.llamado || con3==TipoContexto.mas_llamado_objetos)
				{
					ArrayList aux=ultimoLlamado();
					aux.Add(no);
					desapilarBuffer();
					pila_objetos.RemoveAt(pila_objetos.Count-1);
					linea_actual=nodo.linea;
					archivo_actual=nodo.nombre_archivo;
					evaluarLlamado();
				}
				else
				{
					agregar_a_buffer(no.nombre);
					if (no.es_arreglo)
					{
						agregar_a_buffer("[");
						for (int i=0;i<no.dimensiones.Count;i++)
						{
							agregar_a_buffer(no.dimensiones[i].ToString());
							if (i<no.dimensiones.Count-1)
							{
								agregar_a_buffer(",");
							}
						}
						agregar_a_buffer("]");
					}
					pila_objetos.RemoveAt(pila_objetos.Count-1);
					string final=desapilarBuffer();
					agregar_a_buffer(final);
				}
			}
			if (nodo.valor.Equals("<mas_llamado_objetos>"))
			{
				desapilarContexto();
			}
		}

		private void apilarLlamado(ArrayList pila)
		{
			pila_llamado.Add(pila);
		}

		/// <summary>
		/// Returns a new empty list when no chain is open, so additions to it are lost.
		/// </summary>
		private ArrayList ultimoLlamado()
		{
			ArrayList pila=new ArrayList();
			if (pila_llamado.Count>0)
			{
				pila=(ArrayList)pila_llamado[pila_llamado.Count-1];
			}
			return pila;
		}

		private ArrayList desapilarLlamado()
		{
			ArrayList pila=new ArrayList();
			if (pila_llamado.Count>0)
			{
				pila=(ArrayList)pila_llamado[pila_llamado.Count-1];
				pila_llamado.RemoveAt(pila_llamado.Count-1);
			}
			return pila;
		}

		/// <summary>
		/// Resolves the newest segment of the current chain and writes its C# text. A first segment
		/// is tried, in order, as a declared object or property with a known type, a class (the
		/// current class becomes "this"), a method of the current class, and a namespace prefix
		/// from the loaded assemblies or the program's namespaces. If all of these fail, the
		/// process ends. Each hit records its text length for later static-call rewriting.
		/// </summary>
		private void evaluarLlamado()
		{
			ArrayList llamado=ultimoLlamado();
			bandera_mensaje=false;
			if (llamado.Count==1)
			{
				Nombre_de_objeto no=(Nombre_de_objeto)llamado[0];
				bool en_tabla=false;
				Nombre_de_objeto no1=existeObjeto(no,out en_tabla);
				if (no1==null || no1.tipo==null)
				{
					Tipo clase_n=existeClase(no.nombre);
					if (clase_n!=null)
					{
						no.tipo=clase_n;
						llamado[0]=no;
						if (no.nombre.ToLower()==clase_actual.nombre.ToLower())
						{
							agregar_a_buffer("this");
							apilar_longitud_llamado(4);
						}
						else
						{
							agregar_a_buffer(clase_n.nombre);
							apilar_longitud_llamado(clase_n.nombre.Length);
						}
					}
					else
					{
						if (no.nombre.ToLower()==clase_actual.nombre.ToLower())
						{
							no.tipo=clase_actual.tipo;
							agregar_a_buffer("this");
							apilar_longitud_llamado(4);
						}
						else if (es_publicar)
						{
							agregar_a_buffer(no.nombre);
							apilar_longitud_llamado(no.nombre.Length);
						}
						else
						{
							Mensaje? metodo_actual=Tipo.existeMetodo(clase_actual.tipo,no.nombre);
							if (metodo_actual!=null)
							{
								bandera_mensaje=true;
								agregar_a_buffer(metodo_actual.Value.nombre);
								apilar_longitud_llamado(metodo_actual.Value.nombre.Length);
							}
							else
							{
								string nom_lector=lector.existeNombre(no.nombre);
								//Espacios de nombres del programa
								for (int k=0;k<tabla_clases.Count && nom_lector.Length==0;k++)
								{
									Tipo t=(Tipo)tabla_clases[k];
									if ((t.NS+".").ToLower().StartsWith(no.nombre.ToLower()+"."))
									{
										nom_lector=t.NS.Substring(0,no.nombre.Length);
									}
								}
								if (nom_lector.Length>0)
								{
									en_espacio=true;
									espacio_actual=nom_lector;
									agregar_a_buffer(nom_lector);
									apilar_longitud_llamado(nom_lector.Length);
								}
								else
								{
									errorSalida("No existe el objeto "+no.nombre+", en la línea "+linea_actual.ToString()+" en "+archivo_actual,null);
								}
							}
						}
					}
				}
				else
				{
					agregar_a_buffer(no1.nombre);
					// Length of the text written. Example: v[(int)(1)] counts 1 for the name, 1
					// for each bracket and 8 for the index, 11 in all, which is the length of that
					// text.
					int acum=no1.nombre.Length;
					if (no.es_arreglo)
					{
						agregar_a_buffer("[");
						acum++;
						for (int i=0;i<no.dimensiones.Count;i++)
						{
							agregar_a_buffer(no.dimensiones[i].ToString());
							acum=acum+no.dimensiones[i].ToString().Length;
							if (i<no.dimensiones.Count-1)
							{
								agregar_a_buffer(",");
								acum++;
							}
						}
						agregar_a_buffer("]");
						acum++;
					}
					llamado[0]=no1;
					apilar_longitud_llamado(acum);
				} 
			}
			else if (llamado.Count>0)
			{
				// Later segments are resolved against the type of the segment before them.
				Nombre_de_objeto no1=(Nombre_de_objeto)llamado[llamado.Count-2];
				Nombre_de_objeto no2=(Nombre_de_objeto)llamado[llamado.Count-1];
				// tamaño becomes Length, typed Int32, and the array is remembered for
				// recorrer_copie.
				if (no2.nombre.ToLower()=="tamaño")
				{
					es_tamaño=true;
					ultimo_arreglo_tamaño=no1;
					Tipo int_s=existeClase("Int32");
					if (int_s!=null)
					{
						no2.tipo=int_s;
					}
					agregar_a_buffer("Length");
					return;
				}
				// These names on the current class only set a flag; the <llamado> branch of
				// recorrer_todo writes the output.
				if (no1.nombre.ToLower()==clase_actual.nombre.ToLower())
				{
					if (no2.nombre.ToLower()=="manejador")
					{
						es_manejador=true;
						return;
					}
					else if (no2.nombre.ToLower()=="publicar")
					{
						es_publicar=true;
						return;
					}
					else if (no2.nombre.ToLower()=="agregarcontrol")
					{
						es_agregarcontrol=true;
						return;
					}
				}
				// Namespace mode: each segment extends espacio_actual until it names a class,
				// which then writes its simple name and leaves namespace mode. A segment that is
				// neither a class nor a known name ends the process.
				if (en_espacio)
				{
					espacio_actual=espacio_actual+"."+no2.nombre;
					Tipo clase_n=existeClase(espacio_actual);
					if (clase_n==null)
					{
						string nom_lector=lector.existeNombre(no2.nombre);
						if (nom_lector.Length>0)
						{
							agregar_a_buffer(nom_lector);
						}
						else
						{
							errorSalida("No existe el espacio de nombres o la clase "+espacio_actual+", en la línea "+linea_actual.ToString()+" en "+archivo_actual,null);
						}
					}
					else
					{
						en_espacio=false;
						no2.tipo=clase_n;
						agregar_a_buffer(clase_n.nombre);
						apilar_longitud_llamado(espacio_actual.Length);
					}
				}
				else
				{
					// Lookup order on the previous segment's type: methods, then Array methods for
					// arrays, then properties, then Array properties for arrays, then events.
					Tipo clase1=no1.tipo;
					if (clase1!=null)
					{
						Mensaje? metodo=Tipo.existeMetodo(clase1,no2.nombre);
						if (metodo==null)
						{
							if (no1.es_arreglo)
							{
								Tipo clase2=existeClase("System.Array");
								metodo=Tipo.existeMetodo(clase2,no2.nombre);
							}
						}
						if (metodo!=null)
						{
							Mensaje m=(Mensaje)metodo;
							// A static method: the previous segment's text and its dot are cut
							// from the buffer and replaced by the qualified class name. Example:
							// the buffer "obj." with recorded length 3 loses 4 characters and
							// becomes "NS.Clase." before the method name.
							if (m.es_exclusivo)
							{
								string buffer_izq=ultimo_buffer();
								int longitud=ultima_longitud_llamado();
								buffer_izq=buffer_izq.Remove(buffer_izq.Length-(longitud+1),longitud+1);
								buffer_izq=buffer_izq+clase1.NS+"."+clase1.nombre+".";
								desapilarBuffer();
								apilarBuffer(buffer_izq);
							}
							bandera_mensaje=true;
							agregar_a_buffer(m.nombre);
							if (m.nombre=="Uku_Pacha" && clase1.nombre.EndsWith("Xibalbá"))
							{
								es_xibalbá_uku_pacha=true;
							}
							// The return type becomes the segment's type, so a following segment
							// resolves against it.
							Tipo clase3=existeClase(m.tipo_retorno);
							if (clase3!=null)
							{
								no2.tipo=clase3;
								llamado[llamado.Count-1]=no2;
							}
						}
						else
						{
							Atributo? prop=Tipo.existePropiedad(clase1,no2.nombre);
							if (prop==null)
							{
								if (no1.es_arreglo)
								{
									Tipo clase2=existeClase("System.Array");
									prop=Tipo.existePropiedad(clase2,no2.nombre);
								}
							}							
							if (prop!=null)
							{
								Atributo a=(Atributo)prop;
								bandera_mensaje=false;
								agregar_a_buffer(a.nombre);
								if (no2.es_arreglo)
								{
									agregar_a_buffer("[");
									for (int i=0;i<no2.dimensiones.Count;i++)
									{
										agregar_a_buffer(no2.dimensiones[i].ToString());
										if (i<no2.dimensiones.Count-1)
										{
											agregar_a_buffer(",");
										}
									}
									agregar_a_buffer("]");
								}
								// The property's type becomes the segment's type for the next
								// segment.
								Tipo clase_t=existeClase(a.tipo);
								if (clase_t!=null)
								{
									no2.tipo=clase_t;
									llamado[llamado.Count-1]=no2;
								}
							}
							else
							{
								//Revisamos si _no1_ posee un evento con ese nombre
								Mensaje? evento=Tipo.existeEvento(clase1,no2.nombre);
								if (evento!=null)
								{
									agregar_a_buffer(evento.Value.nombre);
								}
								else
								{
									errorSalida("No existe un método o propiedad llamado "+no2.nombre+", en la línea "+linea_actual.ToString()+" en "+archivo_actual,null);
								}
							}
						}
					}
					else
					{
					    errorSalida("No existe el objeto "+no2.nombre+", en la línea "+linea_actual.ToString()+" en "+archivo_actual,null);
					}
				}
			}
		}

		/// <summary>
		/// Builds the argument-list text. Each &lt;exp&gt; argument is rendered by
		/// recorrer_expresion and, while a special call flag is set, also captured in
		/// pila_argumentos_manejador. Flow words become C# modifiers: bidireccional gives ref,
		/// entra and deme give out, and sale and doy give nothing. es and un are dropped, "#"
		/// becomes "+", and the list's own parentheses are dropped in parametros context; other
		/// terminals such as commas are copied.
		/// </summary>
		private void recorrer_parametros(Nodo nodo)
		{
			if (nodo.valor.Equals("<exp>"))
			{
				apilarBuffer("");
				recorrer_expresion(nodo);
				string dato=desapilarBuffer();
				agregar_a_buffer(dato);
				if (es_manejador || es_agregarcontrol || es_publicar)
				{
					pila_argumentos_manejador.Add(dato);
				}
			}
			else
			{
				if (es_xibalbá_uku_pacha==true && nodo.valor.Equals("<mas_parametros>"))
				{
					if (nodo.hijos.Count>0)
					{
						errorSalida("El método Uku_Pacha solo requiere un parámetro, "+ubicacion(nodo),null);
					}
				}
				// A type name in an argument list is written with a leading space.
				if (nodo.valor.Equals("<nombre_instancia>"))
				{
					string nombre_ins=recorrer(nodo,"");
					agregar_a_buffer(" "+nombre_ins);
					return;
				}
				else if (nodo.valor.Equals("<parametros>") || nodo.valor.Equals("<lista_parametros_metodo>"))
				{
					apilarContexto(TipoContexto.parametros);
				}
				if (nodo.terminal && nodo.valor!="]")
				{
					TipoContexto con=(TipoContexto)pila_contexto[pila_contexto.Count-1];
					string valo_buffer=(string)pila_buffer[pila_buffer.Count-1];
					if (con!=TipoContexto.llamado)
					{
						switch (nodo.valor)
						{
							case "es":
								break;
							case "un":
								break;
							case "#":
								agregar_a_buffer("+");
								break;
							case "sale":
								agregar_a_buffer("");
								break;
							case "doy":
								agregar_a_buffer("");
								break;
							case "bidireccional":
								agregar_a_buffer("ref ");
								break;
							case "entra":
								agregar_a_buffer("out ");
								break;
							case "deme":
								agregar_a_buffer("out ");
								break;
							case "(":
								if (con!=TipoContexto.parametros)
								{
									agregar_a_buffer(nodo.valor);
								}
								break;
							case ")":
								if (con!=TipoContexto.parametros)
								{
									agregar_a_buffer(nodo.valor);
								}
								break;
							default:
								agregar_a_buffer(nodo.valor);
								break;
						}
					}
				}
				for (int i=0;i<nodo.hijos.Count;i++)
				{
					Nodo uno=(Nodo)nodo.hijos[i];
					recorrer_parametros(uno);
				}
				if (nodo.valor.Equals("<parametros>") || nodo.valor.Equals("<lista_parametros_metodo>"))
				{
					desapilarContexto();
				}
			}
		}

		/// <summary>
		/// Concatenates the terminal values of a subtree left to right, with no separators.
		/// Example: the terminals "a", "." and "b" give "a.b".
		/// </summary>
		private string recorrer(Nodo nodo,string buffer)
		{
			if (nodo.terminal)
			{
				buffer=buffer+nodo.valor;
				return buffer;
			}
			for (int i=0;i<nodo.hijos.Count;i++)
			{
				Nodo hijo=(Nodo)nodo.hijos[i];
				buffer=recorrer(hijo,buffer);
			}
			return buffer;
		}

		//Métodos para agregar miembros
		private void agregar_miembro(CodeSnippetTypeMember miembro)
		{
			// Needs a class block on top of the stack.
			ContenedorInstrucciones cont=(ContenedorInstrucciones)pila_instrucciones[pila_instrucciones.Count-1];
			CodeTypeDeclaration cod=(CodeTypeDeclaration)cont.contenedor;
			cod.Members.Add(miembro);
		}
		
		private void agregar_try(CodeTryCatchFinallyStatement bloque_try)
		{
			ContenedorInstrucciones cont=(ContenedorInstrucciones)pila_instrucciones[pila_instrucciones.Count-1];
			switch (cont.tipo)
			{
				case TipoContenedor.metodo:
					CodeMemberMethod mc=(CodeMemberMethod)cont.contenedor;
					mc.Statements.Add(bloque_try);
					break;
				case TipoContenedor.ensaye:
					CodeTryCatchFinallyStatement tc=(CodeTryCatchFinallyStatement)cont.contenedor;
					tc.TryStatements.Add(bloque_try);
					break;
				case TipoContenedor.avise:
					CodeCatchClause cc=(CodeCatchClause)cont.contenedor;
					cc.Statements.Add(bloque_try);
					break;
				case TipoContenedor.es_si:
					CodeConditionStatement ccs1=(CodeConditionStatement)cont.contenedor;
					ccs1.TrueStatements.Add(bloque_try);
					break;
				case TipoContenedor.es_no:
					CodeConditionStatement ccs=(CodeConditionStatement)cont.contenedor;
					ccs.FalseStatements.Add(bloque_try);
					break;
				case TipoContenedor.mientras:
					CodeIterationStatement cis=(CodeIterationStatement)cont.contenedor;
					cis.Statements.Add(bloque_try);
					break;
				case TipoContenedor.clase:
					;
					break;
				case TipoContenedor.todo:
					;
					break;

			}
		}

		private void agregarMetodo(CodeMemberMethod metodo)
		{
			// Needs a class block on top of the stack.
			ContenedorInstrucciones cont=(ContenedorInstrucciones)pila_instrucciones[pila_instrucciones.Count-1];
			CodeTypeDeclaration cod=(CodeTypeDeclaration)cont.contenedor;
			cod.Members.Add(metodo);
		}

		private void agregarConstructor(CodeConstructor metodo)
		{
			// Needs a class block on top of the stack.
			ContenedorInstrucciones cont=(ContenedorInstrucciones)pila_instrucciones[pila_instrucciones.Count-1];
			CodeTypeDeclaration cod=(CodeTypeDeclaration)cont.contenedor;
			cod.Members.Add(metodo);
		}

		//Agregar clase
		private void agregarClase(string nombre,string herencia,TipoClase tipo)
		{
			// Needs a namespace block on top. It adds the class and pushes it as the new block,
			// which the caller closes. A first base type whose name ends with "form", ignoring
			// case, also registers the class as a Main candidate.
			ContenedorInstrucciones ns=(ContenedorInstrucciones)pila_instrucciones[pila_instrucciones.Count-1];
			CodeNamespace espacio=(CodeNamespace)ns.contenedor;
			CodeTypeDeclaration clase=new CodeTypeDeclaration(nombre);
			switch (tipo)
			{
				case TipoClase.abstracta:
					clase.Attributes=MemberAttributes.Public | MemberAttributes.Abstract;
					clase.TypeAttributes=System.Reflection.TypeAttributes.Public | System.Reflection.TypeAttributes.Abstract;
					clase.IsClass=true;
					break;
				case TipoClase.interfaz:
					clase.Attributes=MemberAttributes.Public;
					clase.IsInterface=true;
					break;
				case TipoClase.normal:
					clase.Attributes=MemberAttributes.Public | MemberAttributes.Final;
					clase.IsClass=true;
					break;
			}
			if (herencia.Length>0)
			{
				clase.BaseTypes.Add(herencia);
				if (clase.BaseTypes[0].BaseType.ToLower().EndsWith("form"))
				{
					ClaseForm f=new ClaseForm();
					f.NS=NS_actual;
					f.clase=clase;
					pila_clases_form.Add(f);
				}
			}
			espacio.Types.Add(clase);
			ContenedorInstrucciones cont=new ContenedorInstrucciones();
			cont.contenedor=clase;
			cont.tipo=TipoContenedor.clase;
			apilarContenedorInstrucciones(cont);
		}

		//Agregar espacio de nombres
		private void agregarEspacioNombres(string nombre,bool opcion_entre)
		{
			// With opcion_entre the namespace receives the Entre class (mobile or desktop
			// variant), fixed imports and the basic classes from Complementos. Without it, every
			// pila_using entry other than the namespace's own name is imported. The name is then
			// added to pila_using.
			ContenedorInstrucciones cont=(ContenedorInstrucciones)pila_instrucciones[pila_instrucciones.Count-1];
			CodeNamespace EspacioNombres=new CodeNamespace(nombre);
			if (es_movil && opcion_entre!=false)
			{
				EspacioNombres.Types.Add(Complementos.claseEntreMovil());
			}
			else if (!es_movil)
			{
				if (opcion_entre)
				{
					EspacioNombres.Types.Add(Complementos.claseEntre());
				}
			}

			if (opcion_entre) 
			{
				//Basicas
				EspacioNombres.Imports.Add(new CodeNamespaceImport("System"));
				EspacioNombres.Imports.Add(new CodeNamespaceImport("System.Windows.Forms"));
				EspacioNombres.Imports.Add(new CodeNamespaceImport("System.Drawing"));
				EspacioNombres.Types.Add(Complementos.claseCantidad());
				EspacioNombres.Types.Add(Complementos.claseCaracter());
				EspacioNombres.Types.Add(Complementos.claseXibalbá());
			}
			else
			{
				for (int i=0;i<pila_using.Count;i++)
				{
					string us=(string)pila_using[i];
					if (us.ToLower()!=nombre)
					{
						EspacioNombres.Imports.Add(new CodeNamespaceImport(us));
					}	
				}
			}
			ContenedorInstrucciones cont1=new ContenedorInstrucciones();
			cont1.contenedor=EspacioNombres;
			cont1.tipo=TipoContenedor.espacioNombres;
			pila_using.Add(nombre);
			
			// The namespace is added to the compile unit at the bottom of the stack even when
			// another namespace is on top, so output namespaces are not nested. With any other
			// block on top it is not added.
			switch (cont.tipo)
			{
				case TipoContenedor.todo:
					CodeCompileUnit cod=(CodeCompileUnit)cont.contenedor;
					cod.Namespaces.Add(EspacioNombres);
					cont.contenedor=cod;
					break;
				case TipoContenedor.espacioNombres:
					((CodeCompileUnit)((ContenedorInstrucciones)pila_instrucciones[0]).contenedor).Namespaces.Add(EspacioNombres);
					break;
			}
			pila_instrucciones[pila_instrucciones.Count-1]=cont;
			apilarContenedorInstrucciones(cont1);
		}

		//Agregar TAREA
		public void agregarTarea()
		{
			// Builds class Tarea with a static Main whose body is a try that shows any exception
			// in a message box, and adds it to the namespace on top. It then pushes the class,
			// method and try blocks, leaving the try on top; the caller must pop all three.
			CodeTypeDeclaration clase=new CodeTypeDeclaration();
			clase.Name="Tarea";
			clase.Attributes=MemberAttributes.Public;
			clase.IsClass=true;
			//Método Main
			CodeMemberMethod metodo=new CodeMemberMethod();
			metodo.Attributes=MemberAttributes.Public | MemberAttributes.Static;
			metodo.Name="Main";
			metodo.Parameters.Add(new CodeParameterDeclarationExpression(new CodeTypeReference(typeof(string[])),"args"));
			clase.Members.Add(metodo);
			//Creación del código try-catch de la entrada principal del programa
			CodeTryCatchFinallyStatement tryc=new CodeTryCatchFinallyStatement();
			CodeCatchClause cc=new CodeCatchClause("ex",new CodeTypeReference(typeof(Exception)));
			cc.Statements.Add(new CodeSnippetExpression("MessageBox.Show(ex.Message + ex.StackTrace)"));
			tryc.CatchClauses.Add(cc);
			metodo.Statements.Add(tryc);
			//Buscando espacio de nombres para agregar la clase
			CodeNamespace ns=(CodeNamespace)((ContenedorInstrucciones)pila_instrucciones[pila_instrucciones.Count-1]).contenedor;
			ns.Types.Add(clase);
			
			ContenedorInstrucciones cont=new ContenedorInstrucciones();
			cont.contenedor=clase;
			cont.tipo=TipoContenedor.tarea;
			apilarContenedorInstrucciones(cont);
			//Agregando contendor para el método main
			cont=new ContenedorInstrucciones();
			cont.contenedor=metodo;
			cont.tipo=TipoContenedor.metodo;
			apilarContenedorInstrucciones(cont);
			cont=new ContenedorInstrucciones();
			cont.contenedor=tryc;
			cont.tipo=TipoContenedor.ensaye;
			apilarContenedorInstrucciones(cont);
		}

		//Limpiar objetos es_un
		private void limpiarObjetos_es_un()
		{
			// Clears the state of one declaration.
			pila_parametros.Clear();
			pila_objetos_definiciones.Clear();
			pila_objetos.Clear();
			pila_instancias.Clear();
		}

		//Agregar es_un
		public void agregar_es_un()
		{
			// Emits the declarations collected by an es_un node. Basic names are mapped and the
			// type must resolve; otherwise an error is reported and the declaration is dropped.
			// Each object enters the current scope, and at member level static and visibility
			// prefixes are added. A scalar is written T name = new T(args), or T name when it is
			// not constructed. The default arguments are (0) for Cantidad, ("") for Caracter and
			// () otherwise.
			string instancia=desapilarInstancia();
			Tipo clase=null;
			switch (instancia.ToLower())
			{
				case "caracteres":
					instancia="JALBETRO.Caracter";
					break;
				case "cantidades":
					instancia="JALBETRO.Cantidad";
					break;
				case "cantidad":
					instancia="JALBETRO.Cantidad";
					break;
				case "caracter":
					instancia="JALBETRO.Caracter";
					break;
			}
			clase=existeClase(instancia);
			if (clase==null)
			{
				clase=existeClase(instancia);
				if (clase!=null)
				{
					instancia=clase.NS+"."+clase.nombre;
				}
				//Clase no existe
				if (clase==null)
				{
					error("No existe el objeto "+instancia+", en la línea "+linea_actual.ToString()+" en "+archivo_actual);
					limpiarObjetos_es_un();
					return;
				}
			}
			else
			{
				instancia=clase.NS+"."+clase.nombre;
			}
			for (int i=0;i<pila_objetos_definiciones.Count;i++)
			{
				string buffer_final=instancia;
				Nombre_de_objeto obj=(Nombre_de_objeto)pila_objetos_definiciones[i];
				obj.tipo=clase;
				tabla_objetos.Add(obj);
				nuevoObjeto();
				if (obj.estatico)
				{
					buffer_final="static "+buffer_final;
				}
				if (contexto_seccion_actual==ContextoMiembro.miembros)
				{
					switch (visibilidad_seccion)
					{
						case Visibilidad.privado:
							buffer_final="private "+buffer_final;
							break;
						case Visibilidad.publico:
							buffer_final="public "+buffer_final;
							break;
					}
				}
				// An array is declared with its rank and sizes; if it is constructed, nested loops
				// then fill every element. Example: m with the dimensions (int)(3),(int)(4) gives
				// T[,] m = new T[(int)(3),(int)(4)], plus loops over var_cic_next_lex0 and
				// var_cic_next_lex1 that set m[var_cic_next_lex0,var_cic_next_lex1] = new T(args).
				if (obj.es_arreglo)
				{
					//Generar CIC
					buffer_final=buffer_final+"[";
					for (int l=0;l<obj.dimensiones.Count;l++)
					{
						if (l<obj.dimensiones.Count-1)
						{
							buffer_final+=",";
						}
					}
					buffer_final=buffer_final+"]";

					buffer_final=buffer_final+" "+obj.nombre+" = new "+instancia;
					buffer_final=buffer_final+"[";
					for (int l=0;l<obj.dimensiones.Count;l++)
					{
						buffer_final=buffer_final+obj.dimensiones[l].ToString();
						if (l<obj.dimensiones.Count-1)
						{
							buffer_final+=",";
						}
					}
					buffer_final=buffer_final+"]";
					agregarInstruccion(buffer_final);
					if (obj.construir)
					{
						//Fin de definición dim*(objeto).
						CodeIterationStatement[] ciclos=new CodeIterationStatement[obj.dimensiones.Count];
						string[] contadores=new string[obj.dimensiones.Count]; 
						for (int o=0;o<contadores.Length;o++)
						{
							contadores[o]="var_cic_next_lex"+o.ToString();
						}
						buffer_final=obj.nombre+"[";
						for (int l=0;l<ciclos.Length;l++)
						{
							ciclos[l]=new CodeIterationStatement();
							ciclos[l].InitStatement=new CodeAssignStatement(new CodeSnippetExpression("int "+contadores[l]),new CodeSnippetExpression("0"));
							ciclos[l].TestExpression=new CodeSnippetExpression(contadores[l]+" < "+obj.dimensiones[l].ToString());
							ciclos[l].IncrementStatement=new CodeAssignStatement(new CodeSnippetExpression(contadores[l]),new CodeSnippetExpression(contadores[l]+" + 1"));
							buffer_final=buffer_final+contadores[l];
							if (l<ciclos.Length-1)
							{
								buffer_final+=",";
							}
						}
						buffer_final=buffer_final+"] = new "+instancia;
						string par=(string)pila_parametros[pila_parametros.Count-1];
						if (par.Length==0 && instancia.ToLower()=="jalbetro.cantidad")
						{
							par="0";
						}
						if (par.Length>0)
						{
							buffer_final=buffer_final+"("+par+")";
						}
						else if (instancia.ToLower()=="jalbetro.caracter")
						{
							buffer_final=buffer_final+"(\"\")";
						}
						else
						{
							buffer_final=buffer_final+"()";
						}
						// The element statement goes into the innermost loop and each loop into
						// the one outside it, so only the outermost loop is added to the block. At
						// class level it goes to ciclos_clase.
						ciclos[ciclos.Length-1].Statements.Add(new CodeSnippetExpression(buffer_final));
						for (int l=ciclos.Length-2;l>=0;l--)
						{
							ciclos[l].Statements.Add(ciclos[l+1]);
						}
						agregarCiclo(ciclos[0]);
					}
				}
				else
				{
					buffer_final=buffer_final+" "+obj.nombre;
					if (obj.construir)
					{
						buffer_final=buffer_final+" = new "+instancia;
						string par=(string)pila_parametros[pila_parametros.Count-1];
						if (par.Length==0 && instancia.ToLower()=="jalbetro.cantidad")
						{
							par="0";
						}
						if (par.Length>0)
						{
							buffer_final=buffer_final+"("+par+")";
						}
						else if (instancia.ToLower()=="jalbetro.caracter")
						{
							buffer_final=buffer_final+"(\"\")";
						}
						else
						{
							buffer_final=buffer_final+"()";
						}
					}
					agregarInstruccion(buffer_final);
				}
			}
			limpiarObjetos_es_un();
		}

		/// <summary>
		/// Joins the collected texts with "+" inside one MessageBox.Show. Example: a and b give
		/// MessageBox.Show((string)((a).ToString())+(string)((b).ToString())). With no texts the
		/// call has no argument.
		/// </summary>
		private void agregar_muestre()
		{
			string final="MessageBox.Show(";
			for (int i=0;i<pila_expresiones.Count;i++)
			{
				string ex=(string)pila_expresiones[i];
				final=final+"(string)("+ex+")";
				if (i<pila_expresiones.Count-1)
				{
					final+="+";
				}
			}
			final+=")";
			agregarInstruccion(final);
			pila_expresiones.Clear();
		}

		private void agregarInstruccion(string instruccion)
		{
			ContenedorInstrucciones cont=(ContenedorInstrucciones)pila_instrucciones[pila_instrucciones.Count-1];
			switch (cont.tipo)
			{
				case TipoContenedor.clase:
					CodeTypeDeclaration clase=(CodeTypeDeclaration)cont.contenedor;
					clase.Members.Add(new CodeSnippetTypeMember("\t\t"+instruccion+";"));
					break;
				case TipoContenedor.metodo:
					CodeMemberMethod metodo1=(CodeMemberMethod)cont.contenedor;
					metodo1.Statements.Add(new CodeSnippetExpression(instruccion));
					break;
				case TipoContenedor.ensaye:
					CodeTryCatchFinallyStatement tc=(CodeTryCatchFinallyStatement)cont.contenedor;
					tc.TryStatements.Add(new CodeSnippetExpression(instruccion));
					break;
				case TipoContenedor.avise:
					CodeCatchClause cc=(CodeCatchClause)cont.contenedor;
					cc.Statements.Add(new CodeSnippetExpression(instruccion));
					break;
				case TipoContenedor.es_si:
					CodeConditionStatement ccc=(CodeConditionStatement)cont.contenedor;
					ccc.TrueStatements.Add(new CodeSnippetExpression(instruccion));
					break;
				case TipoContenedor.es_no:
					CodeConditionStatement cccd=(CodeConditionStatement)cont.contenedor;
					cccd.FalseStatements.Add(new CodeSnippetExpression(instruccion));
					break;
				case TipoContenedor.mientras:
					CodeIterationStatement cis=(CodeIterationStatement)cont.contenedor;
					cis.Statements.Add(new CodeSnippetExpression(instruccion));
					break;
			}
		}

		/// <summary>
		/// Like agregarInstruccion, but for a built CodeStatement; class blocks are not handled.
		/// </summary>
		private void agregar_instruccion(CodeStatement instruccion)
		{
			ContenedorInstrucciones cont=(ContenedorInstrucciones)pila_instrucciones[pila_instrucciones.Count-1];
			switch (cont.tipo)
			{
				case TipoContenedor.metodo:
					CodeMemberMethod metodo1=(CodeMemberMethod)cont.contenedor;
					metodo1.Statements.Add(instruccion);
					break;
				case TipoContenedor.ensaye:
					CodeTryCatchFinallyStatement tc=(CodeTryCatchFinallyStatement)cont.contenedor;
					tc.TryStatements.Add(instruccion);
					break;
				case TipoContenedor.avise:
					CodeCatchClause cc=(CodeCatchClause)cont.contenedor;
					cc.Statements.Add(instruccion);
					break;
				case TipoContenedor.es_si:
					CodeConditionStatement ccc=(CodeConditionStatement)cont.contenedor;
					ccc.TrueStatements.Add(instruccion);
					break;
				case TipoContenedor.es_no:
					CodeConditionStatement cccd=(CodeConditionStatement)cont.contenedor;
					cccd.FalseStatements.Add(instruccion);
					break;
				case TipoContenedor.mientras:
					CodeIterationStatement cis=(CodeIterationStatement)cont.contenedor;
					cis.Statements.Add(instruccion);
					break;
			}
		}

		/// <summary>
		/// Loops met at class level are kept in ciclos_clase for agregar_ciclos_clase.
		/// </summary>
		private void agregarCiclo(CodeIterationStatement ciclo)
		{
			ContenedorInstrucciones cont=(ContenedorInstrucciones)pila_instrucciones[pila_instrucciones.Count-1];
			switch (cont.tipo)
			{
				case TipoContenedor.metodo:
					CodeMemberMethod metodo1=(CodeMemberMethod)cont.contenedor;
					metodo1.Statements.Add(ciclo);
					break;
				case TipoContenedor.ensaye:
					CodeTryCatchFinallyStatement tc=(CodeTryCatchFinallyStatement)cont.contenedor;
					tc.TryStatements.Add(ciclo);
					break;
				case TipoContenedor.avise:
					CodeCatchClause cc=(CodeCatchClause)cont.contenedor;
					cc.Statements.Add(ciclo);
					break;
				case TipoContenedor.es_si:
					CodeConditionStatement ccc=(CodeConditionStatement)cont.contenedor;
					ccc.TrueStatements.Add(ciclo);
					break;
				case TipoContenedor.es_no:
					CodeConditionStatement cccd=(CodeConditionStatement)cont.contenedor;
					cccd.FalseStatements.Add(ciclo);
					break;
				case TipoContenedor.mientras:
					CodeIterationStatement cis=(CodeIterationStatement)cont.contenedor;
					cis.Statements.Add(ciclo);
					break;
				case TipoContenedor.clase:
					ciclos_clase.Add(ciclo);
					break;
			}
		}

		//Los ciclos que crean los elementos de los arreglos de la clase van al inicio de sus constructores
		private void agregar_ciclos_clase(CodeTypeDeclaration clase)
		{
			// Inserts the kept loops at the start of every constructor of the class, and adds a
			// public parameterless constructor when there is none. Inserting from the last loop to
			// the first at index 0 keeps their order: for L1, L2 it puts L2 in front and then L1
			// before it, giving L1, L2. The same statement objects go into each constructor.
			if (ciclos_clase.Count==0)
			{
				return;
			}
			bool hay_constructor=false;
			for (int i=0;i<clase.Members.Count;i++)
			{
				hay_constructor=hay_constructor || clase.Members[i] is CodeConstructor;
			}
			if (!hay_constructor)
			{
				CodeConstructor cc=new CodeConstructor();
				cc.Attributes=MemberAttributes.Public;
				clase.Members.Add(cc);
			}
			for (int i=0;i<clase.Members.Count;i++)
			{
				CodeConstructor cc=clase.Members[i] as CodeConstructor;
				for (int k=ciclos_clase.Count-1;k>=0 && cc!=null;k--)
				{
					cc.Statements.Insert(0,(CodeStatement)ciclos_clase[k]);
				}
			}
			ciclos_clase.Clear();
		}

		//Generar ensamblado
		private void mostrarnl(string dato)
		{
			// Writes to the console and copies the line to the log file when one is open.
			Console.WriteLine("(LEXICO) "+dato);
			if (escribir_en_archivo)
			{
				archivo_sal.WriteLine("(LEXICO) "+dato);
			}
		}
		private void mostrar(string dato)
		{
			Console.Write(dato);
			if (escribir_en_archivo)
			{
				archivo_sal.Write(dato);
			}
		}
		/// <summary>
		/// Chooses the entry point and compiles. A contiene_main that names a form class gets a
		/// Main snippet. Otherwise, when there is no task, the last registered form gets one. An
		/// executable with neither ends the process.
		/// </summary>
		private void generarEjecutable()
		{
			if (paso_por_error)
			{
				return;
			}
			bool estaMain=false;
			if (contiene_main.Length>0 && tipo_aplicacion_compilar==TipoAplicacion.ejecutable)
			{
				for (int i=0;i<pila_clases_form.Count;i++)
				{
					ClaseForm clase=(ClaseForm)pila_clases_form[i];
					if (clase.clase.Name.ToLower()==contiene_main.ToLower())
					{
						if (clase.clase.BaseTypes.Count>0 && clase.clase.BaseTypes[0].BaseType.ToLower().EndsWith("form"))
						{
							string codigo="";
							if (es_movil)
							{
								codigo="\t\t[STAThread]"+
									"\t\tstatic void Main(){"+
									"\t\tApplication.Run(new "+clase.clase.Name+"());}";
							}
							else
							{
								codigo="\t\t[STAThread]"+
									"\t\tstatic void Main(){\n"+
									"\t\tApplication.EnableVisualStyles();\n"+
									"\t\tApplication.SetCompatibleTextRenderingDefault(false);\n"+
									"\t\tApplication.Run(new "+clase.clase.Name+"());}";
							}
							CodeSnippetTypeMember main=new CodeSnippetTypeMember(codigo);
							clase.clase.Members.Add(main);
							estaMain=true;
							contiene_main=clase.NS+"."+clase.clase.Name;
							break;
						}
					}
				}
			}
			if (contiene_main.Length==0 && tipo_aplicacion_compilar==TipoAplicacion.ejecutable && pasamos_por_tarea==false && pila_clases_form.Count>0)
			{
				ClaseForm clase=(ClaseForm)pila_clases_form[pila_clases_form.Count-1];
				if (clase.clase.BaseTypes.Count>0 && clase.clase.BaseTypes[0].BaseType.ToLower().EndsWith("form"))
				{
					string codigo="";
					if (es_movil)
					{
						codigo="\t\t[STAThread]"+
							"\t\tstatic void Main(){"+
							"\t\tApplication.Run(new "+clase.clase.Name+"());}";
					}
					else
					{
						codigo="\t\t[STAThread]"+
							"\t\tstatic void Main(){"+
							"\t\tApplication.EnableVisualStyles();"+
							"\t\tApplication.SetCompatibleTextRenderingDefault(false);"+
							"\t\tApplication.Run(new "+clase.clase.Name+"());}";
					}
					CodeSnippetTypeMember main=new CodeSnippetTypeMember(codigo);
					clase.clase.Members.Add(main);
					estaMain=true;
					contiene_main=clase.NS+"."+clase.clase.Name;
				}
			}
			if (!estaMain && !pasamos_por_tarea && tipo_aplicacion_compilar==TipoAplicacion.ejecutable)
			{
				errorSalida("No existe un punto de entrada para la aplicación. ",null);
				return;
			}
			try
			{
				//Aquí la compilación
				FileInfo f=new FileInfo(this.nombre_archivo_compilar);
				// Without nombre_archivo_generado, the output is the source path minus its last
				// three characters, plus .exe or .dll.
				string nombre_archivo=this.nombre_archivo_generado;
				if (nombre_archivo.Length==0)
				{
					nombre_archivo=f.FullName;
					nombre_archivo=nombre_archivo.Remove(nombre_archivo.Length-3,3);
					if (tipo_aplicacion_compilar==TipoAplicacion.ejecutable)
					{
						nombre_archivo=nombre_archivo+".exe";
					}
					else
					{
						nombre_archivo=nombre_archivo+".dll";
					}
				}
				// After the second pass only the compile unit should remain on top; unbalanced
				// pushes would make this cast fail.
				ContenedorInstrucciones cont=(ContenedorInstrucciones)pila_instrucciones[pila_instrucciones.Count-1];
                CodeCompileUnit unidad = (CodeCompileUnit)cont.contenedor;
				if (equivalente_cs)
				{
					//Generar equivalente .cs
					string archivo_cs=nombre_archivo_compilar;
					if (archivo_cs.ToLower().EndsWith(".lx"))
					{
						archivo_cs=archivo_cs.Remove(archivo_cs.Length-3,3)+".cs";
					}
					Microsoft.CSharp.CSharpCodeProvider csp=new CSharpCodeProvider();
					StreamWriter sw=new StreamWriter(archivo_cs,false,System.Text.Encoding.Default);
					csp.GenerateCodeFromCompileUnit(unidad,sw,new CodeGeneratorOptions());
					sw.Close();
				}
				Microsoft.CSharp.CSharpCodeProvider provider=new CSharpCodeProvider();
				System.CodeDom.Compiler.CompilerParameters param=new CompilerParameters();
				param.TreatWarningsAsErrors=false;
				param.GenerateInMemory=true;
				for (int o=0;o<pila_ensamblados.Count;o++)
				{
					Ensamblado ens=(Ensamblado)pila_ensamblados[o];
					// Every collected assembly is referenced except one whose path ends with
					// jalbetro.dll.
					if (!ens.Nombre.ToLower().EndsWith("jalbetro.dll"))
					{
						param.ReferencedAssemblies.Add(ens.Nombre);
					}
					
				}
				if (tipo_aplicacion_compilar==TipoAplicacion.ejecutable)
				{
					param.GenerateExecutable=true;
				}
				param.OutputAssembly=nombre_archivo;
				if (tipo_aplicacion_compilar==TipoAplicacion.ejecutable)
				{
					param.CompilerOptions="/target:winexe";
				}
				else
				{
					param.CompilerOptions="/target:library";
				}
				if (es_movil)
				{
					param.CompilerOptions=param.CompilerOptions+" -nostdlib";
				}
				// /main is passed with the qualified class name whenever contiene_main is set.
				if (contiene_main.Length>0)
				{
					param.CompilerOptions=param.CompilerOptions+" /main:"+contiene_main;
				}
				CompilerResults crs=provider.CompileAssemblyFromDom(param,unidad);
				if (crs.Errors.HasErrors) 
				{
					Environment.ExitCode=1;
					mostrarnl("ERRORES .NET:");
					// Compiler errors are printed from last to first.
					for (int i=crs.Errors.Count-1;i>=0;i--)
					{
						mostrarnl("ERROR: "+crs.Errors[i].ErrorText);
					}
				}
				else
				{
					mostrarnl("Compilación exitosa");
				}
            }
            catch (Exception ex)
			{
				Environment.ExitCode=1;
				mostrarnl("ERROR generando ensamblado");
				mostrarnl(ex.Message);
				mostrarnl(ex.StackTrace);
			}
		}

		//Errores SEMÁNTICOS
		private void error(string mensaje)
		{
			paso_por_error=true;
			Environment.ExitCode=1;
			mostrarnl("ERROR: "+mensaje);
		}

		/// <summary>
		/// Fatal: prints the message and any exception, closes the log file and ends the process
		/// with code 1.
		/// </summary>
		private void errorSalida(string mensaje,Exception ex)
		{
			paso_por_error=true;
			if (ex!=null)
			{
				mostrarnl(ex.Message);
				mostrarnl(ex.StackTrace);
			}
			mostrarnl("ERROR: "+mensaje);
			if (escribir_en_archivo)
			{
				archivo_sal.Close();
			}
			Environment.Exit(1);
		}
	}
}
