/*
 * Tree node for a syntax tree: each Nodo holds its text, whether it is terminal, and its source
 * line and file. nuevoHijo appends a new child and returns it, so callers can keep building below
 * that child.
 */
using System;
using System.Collections;

namespace LEXICO
{
    public class Nodo
    {
        public ArrayList hijos;
        public String valor;
        public bool terminal;
        public int linea;
        public string nombre_archivo;
        
        public Nodo()
        {
            this.hijos = new ArrayList();
        }

        public Nodo nuevoHijo(String valor)
        {
            Nodo temporal = new Nodo();
            temporal.valor = valor;
            hijos.Add(temporal);
            return temporal;
        }
        /// <summary>
        /// Same as the other overload but also fills terminal, linea and nombre_archivo, so the
        /// child can report where it came from in the source.
        /// </summary>
        public Nodo nuevoHijo(String valor, bool terminal, int linea, string nombre_archivo)
        {
            Nodo temporal = new Nodo();
            temporal.terminal = terminal;
            temporal.valor = valor;
            temporal.linea = linea;
            temporal.nombre_archivo = nombre_archivo;
            hijos.Add(temporal);
            return temporal;
        }
    }
}
