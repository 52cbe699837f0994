/*
 * Collects the types of one or more .NET assemblies into a single list, sorts it, and answers
 * case-insensitive lookups of a class by name and namespace, or of a namespace fragment. cargar
 * must run for each assembly and ordenar after the last load, because buscar is a binary search
 * that compares lowercased "namespace.name" strings and depends on the list being in that order.
 * The static herencia methods are separate: they copy a parent Tipo's members into a child Tipo,
 * reading them by reflection when the parent comes from an assembly and copying its lists
 * otherwise.
 */
using System;
using System.Collections;
using System.Reflection;


namespace LEXICO
{
    internal class LectorEnsamblados
    {
       /// <summary>
       /// Holds System.Type objects from every loaded assembly; each load inserts its types at the
       /// front, so the most recent assembly comes first until ordenar sorts the list.
       /// </summary>
       ArrayList tipos=new ArrayList();
       public LectorEnsamblados()
       {

       }
       public void cargar(string archivo)
       {
          try
          {
             // A failure in LoadFile or in GetTypes ends in the catch below, which reports only
             // the file name.
             Assembly refl=Assembly.LoadFile (archivo);   
             tipos.InsertRange(0,refl.GetTypes());
          }
          catch (Exception)
          {
             throw new Exception("No se puede cargar el ensamblado " + archivo + ". El ensamblado no cumple con los estándares de .net Framework o Compact Framework.");
          }
       }
       public void ordenar()
       {
          IComparer comparador=new Comparador();
          // Null entries are removed before sorting so the comparer and the casts in buscar never
          // see them; Remove drops one occurrence per pass.
          while (tipos.Contains(null))
             tipos.Remove(null);
          tipos.Sort(comparador);   
       }
       public void mostrar()
       {
          for (int i=0;i<tipos.Count;i++)
             Console.WriteLine(i + ".\t" + ((Type)tipos[i]).Namespace + "."+((Type)tipos[i]).Name);
       }
       /// <summary>
       /// Moves from pos to the nearest type whose Namespace and Name are both set, searching
       /// downward first and then upward, and returns -1 when no such type exists; buscar uses this
       /// index as its midpoint because a type without a namespace can't be compared.
       /// </summary>
       private int proximo(int pos)
       {
          int i=pos;       
          while (i>=0 && (((Type)tipos[i]).Namespace==null || ((Type)tipos[i]).Name==null))
             i--;
          if (i!=-1)
             return i;
          i=pos;       
          while (i<tipos.Count && (((Type)tipos[i]).Namespace==null || ((Type)tipos[i]).Name==null))
             i++;
          if (i==tipos.Count)
             return -1;
          return i;              
       }
       /// <summary>
       /// Recursive binary search over tipos between inf and sup inclusive. Ranges of one or two
       /// entries are checked directly. Otherwise the midpoint, moved by proximo, is compared as a
       /// lowercase "namespace.name" string against the target. For example, inf=0 and sup=9 give
       /// mitad=4; if entry 4 sorts before the target, the search continues on 5..9, otherwise on
       /// 0..4.
       /// </summary>
       private Type buscar(string nombre, string ns,int inf,int sup)
       {
          if (sup==inf)
          {
             Type t=((Type)tipos[sup]);
             if (t.Name.ToLower()==nombre.ToLower() && t.Namespace!=null && t.Namespace.ToLower()==ns.ToLower())
                return t;
             return null;   
          }   
          if (sup-inf==1)
          {
             Type t=((Type)tipos[sup]);
             if (t.Name.ToLower()==nombre.ToLower() && t.Namespace!=null && t.Namespace.ToLower()==ns.ToLower())
                return t;
             Type aux=((Type)tipos[inf]);   
             if (aux.Name.ToLower()==nombre.ToLower() && aux.Namespace!=null && aux.Namespace.ToLower()==ns.ToLower())
                return aux;
             return null;
          }
          int mitad=((sup-inf)/2)+inf;
          mitad=proximo(mitad);
          // A midpoint that proximo moved onto either bound ends the search with no match.
          if (mitad==inf || mitad==sup)
             return null;
          if (mitad==-1)
             return null;   
          int inf_aux,sup_aux; 
          Type tp=((Type)tipos[mitad]);   
          string a=tp.Namespace.ToLower() + ".";
          a+=tp.Name.ToLower();
          string b=ns.ToLower() + "." + nombre.ToLower();
          if (String.Compare(a,b)==0)
             return tp;
          if (String.Compare(a,b)<0)
          {
             inf_aux=mitad+1;
             sup_aux=sup;
          }
          else
          {
             inf_aux=inf;
             sup_aux=mitad;
          }   
          return buscar(nombre,ns,inf_aux,sup_aux);
       }     
       /// <summary>
       /// Searches the whole list and wraps a hit in a Tipo; null means no type matched both the
       /// name and the namespace, ignoring case.
       /// </summary>
       public Tipo existeClase(string clase,string ns)
       {         
          Type t=buscar(clase,ns,0,tipos.Count-1);
          if (t!=null)
          {
             Tipo tp=new Tipo(t);
             return tp;
          }
          return null;
       }
       /// <summary>
       /// Returns part of the first namespace, in list order, that contains ns ignoring case. The
       /// part is cut to ns's length but keeps the namespace's own casing: "collections" against
       /// "System.Collections" gives "Collections". Returns an empty string when nothing matches.
       /// </summary>
       public string existeNombre(string ns)
       {
          string nns="";
          for (int i=0;i<tipos.Count;i++)
          {
             Type t=(Type)tipos[i];
             if (t.Namespace!=null && t.Namespace.ToLower().Contains(ns.ToLower()))
             {
                int pos=t.Namespace.ToLower().IndexOf(ns.ToLower());
                nns=t.Namespace.Substring(pos,ns.Length);
                return nns;
             }
          }
          return nns;
       }
       /// <summary>
       /// Compares only the dot-separated segments both names have, ignoring case, from the last
       /// shared segment back to the first. Extra segments on the longer name are ignored, so
       /// "System.Collections.Generic" and "system.collections" count as equal.
       /// </summary>
       public bool comparar_ns(string completo, string ns)
       {
          string[] completo_v=completo.Split('.');
          string[] ns_v=ns.Split('.');
          int tope=Math.Min(completo_v.Length,ns_v.Length);
          for (int i=tope-1;i>=0;i--)
             if (completo_v[i].ToLower()!=ns_v[i].ToLower())
                return false;
          return true;       
       }   
       /// <summary>
       /// Appends the parent's members to the child's lists without removing or deduplicating what
       /// the child already has; es_ensamblado decides between reflection over the parent's tip and
       /// a copy of the parent's own lists.
       /// </summary>
       public static void herencia(ref Tipo hijo, Tipo padre)
       {
          if (padre.es_ensamblado)
          {
             herencia_ensamblado(ref hijo,padre);   
             return;
          }   
          herencia_lx(ref hijo,padre);        
       }
       private static void herencia_lx(ref Tipo hijo, Tipo padre)
       {
          for (int i=0;i<padre.constructores.Count;i++)
             hijo.constructores.Add(padre.constructores[i]);

          for (int i=0;i<padre.eventos.Count;i++)
             hijo.eventos.Add(padre.eventos[i]);

          for (int i=0;i<padre.metodos.Count;i++)
             hijo.metodos.Add(padre.metodos[i]);

          for (int i=0;i<padre.propiedades.Count;i++)
             hijo.propiedades.Add(padre.propiedades[i]);
       }
       /// <summary>
       /// Turns the parent's public members, as returned by the parameterless reflection calls,
       /// into Atributo, Mensaje and Parametro values. Fields are added to propiedades alongside
       /// properties, so the child's list doesn't tell them apart.
       /// </summary>
       private static void herencia_ensamblado(ref Tipo hijo, Tipo padre)
       {
          // PROPIEDADES
          PropertyInfo[] pifs = padre.tip.GetProperties();
          for(int i=0;i<pifs.Length;i++)   
          {
             Atributo a = default(Atributo);
             a.nombre=pifs[i].Name;
             // Property types are written as Namespace + "." + Name, while fields, return types
             // and parameters below use Type.ToString, which can differ for nested or generic
             // types.
             a.tipo=pifs[i].PropertyType.Namespace + "." + pifs[i].PropertyType.Name;
             hijo.propiedades.Add(a);
          }

          //METODOS             
          MethodInfo[] miis = padre.tip.GetMethods();
             
          // GetMethods also returns property accessors and inherited public methods, so these are
          // added as methods too.
          for(int i=0;i<miis.Length;i++)   
          {
             Mensaje m = default(Mensaje);
             m.nombre=miis[i].Name;
             m.tipo_retorno=miis[i].ReturnType.ToString();             
             ParameterInfo[] pifms = miis[i].GetParameters();
             m.parametros=new ArrayList();
             for (int j=0;j<pifms.Length;j++)
             {
                Parametro p = default(Parametro);
                p.nombre_par=pifms[j].Name;
                p.tipo_par = pifms[j].ParameterType.ToString();
                m.parametros.Add(p);
             }
             hijo.metodos.Add(m);
          }

          // CONSTRUCTORES
          ConstructorInfo[] cifs = padre.tip.GetConstructors();
          for(int i=0;i<cifs.Length;i++)   
          {
             Mensaje c = default(Mensaje);
             // Each constructor takes the child's name rather than the parent's, and its
             // tipo_retorno stays at the default.
             c.nombre=hijo.nombre;             
             ParameterInfo[] pifcs = cifs[i].GetParameters();
             c.parametros=new ArrayList();             
             for (int j=0;j<pifcs.Length;j++)
             {
                Parametro p = default(Parametro);                
                p.nombre_par=pifcs[j].Name;
                p.tipo_par = pifcs[j].ParameterType.ToString();
                c.parametros.Add(p);
             }
             hijo.constructores.Add(c);
          }

          // CAMPOS
          FieldInfo[] fifs = padre.tip.GetFields();
          for(int i=0;i<fifs.Length;i++)   
          {
             Atributo a = default(Atributo);
             a.nombre=fifs[i].Name;
             a.tipo=fifs[i].FieldType.ToString();
             hijo.propiedades.Add(a);
          }

          //EVENTOS
          EventInfo[] eifs = padre.tip.GetEvents();
          for(int i=0;i<eifs.Length;i++)   
          {
             Mensaje eve = default(Mensaje);
             eve.nombre=eifs[i].Name;
             // An event is described by the parameters of its add accessor, which normally is the
             // single handler of the event's delegate type.
             MethodInfo amet=eifs[i].GetAddMethod();             
             ParameterInfo[] pifes = amet.GetParameters();
             eve.parametros=new ArrayList();             
             for (int j=0;j<pifes.Length;j++)
             {
                Parametro pe = default(Parametro);                
                pe.nombre_par=pifes[j].Name;
                pe.tipo_par = pifes[j].ParameterType.ToString();
                eve.parametros.Add(pe);
             }
             hijo.eventos.Add(eve);
          }
       }

    }
}
