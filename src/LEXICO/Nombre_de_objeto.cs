/*
 * Describes one declared name, with its type, visibility, static flag and array dimensions.
 */
using System;
using System.Collections;

namespace LEXICO
{
    class Nombre_de_objeto
    {
        public string nombre;
        public bool construir = true;
        public ArrayList dimensiones;
        public bool es_arreglo;
        /// <summary>
        /// Names match ignoring case by lowercasing both, so "Total" and "total" compare equal; a
        /// null nombre on either side throws.
        /// </summary>
        public static bool comparar(Nombre_de_objeto n1, Nombre_de_objeto n2)
        {
            if (n1.nombre.ToLower() == n2.nombre.ToLower())
            {
                return true;
            }
            return false;
        }
        public Visibilidad visibilidad = Visibilidad.en_metodo;
        public bool estatico = false;
        public Tipo tipo;


    }
}
