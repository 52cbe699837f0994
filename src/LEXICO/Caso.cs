/*
 * Holds one case label and its instruction lines, and renders them as a braced C# case block
 * ending in break. The instrucciones list starts null, so it must be assigned before
 * agregar_instruccion or ToString runs.
 */
using System.Collections;

namespace LEXICO
{
    class Caso
    {
        public string exp_caso;
        public ArrayList instrucciones;

        public Caso()
        {
        }

        public void agregar_instruccion(string instruccion)
        {
            instrucciones.Add(instruccion);
        }
        public override string ToString()
        {
            string casos = "case "+exp_caso+": {\n";
            for (int i = 0; i < instrucciones.Count; i++)
            {
                string instruccion=(string)instrucciones[i];
                casos += "\t"+instruccion + "\n";
            }
            casos += "} break;";
            return casos;
        }
    }
}
