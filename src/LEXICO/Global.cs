/*
 * Shared data definitions with no behavior of their own: enums that classify class kinds, output
 * kinds, instruction containers, visibility and parsing contexts, plus plain value-type structs
 * that group the fields describing classes, parameters, methods, attributes, loop bounds and
 * synonym pairs. Because every struct is a value type, assigning one copies its fields, though
 * reference fields such as ArrayList stay shared.
 */
using LEXICO_compiler;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections;

namespace LEXICO
{
    #region ENUMERADOR
    public enum TipoClase
    {
        interfaz,
        abstracta,
        normal
    }
    public enum TipoAplicacion
    {
        biblioteca,
        ejecutable
    }
    public enum TipoContenedor
    {
        espacioNombres,
        tarea,
        metodo,
        ensaye,
        es_si,
        es_no,
        mientras,
        clase,
        todo,
        avise,
        casos,
        casos_otros
    }
    public enum Visibilidad
    {
        publico,
        privado,
        en_metodo
    }
    public enum TipoContexto
    {
        es_un,
        expresion_aritmetica,
        tarea,//contexto de tarea normal
        expresion,
        parametros,
        /// <summary>
        /// The explicit 7 skips 5 and 6, which no member holds, and later members continue from it,
        /// so muestre is 8 and variando is 14.
        /// </summary>
        llamado = 7,
        muestre,
        nombre_de_objeto,
        mas_llamado_objetos,
        es,
        mientras,
        entre,
        variando
    }
    public enum ContextoMiembro
    {
        miembros,
        metodo
    }
    #endregion

    #region ESTRUCTURAS

    public struct ContenedorInstrucciones
    {
        public TipoContenedor tipo;
        /// <summary>
        /// Typed as object, so a reader must cast it to the kind that tipo names before using it.
        /// </summary>
        public object contenedor;
    }
    public struct Clase
    {
        public string nombre; //nombre de la clase
        public string herencia; //nombre de la clase de la q hereda
        public string NS;
        public TipoClase atributo; //atributos de la clase: normal, abstracta o interfaz  
        public Tipo tipo;
    }
    public struct ClaseForm
    {
        public string NS;
        /// <summary>
        /// Pairs a System.CodeDom type declaration with its namespace name kept as a string.
        /// </summary>
        public CodeTypeDeclaration clase;
    }
    public struct Parametro
    {
        public string nombre_par;
        public string tipo_par;
        /// <summary>
        /// A default struct gets FieldDirection.In, which is the zero value.
        /// </summary>
        public FieldDirection flujo;
        public bool es_arreglo;
        public int dimensiones;
    }
    public struct Mensaje
    {
        public string nombre;
        /// <summary>
        /// Untyped, and null in a default struct, so it must be assigned before items are added.
        /// </summary>
        public ArrayList parametros;
        public string tipo_retorno;
        public Visibilidad visibilidad;
        public bool es_exclusivo;
        public bool es_evento;
        public bool es_constructor;
    }
    public struct Atributo
    {
        public string nombre;
        public bool es_arreglo;
        public int dimensiones;
        public bool es_exclusivo;
        public string tipo;
        public Visibilidad visibilidad;
    }
    public struct Variando
    {
        public string desde;
        public string hasta;
        public string con;
        public string objeto_controlador;
    }
    public struct ParejaSinonimos
    {
        public string palabra;
        public string significado;
    }
    #endregion
}
