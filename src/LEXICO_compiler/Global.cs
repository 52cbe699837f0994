/*
 * Token kinds and the token struct, which carries a kind, two text values, and position, line and
 * file fields.
 */
namespace LEXICO_compiler
{
    #region ENUMERADOR
    public enum tipotoken
    {
        ninguno,
        objeto_cte_cantidad,
        /// <summary>
        /// Setting this to 3 skips 2, so the kinds after it run from 4 to operador_bool at 20.
        /// </summary>
        nombre = 3,
        objeto_cte_caracteres,
        objeto_cte_logica,
        operador_aritmetico,
        operador_relacional,
        operador_concatenar,
        palabra_clave,
        coma,
        punto,
        empieza,
        termina,
        abre,
        cierra,
        pregunta,
        dospuntos,
        corchete_abierto,
        corchete_cerrado,
        operador_bool,
    }
    #endregion
    #region STRUCTURAS
    public struct token
    {
        /// <summary>
        /// The default struct value gets ninguno, which is 0.
        /// </summary>
        public tipotoken tipo;
        public string valor_real;
        public string valor_parser;
        public int posicion;
        public int linea;
        public string archivo;
    }
    #endregion
}
