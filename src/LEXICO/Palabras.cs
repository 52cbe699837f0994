using System.Collections.Generic;

namespace LEXICO
{
    /// <summary>
    /// Static keyword tables shared by the whole program. Keys are compared with the default string
    /// comparer, so lookups are case-sensitive and "Clase" does not match "clase". Every value is
    /// 0.
    /// </summary>
    class Palabras
    { 
        /// <summary>
        /// A key may appear only once per table. The collection initializer calls Add, so a
        /// duplicate key throws while the class is first initialized, and every later use of
        /// Palabras then fails.
        /// </summary>
        internal static Dictionary<string, int> //palabras reservadas
            reservadas = new Dictionary<string, int>
            {
                {"clase",0},                // PALABRA CLAVE DE LA CLASE
                {"mientras",0},             // PALABRA CLAVE DEL CICLO WHILE
                {"no",0},                   // PALABRA CLAVE DEL 'DE LO CONTRARIO'
                {"otros",0},                // PALABRA CLAVE
                {"este",0},                 // PALABRA CLAVE QUE SIMBOLIZA A LA INSTANCIA ACTUAL
                {"libre",0},                // PALABRA CLAVE QUE INDICA Q LA VISIBLIDAD DEL OBJETO SERA LIBRE 
                {"controlado",0},           // PALABRA CLAVE QUE INDICA Q LA VISIBILIDAD DEL OBJETO SERA CONTROLADA      
                {"universo",0},             // PALABRA CLAVE DEL ESPACIO DE NOMBRES GLOBAL
                {"tarea",0},                // PALABRA CLAVE PARA INICIAR EL PROGRAMA
                {"encargar",0},             // PALABRA CLAVE PARA INTERRUMPIR
                {"ejecutar",0},             // PALABRA CLAVE PARA CONTINUAR CON LA EJECUCION DEL CICLO
                {"publico",0},
                {"protegido",0},
                {"privado",0},
               
                {"estatico",0},
                {"exclusivo",0},
                {"tabla",0},                // PALABRA CLAVE DE LAS VARIABLES ARREGLOS

                {"abstracta",0},            // PALABRA CLAVE DE LA CLASE ABSTRACTA
                {"constructor",0},          // CONSTRUCTOR DE LA CLASE
                {"dispare",0},              // COMIENZO DE LAS APLICACION
                {"evento",0},
                {"importa",0},              // IMPORTAR BIBLIOTECAS
                {"interfaz",0},             // DEFINIR UNA INTERFAZ
                {"real",0},                 // VARIABLE DE TIPO FLOAT    
                {"targuet",0},
                {"envie", 0},               // INDICADOR DE RETORNO EN LOS METODOS
                {"nada",0},                 // INDICADOR DE UN METODO QUE NO RETORNA UN RESULTADO
                {"epsilon",0},              // VALOR PARA LAS VARIABLES
                {"procedimiento",0},        // DESARROLLO DE LOS METODOS
                {"propiedad",0},            // DEFINCION DE LAS PROPIEDADES
                {"tome",0},                 // PALABRA CLAVE DE LA PROPIEDAD
                {"deje",0},                 // PALABRA CLAVE DE LA PROPIEDAD
                {"obligado",0},             // PALABRA CLAVE DE LA CLASE ABSTRACTA
                {"print",0},                // MOSTRAR LOS RESULTADOS
                {"ensaye",0},               // DELIMITAR CODIGO PELIGROSO
                {"atrape",0},               // EXCEPCION
                {"para",0},                 // DELIMITAR PARAMETROS
                {"parametros",0},           // DEFINICION DE PARAMETROS
                {"todo",0},                 // PALABRA CLAVE DEL 'CON CADA UNO DE'
                {"entero",0},               // PALABRA CLAVE DEL TIPO DE LA VARIABLE
                {"retorne",0},              // PALABRA CLAVE DEL RETORNO DE LOS METODOS
                {"es",0},                   // PALABRA CLAVE DE LAS VARIABLES OBJETO
                {"caracter",0},             // PALABRA CLAVE DEL TIPO DE LA VARIABLE
                {"caso",0},                 // PALABRA CLAVE DEL 'EN CASO DE'
                {"logico",0},               // PALABRA CLAVE DEL TIPO DE LA VARIABLE
            };

        /// <summary>
        /// Every key here also appears in reservadas, so each of these words is both reserved and a
        /// data type. A new type word has to be added to both tables.
        /// </summary>
        internal static Dictionary<string, int>    //palabras reservadas de tipos de datos
            tipos_datos = new Dictionary<string, int>
            {
                {"entero",0},                // PALABRA CLAVE DEL TIPO DE LA VARIABLE
                {"real",0},                 // VARIABLE DE TIPO FLOAT        
                {"caracter",0},             // PALABRA CLAVE DEL TIPO DE LA VARIABLE
                {"logico",0},               // PALABRA CLAVE DEL TIPO DE LA VARIABLE
                {"es",0},
            };

    }

}
