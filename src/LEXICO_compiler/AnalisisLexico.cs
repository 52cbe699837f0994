using System;
using System.Collections.Generic;
using Reconocedor;

namespace LEXICO_compiler
{
    /// <summary>
    /// Holds the scanning position over one text and hands out tokens on demand; each new text
    /// needs a new instance.
    /// </summary>
    public class AnalisisLexico
    {
        
        /// <summary>
        /// Characters that end a word in the general scan of proximoToken, except that a '.'
        /// directly followed by a digit does not end it.
        /// </summary>
        List<char> separadores;
        /// <summary>
        /// Same characters as separadores; only the relational-operator branch of proximoToken
        /// checks against this list.
        /// </summary>
        List<char> separadores_sr;
        string texto;
        string sincomentarios;
        /// <summary>
        /// Index of the next unread character of sincomentarios; every branch of proximoToken moves
        /// it past the text it consumed.
        /// </summary>
        int pos_actual;
        /// <summary>
        /// Current line number, starting at 1; it grows on each '\n' skipped as a blank or found
        /// inside a comment or string.
        /// </summary>
        int linea;
        string nombre_archivo;
        private LEXICO.Diccionario diccionario;
        
        /// <summary>
        /// Fallback keyword list, used to build the dictionary when the constructor receives none.
        /// </summary>
        public string[] palabras_claves = new string[] {"sale", 
            "entra", 
            "copie",
            "doy",
            "deme",
            "bidireccional",
            "en",
            "entre",
            "muestre", 
            "el",
            "los",
            "objeto",
            "objetos",
            "es",
            "son",
            "un",
            "una",
            "no_crear",
            "si",
            "no", 
            "haga",
            "hasta",
            "mientras",
            "variando",
            "desde",
            "con",
            "clase",
            "incluya",
            "privados", 
            "publicos",
            "tarea",
            "falso",
            "verdadero",
            "nulo",
            "nula",
            "es_funcion",
            "mensajes",
            "espaciodenombres",
            "es_interfaz",
            "es_abstracta",
            "exclusiva",
            "exclusivo",
            "derivada_de",
            "retornar",
            "nop",
            "mictlán",
            "metnal",
            "ensaye",
            "avise",
            "sinónimos",
            "casos",
            "de",
            "caso",
            "salte",
            "otros"
        };

        
         /// <summary>
         /// Lets several analyzers share one dictionary; passing null builds a fresh one from
         /// palabras_claves.
         /// </summary>
         public AnalisisLexico(string text, string nombre_archivo, LEXICO.Diccionario diccionario)
        {
            if (diccionario != null)
            {
                this.diccionario = diccionario;
            }
            else {
                this.diccionario = new LEXICO.Diccionario(palabras_claves);
            }
            this.nombre_archivo = nombre_archivo;
            this.CargarSeparadores();
            this.texto = text;
            this.sincomentarios = texto;
            this.pos_actual = 0;
            this.linea = 1;
        }

        /// <summary>
        /// Sets no text, separators or dictionary, so proximoToken needs an instance made by one of
        /// the other constructors.
        /// </summary>
        public AnalisisLexico()
        {
            
        }

        /// <summary>
        /// Always builds its own dictionary from palabras_claves; otherwise it prepares the same
        /// state as the three-argument constructor.
        /// </summary>
        public AnalisisLexico(string text, string nombre_archivo)
        {
            this.diccionario = new LEXICO.Diccionario(this.palabras_claves);
            this.nombre_archivo = nombre_archivo;
            this.CargarSeparadores();
            this.texto = text;
            this.sincomentarios = texto;
            this.pos_actual = 0;
            this.linea = 1;
        }
        
        /// <summary>
        /// Must run before proximoToken, which looks up both lists on every non-blank token.
        /// </summary>
        private void CargarSeparadores()
        {
            this.separadores = new List<char>();
            this.separadores.Add('{');
            this.separadores.Add('}');//algo como }
            this.separadores.Add('(');     
            this.separadores.Add(')');
            this.separadores.Add(',');
            this.separadores.Add('.');//solo como punto pelado. El nuero puede tener punto en él. Mi criterio es si va pegado terminar una palabra ej. sis. esto es palabra sis1.000 es = 1.000, ademas no existe operando variable que comience con punto sino .5
            this.separadores.Add('"');
            this.separadores.Add('\'');
            this.separadores.Add('*');
            this.separadores.Add('%');
            this.separadores.Add('/');
            this.separadores.Add('+');
            this.separadores.Add('-');
            this.separadores.Add('^');
            this.separadores.Add('?');
            this.separadores.Add(':');
            this.separadores.Add('&');
            this.separadores.Add('#');
            this.separadores.Add('|');
            this.separadores.Add('[');
            this.separadores.Add(']');
            this.separadores.Add(' ');
            this.separadores.Add('\t');
            this.separadores.Add('\n');
            this.separadores.Add('\r');
            this.separadores.Add('<');
            this.separadores.Add('>');
            this.separadores.Add('=');
            this.separadores.Add('!');
            this.separadores.Add('~');
            
            this.separadores_sr = new List<char>();
            this.separadores_sr.Add('{');
            this.separadores_sr.Add('}');//algo como }
            this.separadores_sr.Add('(');     
            this.separadores_sr.Add(')');
            this.separadores_sr.Add(',');
            this.separadores_sr.Add('.');//solo como punto pelado. El nuero puede tener punto en él. Mi criterio es si va pegado terminar una palabra ej. sis. esto es palabra sis1.000 es = 1.000, ademas no existe operando variable que comience con punto sino .5
            this.separadores_sr.Add('"');
            this.separadores_sr.Add('\'');
            this.separadores_sr.Add('*');
            this.separadores_sr.Add('/');
            this.separadores_sr.Add('%');
            this.separadores_sr.Add('+');
            this.separadores_sr.Add('-');
            this.separadores_sr.Add('^');
            this.separadores_sr.Add('?');
            this.separadores_sr.Add(':');
            this.separadores_sr.Add('&');
            this.separadores_sr.Add('#');
            this.separadores_sr.Add('|');
            this.separadores_sr.Add('[');
            this.separadores_sr.Add(']');
            this.separadores_sr.Add(' ');
            this.separadores_sr.Add('\t');
            this.separadores_sr.Add('\n');
            this.separadores_sr.Add('\r');
            this.separadores_sr.Add('<');
            this.separadores_sr.Add('>');
            this.separadores_sr.Add('=');
            this.separadores_sr.Add('!');
            this.separadores_sr.Add('~');
        }

        /// <summary>
        /// Returns the next token, or a token of type ninguno when the text is used up. After the
        /// leading blanks are skipped, inicio and posterior both point at the first character of
        /// the token.
        /// </summary>
        public token proximoToken()
        {
            
            // RECOGEMOS EL SIGUIENTE TOKEN

            // recogemos el siguiente caracter
            token temporal = default(token);
            temporal.tipo = tipotoken.ninguno;
            temporal.posicion = -1;
            // This default is what comes back when only blanks remain; valor_parser "$" marks the
            // end of input for the caller.
            temporal.valor_parser = "$";
            temporal.linea = this.linea;
            temporal.archivo = this.nombre_archivo;
            Int32 inicio = -1;
            int posterior = -1;

            // Stops at the first non-blank character, recording it in posterior, or at the end of
            // the text, leaving posterior at -1.
            while (this.pos_actual < this.sincomentarios.Length && posterior == -1) {
                char c = this.sincomentarios[this.pos_actual];
                switch(c) {
                    case ' ':
                        this.pos_actual++;
                        break;
                    case '\r':
                        this.pos_actual++;
                        break;
                    // Only '\n' advances linea, so "\r\n" counts as one line.
                    case '\n':
                        this.pos_actual++;
                        this.linea++;
                        break;
                    case '\t':
                        this.pos_actual++;
                        break;
                    default:
                        posterior = this.pos_actual;
                        break;
                }

            }
             
            // Nothing but blanks remained after pos_actual.
            if (posterior == -1)
            {
                temporal.tipo = tipotoken.ninguno;
                return temporal;
            }
            else
            {
                inicio = posterior;
            }
            // *******************COMENTARIOS**********

            if ((this.sincomentarios[this.pos_actual] == '/'
                && this.pos_actual < this.sincomentarios.Length - 1)
                && (this.sincomentarios[this.pos_actual + 1] == '*'))
            {
                if (this.pos_actual < this.sincomentarios.Length - 1)
                {
                    //la manera de comentarios sera */ sin espacios... en este caso importa mucho el
                    //espacio en blanco.
                    Int32 posterior2 = this.sincomentarios.IndexOf("*/", pos_actual + 1);
                    if (posterior2 == -1)
                    {
                        temporal.tipo = tipotoken.ninguno;
                        System.Console.WriteLine("(LEXICO) Error: Comentario sin cerrar en línea "+this.linea);
                        System.Environment.Exit(1);
                        return temporal;
                    }
                    else {
                        string palabra = this.sincomentarios.Substring(this.pos_actual, posterior2 - this.pos_actual + 2);
                        this.pos_actual = posterior2 + 2;
                        // Each '\n' inside the comment bumps linea, so later tokens keep correct
                        // line numbers.
                        int cont2 = palabra.IndexOf("\n",0);
                        while (cont2 != -1)
                        {
                            cont2 = palabra.IndexOf("\n", cont2 + 1);
                            this.linea++;
                        }
                        temporal = proximoToken();
                        return temporal;                     
                    }
                }
                else {
                    temporal.tipo = tipotoken.ninguno;
                    return temporal;                    
                }
            }

            // *******************FIN DE LOS COMENTARIOS**********

            // *********************CADENAS***************************
            if (this.sincomentarios[this.pos_actual] == '"')
            {
                if (this.pos_actual < this.sincomentarios.Length - 1)
                {
                    bool escape = true; // para determinar los \" no sea validos, se usa el escape en la busqueda y posicion
                    int comienzo_busqueda = this.pos_actual + 1;
                    // Looks for the next '"' and skips any that has a backslash right before it.
                    // For example, in "a\"b" the middle quote is passed over and the last one
                    // closes the string.
                    do{
                        posterior = this.sincomentarios.IndexOf('"', comienzo_busqueda);
                        if (posterior == -1)
                        {
                            temporal.tipo = tipotoken.ninguno;
                            System.Console.WriteLine("(LEXICO) Error: Cadena sin cerrar en línea "+this.linea);
                            System.Environment.Exit(1);
                            return temporal;
                        }
                        else
                        {
                            // posterior is at least pos_actual + 1 here, so posterior - 1 never
                            // goes below the opening quote.
                            if (!(this.sincomentarios[posterior - 1].Equals('\\')))
                            {
                                escape = false;
                            } 
                            comienzo_busqueda = posterior + 1;
                        }
                    }while(escape);
                    
                    // linea is still the line of the opening quote; it is advanced only after the
                    // token is built.
                    temporal.posicion = this.pos_actual;
                    // The value keeps both quotes. For "hi" starting at 0, posterior is 3 and the
                    // substring has length 4.
                    temporal.valor_real = this.sincomentarios.Substring(this.pos_actual, posterior - this.pos_actual + 1);
                    temporal.linea = this.linea;
                    temporal.tipo = tipotoken.objeto_cte_caracteres;
                    temporal.valor_parser = "objeto_cte_caracteres";
                    this.pos_actual = posterior + 1;
                    string palabra = temporal.valor_real;
                    // A string that spans lines moves linea forward by its '\n' count, as comments
                    // do.
                    int cont2 = palabra.IndexOf("\n", 0);
                    while (cont2 != -1)
                    {
                        cont2 = palabra.IndexOf("\n", cont2 + 1);
                        this.linea++;
                    }
                    return temporal;

                }
                else {
                    // A '"' as the very last character can never be closed.
                    temporal.tipo = tipotoken.ninguno;
                    System.Console.WriteLine("(LEXICO) Error: Cadena sin cerrar en línea "+this.linea);
                    System.Environment.Exit(1);
                    return temporal;                    
                }
            }
            

            // *******************FIN DE CADENAS*******************

            // *******************OPERADORES RELACIONALES*******************
            if (this.sincomentarios[this.pos_actual] == '<'
                || this.sincomentarios[this.pos_actual] == '>'
                || this.sincomentarios[this.pos_actual] == '='
                || this.sincomentarios[this.pos_actual] == '!')
            {
                
                // posterior starts at inicio, and each of '<', '>', '=' and '!' is in
                // separadores_sr, so this loop never advances. The else branch below therefore
                // always runs, and "<=" comes out as '<' followed by '='.
                while (posterior < this.sincomentarios.Length
                && this.separadores_sr.Contains(this.sincomentarios[posterior]) == false)
                {

                    posterior++;
                }
                // This branch is not taken: posterior still equals inicio when this test runs.
                if (posterior > inicio)
                {
                    if (posterior == this.sincomentarios.Length)
                    {
                        temporal.tipo = tipotoken.ninguno;
                        return temporal;
                    }
                    else
                    {
                        temporal.posicion = inicio;
                        temporal.valor_real = this.sincomentarios.Substring(inicio, posterior - inicio);

                        temporal = this.obtenerTipoToken(temporal);
                        temporal.linea = this.linea;
                        this.pos_actual = posterior;
                        return temporal;
                    }
                }
                else
                {
                    temporal.posicion = inicio;
                    temporal.valor_real = this.sincomentarios.Substring(inicio, 1);
                    temporal = this.obtenerTipoToken(temporal);
                    temporal.linea = this.linea;
                    // posterior equals inicio here, so pos_actual moves exactly one character past
                    // the operator.
                    this.pos_actual = posterior + 1;
                    return temporal;
                }
            }
            // *******************FIN DE OPERADORES RELACIONALES*******************

            // ***************************TODO LO DEMÁS***********************
            bool se_hallo_separador = false;
            // Grows posterior over the word until a separator. A '.' counts as a separator unless
            // a digit follows it, so "1.5" and ".5" stay whole while "a.b" stops at the dot.
            while(posterior < this.sincomentarios.Length 
                && se_hallo_separador == false)
            {
                if (this.sincomentarios[posterior] == '.') { // exepción por los puntos
                    if (posterior < this.sincomentarios.Length - 1){
                        // Only the dot is stepped over here; the digit after it is taken on the
                        // next pass of the loop.
                        if (Char.IsDigit(this.sincomentarios[posterior + 1]))
                        {
                            posterior++;// no es divisor... es dado que es un número de tipo real .
                        }
                        else {
                            se_hallo_separador = true; // es punto
                        }
                    }
                    else
                    {
                        // A '.' that is the last character of the text always ends the word.
                        se_hallo_separador = true;
                    }

                }
                else if (this.separadores.Contains(this.sincomentarios[posterior])) {
                    se_hallo_separador = true;
                }
                else
                {
                    posterior++;
                }
            }
            // posterior > inicio means at least one non-separator character was collected.
            if (posterior > inicio)
            {
                // A word that runs to the very end of the text, with no separator after it, comes
                // back as type ninguno and pos_actual is left unchanged.
                if (posterior == this.sincomentarios.Length)
                {
                    temporal.tipo = tipotoken.ninguno;
                    return temporal;
                }
                else
                {
                    temporal.posicion = inicio;
                    temporal.valor_real = this.sincomentarios.Substring(inicio, posterior - inicio);

                    temporal = this.obtenerTipoToken(temporal);
                    temporal.linea = this.linea;
                    this.pos_actual = posterior;
                    return temporal;
                }
            }
            else
            {
                // The first character was itself a separator, such as '(' or '+', so it becomes a
                // one-character token.
                temporal.posicion = inicio;
                temporal.valor_real = this.sincomentarios.Substring(inicio, 1);
                temporal = this.obtenerTipoToken(temporal);
                temporal.linea = this.linea;
                this.pos_actual = posterior + 1;
                return temporal;
            }
            // *************************** FIN DE TODO LO DEMÁS***********************
        }

        
        /// <summary>
        /// Works on a copy of the token and sets tipo and valor_parser. Checks run in order and the
        /// first match wins: name (then keyword, logical constant or plain name), quantity,
        /// character constant, then single characters. A multi-character text that none of these
        /// match keeps the type it came in with and its own text as valor_parser.
        /// </summary>
        private token obtenerTipoToken(token tok)
        {
            token temp = tok;
            temp.valor_parser = tok.valor_real; // lo que no se reconozca no se lee como fin de la entrada ($)
            //este es el metodo que decide que tipo de token es cada uno.
            //es el metodo mas largo pues realmente evalua uno por uno con las expresiones 
            //regulares.

            Nombre nombre = new Nombre(tok.valor_real);
            int especificacion;
            string palabra_clave;
            // The recognizers report a match by returning -1, here and for the two checks below.
            especificacion = nombre.reconocer();
            
            if (especificacion == -1)
            { //por si es palabra_clave
                // A text that fits the name pattern is first looked up as a keyword; a non-empty
                // answer from the dictionary becomes the token's valor_parser.
                palabra_clave = this.esPalabraClave(tok.valor_real);
                if (palabra_clave.Length > 0)
                {
                    temp.tipo = tipotoken.palabra_clave;
                    temp.valor_parser = palabra_clave;
                    return temp;
                }
                else
                {
                    // Compares in lower case, so "Falso" and "VERDADERO" are also treated as
                    // logical constants.
                    if (tok.valor_real.ToLower() == "falso" || tok.valor_real.ToLower() == "verdadero")
                    {
                        temp.tipo = tipotoken.objeto_cte_logica;
                        temp.valor_parser = tok.valor_real; // programo logico de tal manera que solo se compara contra true o false...
                        
                        return temp;
                    }
                    else
                    {
                        //como ya no era palabra_clave ahora si es nombre.
                        temp.tipo = tipotoken.nombre;
                        // Every non-keyword name reaches the parser as the same category "nombre";
                        // the spelling stays in valor_real.
                        temp.valor_parser = "nombre";
                        return temp;
                    }
                }
                
            }
            // Reached only when the text does not fit the name pattern.
            ObjectoCteCantidad objeto_cte_cantidad = new ObjectoCteCantidad(tok.valor_real);
                
            especificacion = objeto_cte_cantidad.reconocer();
            if (especificacion == -1)
            {
                temp.tipo = tipotoken.objeto_cte_cantidad;
                temp.valor_parser = "objeto_cte_cantidad";
                return temp;
                
            }
                
            // Strings cut by proximoToken are already typed there; this check covers other texts
            // that this recognizer accepts.
            ObjetoCteCaracteres objeto_cte_caracteres = new ObjetoCteCaracteres(tok.valor_real);
            
            especificacion = objeto_cte_caracteres.reconocer();
            if (especificacion == -1)
            {
                temp.tipo = tipotoken.objeto_cte_caracteres;
                temp.valor_parser = "objeto_cte_caracteres";
                return temp;
                
            }
            // tipo expression - como 2 = 7
            
            if (tok.valor_real.Length == 1)
            {
                // Each symbol maps to a token kind. Relational, arithmetic, boolean and
                // concatenation symbols pass the symbol itself to the parser as valor_parser.
                char c = tok.valor_real[0];
                switch (c)
                {
                    case '=':
                        temp.tipo = tipotoken.operador_relacional;
                        temp.valor_parser = tok.valor_real;
                        return temp;
                    case '>':
                        temp.tipo = tipotoken.operador_relacional;
                        temp.valor_parser = tok.valor_real;
                        return temp;
                    case '<':
                        temp.tipo = tipotoken.operador_relacional;
                        temp.valor_parser = tok.valor_real;
                        return temp;
                    case '.':
                        temp.tipo = tipotoken.punto;
                        temp.valor_parser = ".";
                        return temp;
                    case ',':
                        temp.tipo = tipotoken.coma;
                        temp.valor_parser = ",";
                        return temp;                  
                    case '+':
                        temp.tipo = tipotoken.operador_aritmetico;
                        temp.valor_parser = "+";
                        return temp;
                    case '-':
                        temp.tipo = tipotoken.operador_aritmetico;
                        temp.valor_parser = "-";
                        return temp;
                    case '/':
                        temp.tipo = tipotoken.operador_aritmetico;
                        temp.valor_parser = "/";
                        return temp;
                    case '%':
                        temp.tipo = tipotoken.operador_aritmetico;
                        temp.valor_parser = "%";
                        return temp;
                    case '*':
                        temp.tipo = tipotoken.operador_aritmetico;
                        temp.valor_parser = "*";
                        return temp;
                    case '^':
                        temp.tipo = tipotoken.operador_aritmetico;
                        temp.valor_parser = "^";
                        return temp;
                    case '#':
                        temp.tipo = tipotoken.operador_concatenar;
                        temp.valor_parser = "#";
                        return temp;
                    case '{':
                        temp.tipo = tipotoken.empieza;
                        temp.valor_parser = "{";
                        return temp;
                    case '}':
                        temp.tipo = tipotoken.termina;
                        temp.valor_parser = "}";
                        return temp;
                    case '[':
                        temp.tipo = tipotoken.corchete_abierto;
                        temp.valor_parser = "[";
                        return temp;
                    case ']':
                        temp.tipo = tipotoken.corchete_cerrado;
                        temp.valor_parser = "]";
                        return temp;
                    case '(':
                        temp.tipo = tipotoken.abre;
                        temp.valor_parser = "(";
                        return temp;
                    case ')':
                        temp.tipo = tipotoken.cierra;
                        temp.valor_parser = ")";
                        return temp;
                    case '?':
                        temp.tipo = tipotoken.pregunta;
                        temp.valor_parser = "?";
                        return temp;
                    case ':':
                        temp.tipo = tipotoken.dospuntos;
                        temp.valor_parser = ":";
                        return temp;
                    case '&':
                        temp.tipo = tipotoken.operador_bool;
                        temp.valor_parser = "&";
                        return temp;
                    case '~':
                        temp.tipo = tipotoken.operador_bool;
                        temp.valor_parser = "~";
                        return temp;
                    case '|':
                        temp.tipo = tipotoken.operador_bool;
                        temp.valor_parser = "|";
                        return temp;
                    // Any other single character, such as '!' or '\'', gets type ninguno but keeps
                    // its own text as valor_parser.
                    default:
                        temp.tipo = tipotoken.ninguno;                     
                        return temp;
                        
                }//fin switch
            }
            // fin tipo expression
            

            return temp;
        }

        /// <summary>
        /// Gives back whatever the dictionary returns for the word; obtenerTipoToken reads a
        /// zero-length result as "not a keyword".
        /// </summary>
        String esPalabraClave(String palabra)
        {
            return this.diccionario.ObtenerPalabra(palabra);
        }

        
    }
}
