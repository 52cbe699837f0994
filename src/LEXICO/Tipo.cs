/*
 * Models types for member lookup. A Tipo is either built from reflection over a loaded System.Type
 * or filled with member lists declared in source. Comparador and Tipo.CompareTo both order by the
 * lowercased Namespace.Name, so sorted lists of either kind line up. The static existe methods
 * find a member by case-insensitive name. For reflected types they query the Type and build a
 * fresh Mensaje or Atributo; for source types they scan the matching list and return the first
 * stored entry.
 */
using System;
using System.Collections;
using System.Reflection; // Para ver los tipos del CLR

namespace LEXICO
{
	/// <summary>
	/// Comparador de objetos System.Type segun su espacio de nombres y su nombre.
	/// </summary>
	public class Comparador : IComparer
	{
		/// <summary>
		/// Culture-sensitive comparison of the lowercased Namespace.Name, so System.String and
		/// system.string compare equal. A null Namespace becomes empty in the concatenation, giving
		/// ".Name". Anything other than two Type objects throws ArgumentException.
		/// </summary>
		int IComparer.Compare(Object x, Object y)
		{
			if (x is Type && y is Type)
			{
				Type tipo1 = (Type)x;
			  	Type tipo2 = (Type)y;

				string str1 = (tipo1.Namespace + "." + tipo1.Name).ToLower();
			  	string str2 = (tipo2.Namespace + "." + tipo2.Name).ToLower();

			  	return string.Compare(str1, str2);
			}
			else
			  	throw new ArgumentException("El objeto no es de tipo Tipo");
		}
	}
	
	/// <summary>
	/// Clase usada para modelar los tipos de la fuente. Cualquier clase, interfaz, enumeracion es modelada por esta clase.
	/// </summary>
	public class Tipo : IComparable
	{
		/// <summary>
		/// True only when the Tipo is built from a System.Type; the existe methods use it to choose
		/// reflection over the member lists.
		/// </summary>
		public bool es_ensamblado = false;
		public bool es_clase;
		public bool es_interfaz;
		public bool es_abstracta;
		public bool es_enumeracion;
		/// <summary>
		/// Set by the Type constructor when the type has no public constructors.
		/// </summary>
		public bool es_exclusiva = false;
		public Type tip;
		
		public string NS = "";
		public string nombre = "";
		
		/// <summary>
		/// The existe methods read propiedades as Atributo and metodos and eventos as Mensaje, so
		/// an element of another type makes their cast throw.
		/// </summary>
		public ArrayList propiedades;
		public ArrayList metodos;
		public ArrayList eventos;
		public ArrayList constructores;
		
		public Tipo()
		{	
			propiedades = new ArrayList();
			metodos = new ArrayList();
			eventos = new ArrayList();
			constructores = new ArrayList();
		}
		
		/// <summary>
		/// Uses the same key as Comparador, so ordering Tipo objects and Type objects agrees. A
		/// non-Tipo argument throws ArgumentException.
		/// </summary>
		public int CompareTo(Object obj)
		{
			if (obj is Tipo)
			{
			  Tipo tipo2 = (Tipo)obj;
				
				string str1 = (NS + "." + nombre).ToLower();
			  	string str2 = (tipo2.NS + "." + tipo2.nombre).ToLower();
			  	return string.Compare(str1, str2);
			}
			else
			  throw new ArgumentException("El objeto no es de tipo Tipo");
		}
		
		public Tipo(string ns, string nombre)
		{	
			propiedades = new ArrayList();
			metodos = new ArrayList();
			eventos = new ArrayList();
			constructores = new ArrayList();

			this.nombre = nombre;
			NS = ns;
		}
		
		public Tipo(Type tip)
		{	
			propiedades = new ArrayList();
			metodos = new ArrayList();
			eventos = new ArrayList();
			constructores = new ArrayList();

			if (tip.GetConstructors().Length == 0)
				this.es_exclusiva = true;
			
			this.tip = tip;
			nombre = tip.Name;
			NS = tip.Namespace;
			es_ensamblado = true;
		}

		/// <summary>
		/// Returns the first public method whose name matches ignoring case, inherited methods
		/// included. Among overloads only one is described, chosen by GetMethods order, which
		/// reflection does not fix. A null tipo or no match returns null.
		/// </summary>
		public static Mensaje? existeMetodo(Tipo tipo, string nombre)
		{	
			if ( tipo == null )
				return null;
			
			if ( tipo.es_ensamblado )
			{
				// Revisar los metodos publicos del tipo del ensamblado
				MethodInfo[] metodos = tipo.tip.GetMethods();
				
				for (int i=0; i < metodos.Length; i++)
				{
					if ( metodos[i].Name.ToLower() == nombre.ToLower() )
					{
						Mensaje mensaje = new Mensaje();
						mensaje.nombre = metodos[i].Name;
						// Return and parameter types use Type.ToString, while existePropiedad
						// builds Namespace plus "." plus Name. The two forms differ for nested or
						// generic types.
						mensaje.tipo_retorno = metodos[i].ReturnType.ToString();
						
						if (metodos[i].IsStatic)
							mensaje.es_exclusivo = true;
						else
							mensaje.es_exclusivo = false;
						
						// Ver los parametros
						ParameterInfo[] parametros = metodos[i].GetParameters();
						mensaje.parametros = new ArrayList();
						
						for (int j=0; j < parametros.Length; j++)
						{
							Parametro parametro = new Parametro();
							parametro.nombre_par = parametros[j].Name;
							parametro.tipo_par = parametros[j].ParameterType.ToString();
							mensaje.parametros.Add(parametro);
						}
						
						return mensaje;
					}
				}
			}
			else
			{
				// Revisar metodos dentro de los tipos de la fuente
				
				for (int i=0; i < tipo.metodos.Count; i++)
				{
					Mensaje temporal = (Mensaje)tipo.metodos[i];

					if ( temporal.nombre.ToLower() == nombre.ToLower() )
					{
						return temporal;
					}
				}
			}
			
			return null;
		}
				
		/// <summary>
		/// Same lookup as existeMetodo, but for events. For a reflected event, the parameters come
		/// from its public add accessor, which takes the handler, so one parameter of the event's
		/// delegate type is reported.
		/// </summary>
		public static Mensaje? existeEvento(Tipo tipo, string nombre)
		{	
			if ( tipo.es_ensamblado )
			{
				EventInfo[] eventos = tipo.tip.GetEvents();
				
				for (int i=0; i < eventos.Length; i++)
				{
					if ( eventos[i].Name.ToLower() == nombre.ToLower() )
					{
						Mensaje mensaje = new Mensaje();
						mensaje.nombre = eventos[i].Name;
						
						// Ver los parametros
						MethodInfo m = eventos[i].GetAddMethod();
						ParameterInfo[] parametros = m.GetParameters();
						mensaje.parametros = new ArrayList();
						
						for (int j=0; j < parametros.Length; j++)
						{
							Parametro parametro = new Parametro();
							parametro.nombre_par = parametros[j].Name;
							parametro.tipo_par = parametros[j].ParameterType.ToString();
							mensaje.parametros.Add(parametro);
						}
						
						return mensaje;
					}
				}
			}
			else
			{
				// Revisar eventos dentro de los tipos de la fuente
				
				for (int i=0; i < tipo.eventos.Count; i++)
				{
					Mensaje temporal = (Mensaje)tipo.eventos[i];

					if ( temporal.nombre.ToLower() == nombre.ToLower() )
					{
						return temporal;
					}
				}
			}
			
			return null;			
		}
		
		/// <summary>
		/// Public properties are searched before public fields, so a property wins over a field
		/// whose name differs only in case. A property's es_exclusivo comes from the IsStatic flag
		/// of its first public accessor.
		/// </summary>
		public static Atributo? existePropiedad(Tipo tipo, string nombre)
		{	
			if ( tipo.es_ensamblado )
			{
				PropertyInfo[] propiedades = tipo.tip.GetProperties();
				
				for (int i=0; i < propiedades.Length; i++)
				{
					if ( propiedades[i].Name.ToLower() == nombre.ToLower() )
					{
						Atributo atributo = new Atributo();
						atributo.nombre = propiedades[i].Name;
						atributo.es_exclusivo = propiedades[i].GetAccessors()[0].IsStatic;
						atributo.tipo = propiedades[i].PropertyType.Namespace + "." + propiedades[i].PropertyType.Name;
						
						return atributo;
					}
				}
				
				// Revisar los campos publicos del tipo
				FieldInfo[] campos = tipo.tip.GetFields();
				
				for (int i=0; i < campos.Length; i++)
				{
					if ( campos[i].Name.ToLower() == nombre.ToLower() )
					{
						Atributo atributo = new Atributo();
						
						if (campos[i].IsStatic)
							atributo.es_exclusivo = true;
						else
							atributo.es_exclusivo = false;

						atributo.nombre = campos[i].Name;
						atributo.tipo = campos[i].FieldType.Namespace + "." + campos[i].FieldType.Name;

						return atributo;
					}
				}
			}
			else
			{
				// Revisar propiedades dentro de los tipos de la fuente
				
				for (int i=0; i < tipo.propiedades.Count; i++)
				{
					Atributo temporal = (Atributo)tipo.propiedades[i];

					if ( temporal.nombre.ToLower() == nombre.ToLower() )
					{
						return temporal;
					}
				}
			}
			
			return null;
		}
	}
}
